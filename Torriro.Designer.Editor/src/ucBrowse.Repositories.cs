/*
 * Runs the repository browser: it builds the repository and computer folder trees, fills the
 * shared `assets` list with folder entries and file assets for the current repository and
 * sub-folder, and serves that list to a virtual list view one item at a time. `roots`,
 * `currentRoot`, `currentSubFolder`, `assets`, `filter` and `renderList` are shared state, so the
 * loaders have to run in order: `LoadRepositories` fills `roots` before `GetRepositoryFromPath` or
 * `LoadRepoFolders` read it. Folder entries are made-up `AssetRec` objects whose `AssetTypeID` is
 * `Guid.Empty`. The item callback and the folder scan both use that value to tell folders apart
 * from real assets. Scanning a file-system folder creates and saves a record for each new file
 * that passes the extension filter, and also queues it in `renderList`.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using Torriro.Common;
using Torriro.Common.Admin;
using Torriro.Common.BusinessUI;
using Torriro.Common.Controls;
using Torriro.Common.Core;
using static Torriro.Common.Core.Types;
using Image = System.Drawing.Image;
using Torriro.Common.Products;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Designer.Business;
using Torriro.Common.UI;
using Torriro.Plugins;
using Torriro.RM.UI;
using Torriro.Common.Project.Drawing;
using Torriro.Common.Project.RenderEngine;
using Torriro.CameraCapture.Business;
using Torriro.CutEngine.Business;
using Torriro.CutEngine.UI;
using System.Linq;
using Torriro.Common.Business;
using Resources = Torriro.Designer.Editor.Properties.Resources;


namespace Torriro.Designer.Editor
{
    public partial class ucBrowse : UserControl
    {
        #region local repositories

            /// <summary>
            /// Filled by `LoadRepositories` and sorted by `DirectoryName`; `GetRepositoryFromPath`
            /// and `LoadRepoFolders` iterate it without a null check, so it must be loaded first.
            /// </summary>
            private RepositoryList roots = null;
            /// <summary>
            /// The repository whose content is listed; on the computer tab it points at
            /// `computerRepo`, and a `ContentPackage` in its `Tag` switches folder loading to
            /// package mode.
            /// </summary>
            private RepositoryRec currentRoot = null;
            /// <summary>
            /// Backing store for the virtual list view: folder entries are inserted at the front by
            /// position and file assets are appended, so list indices are positions in this list.
            /// </summary>
            private AssetList assets = null;
            /// <summary>
            /// Chooses both the text layout and which image list (large or small) supplies the item
            /// image.
            /// </summary>
            private BrowseViewMode viewMode = BrowseViewMode.Thumbnails;
            /// <summary>
            /// When set, each item also shows the repository directory name and the asset's
            /// relative folder, so results from several repositories can be told apart.
            /// </summary>
            private bool searchMode = false;
            /// <summary>
            /// Positions of the three group nodes at the top level of `tvDirectory`;
            /// `LoadRepositories` indexes `Nodes` with them directly, so they must hold valid
            /// indices before it runs.
            /// </summary>
            private int filesNodeIndex = -1;
            private int premiumNodeIndex = -1;
            private int freeNodeIndex = -1;
            /// <summary>
            /// Keys are lower-cased extensions including the dot, since lookups use
            /// `Path.GetExtension(...).ToLower()`, e.g. ".png".
            /// </summary>
            private Dictionary<string, Guid> filter;
            /// <summary>
            /// Created once with `Id` `Guid.Empty` and reused; only its `DirectoryPath` changes
            /// with the selected computer node.
            /// </summary>
            private RepositoryRec computerRepo = null;

        #endregion

        #region Privates

            private ContextMenuStrip cmsDirectory;
            private BufferedTreeView tvDirectory;
            private WizButton btnView;
            private WizTab tabTreeViews;
            private TabPage tpRepositories;
            private BufferedTreeView tvComputer;
            private ImageList imageListPreview;
            private WizListView lvPreview;
            private WizButton btnSendToCMC;
            private WizButton btnDeleteElement;
            private ImageList imageListPreviewSm;
            private WizButton btnMoveElement;
            private WizButton btnRenameElement;
            private ContextMenuStrip cmsComputerDirOptions;
            /// <summary>
            /// For file-system roots this is an absolute folder that gets enumerated; for packages
            /// it is compared with a localized label, or left empty for the package root.
            /// </summary>
            private string currentSubFolder = "";

        #endregion

        #region Public Properties

        /// <summary>
        /// Cleared together with the action buttons by `ClearSelection`.
        /// </summary>
        public AssetList SelectedAssets = new AssetList();

        #endregion

            /// <summary>
            /// `UpdateAssetListFromFolder` appends every newly created record here, so it must be
            /// non-null before a scan.
            /// </summary>
            private AssetList renderList = null;

        #region List Events
        /// <summary>
        /// Builds each row on demand from `assets[e.ItemIndex]`; the view holds no items of its
        /// own.
        /// </summary>
        private void lvPreview_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            // The view can ask for an index that is outside a list that was just cleared or
            // shortened, so a blank item is returned; in Details mode it is padded to the column
            // count.
            if (assets == null || e.ItemIndex < 0 || e.ItemIndex >= assets.Count)
            {
                e.Item = new ListViewItem();
                if (viewMode == BrowseViewMode.Details)
                {
                    while (e.Item.SubItems.Count < lvPreview.Columns.Count)
                    {
                        e.Item.SubItems.Add("");
                    }
                }
                return;
            }

            var li = new ListViewItem();

            try
            {
                // Thumbnail text: a box shows its plugin name, or a localized fallback when the
                // plugin lookup finds nothing; folder entries (`Guid.Empty` type) show their name.
                if (viewMode == BrowseViewMode.Thumbnails)
                {
                    string filename = string.Empty;
                    if (assets[e.ItemIndex].AssetTypeID == CutContent.Box.guid)
                    {
                        var box = PluginManager.GetPluginsHelper().BoxByID(assets[e.ItemIndex].ID.Value);
                        filename = box != null ? box.Name : Localization.GetLocaleString(18317);
                    }
                    else if (assets[e.ItemIndex].AssetTypeID == Guid.Empty)
                    {
                        // A package file shows without its extension, a folder with its whole name.
                        filename = assets[e.ItemIndex].FilePath.ToLower().EndsWith(".wizpkg") ? Path.GetFileNameWithoutExtension(assets[e.ItemIndex].FilePath) : Path.GetFileName(assets[e.ItemIndex].FilePath);
                    }
                    else
                    {
                        // Other assets keep their base name and upper-case the extension, e.g.
                        // "photo.png" becomes "photo.PNG".
                        filename = Path.GetFileNameWithoutExtension(assets[e.ItemIndex].FilePath) + Path.GetExtension(assets[e.ItemIndex].FilePath).ToUpper();
                    }

                    // The search label has two lines: the file name, then the repository directory
                    // name without extension joined to the asset's relative folder.
                    if (searchMode)
                    {
                        var rec = RepositoryRec.Load(assets[e.ItemIndex].RepositoryID);
                        li.Text = rec != null ? filename + "\n" + Path.GetFileNameWithoutExtension(rec.DirectoryName) + Path.DirectorySeparatorChar + Path.GetDirectoryName(assets[e.ItemIndex].FilePath) : filename;
                    }
                    else
                    {
                        li.Text = filename;
                    }
                    // Images are keyed by the asset ID string; `IndexOfKey` gives -1 when no
                    // thumbnail has been added yet, so the item shows no image until one exists.
                    li.ImageIndex = imageListPreview.Images.IndexOfKey(assets[e.ItemIndex].ID.ToString());
                }
                else
                {
                    // Details columns in order: name, insert date, type name, then a customer name
                    // or, in search mode, the location.
                    if (assets[e.ItemIndex].AssetTypeID == CutContent.Box.guid)
                    {
                        var box = PluginManager.GetPluginsHelper().BoxByID(assets[e.ItemIndex].ID.Value);
                        li.Text = box != null ? box.Name : Localization.GetLocaleString(18317);
                    }
                    else
                    {
                        li.Text = Path.GetFileName(assets[e.ItemIndex].FilePath);
                    }
                    li.SubItems.Add(assets[e.ItemIndex].InsertDT != null ? assets[e.ItemIndex].InsertDT.ToString() : string.Empty);
                    li.SubItems.Add(AssetUtil.GetAssetTypeName(assets[e.ItemIndex].AssetTypeID));
                    // A customer ID takes precedence over the search location; if the customer is
                    // not in `CommonGlobals.Customers`, no text is added and the padding below
                    // fills the column.
                    if (assets[e.ItemIndex].CustomerID != null && assets[e.ItemIndex].CustomerID != Guid.Empty)
                    {
                        var cust = CommonGlobals.Customers.Find(x => x.ID == assets[e.ItemIndex].CustomerID);
                        if (cust != null)
                        {
                            li.SubItems.Add(cust.Name);
                        }
                    }
                    else if (searchMode)
                    {
                        var rec = RepositoryRec.Load(assets[e.ItemIndex].RepositoryID);
                        li.SubItems.Add(rec != null ? Path.GetFileNameWithoutExtension(rec.DirectoryName) + Path.DirectorySeparatorChar + Path.GetDirectoryName(assets[e.ItemIndex].FilePath) : string.Empty);
                    }
                    // Every row gets exactly as many sub-items as there are columns, whichever
                    // branch above ran.
                    while (li.SubItems.Count < lvPreview.Columns.Count)
                    {
                        li.SubItems.Add("");
                    }
                    li.ImageIndex = imageListPreviewSm.Images.IndexOfKey(assets[e.ItemIndex].ID.ToString());
                }
            }
            catch (ArgumentOutOfRangeException) //You get this exception if you select too many thumbnails while it is still loading.
            {
            }
            catch (Exception ex)
            {
                CoreGlobals.LogException(ex);
            }

            // Assigned even after a caught exception, so the view always receives an item,
            // possibly with only part of its text.
            e.Item = li;
        }

        #endregion
        
        #region TreeViews

        /// <summary>
        /// Adds the computer's root nodes and takes the first one's name as `currentSubFolder` even
        /// when `updateView` is false; only with `updateView` is that node selected and made the
        /// current root.
        /// </summary>
        private void LoadComputerRoots(bool updateView)
        {
            BrowseUtil.AddComputerRootNodes(tvComputer);
            if (tvComputer.Nodes.Count > 0)
            {
                currentSubFolder = tvComputer.Nodes[0].Name;
                if (updateView)
                {
                    tvComputer.SelectedNode = tvComputer.Nodes[0];
                }
            }
            if (updateView)
            {
                SetComputerCurrentRoot();
            }
        }

        /// <summary>
        /// Expects `tvComputer.SelectedNode` to be set, because its `FullPath` becomes the
        /// repository path.
        /// </summary>
        private void SetComputerCurrentRoot()
        {
            if (computerRepo == null)
            {
                computerRepo = new RepositoryRec();
                computerRepo.Id = Guid.Empty;
            }
            currentRoot = computerRepo;
            // `FullPath` joins the node texts from the top of the tree using the tree's
            // `PathSeparator`.
            currentRoot.DirectoryPath = tvComputer.SelectedNode.FullPath;
        }

        /// <summary>
        /// One handler for both trees: child nodes are filled in lazily at expansion, and only
        /// computer folders get the directory context menu.
        /// </summary>
        private void tv_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            var tv = sender as TreeView;
            // While a tagged-files root, found by its localized label, is present, `tvDirectory`
            // cannot expand; `tvDirectory_BeforeSelect` and `tvDirectory_BeforeCollapse` apply the
            // same rule to selection and collapse.
            if (tv == tvDirectory && FindTaggedFilesRoot(Localization.GetLocaleString(18926)) != null)
            {
                e.Cancel = true;
                return;
            }

            try
            {
                this.Cursor = Cursors.WaitCursor;
                tv.Cursor = Cursors.WaitCursor;
                // The wait cursor is reset in `finally`, so a failure while enumerating folders
                // does not leave it showing.
                if (tv == tvComputer)
                {
                    BrowseUtil.AddNodeChildren(e.Node, cmsComputerDirOptions);
                }
                else
                {
                    BrowseUtil.AddNodeChildren(e.Node, null);
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
                tv.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Blocks selection in `tvDirectory` while the tagged-files root exists.
        /// </summary>
        private void tvDirectory_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            if (FindTaggedFilesRoot(Localization.GetLocaleString(18926)) != null)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Blocks collapse in `tvDirectory` while the tagged-files root exists.
        /// </summary>
        private void tvDirectory_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
        {
            if (FindTaggedFilesRoot(Localization.GetLocaleString(18926)) != null)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Adds folder nodes under a parent that has not been expanded yet, skipping folders whose
        /// key is already present.
        /// </summary>
        private void AddMissingFolderNodes(TreeNode parent, string rootFolder)
        {
            // The node must still hold only the single dummy placeholder; an expanded or empty
            // node is left alone. The placeholder itself is not removed here.
            if (parent.Nodes.Count != 1 || parent.Nodes[0].Text != BrowseUtil.DummyNodeText)
            {
                return;
            }

            List<string> folders = BrowseUtil.SafeEnumerateDirectories(rootFolder);
            if (folders == null || folders.Count == 0)
            {
                return;
            }

            // The parent must be tagged with a real repository; `computerRepo` has `Id`
            // `Guid.Empty`, so computer nodes are skipped.
            RepositoryRec root = parent.Tag as RepositoryRec;
            if (root == null || root.Id == Guid.Empty)
            {
                return;
            }

            string key;
            foreach (string folder in folders)
            {
                // On the repositories tab the key is the path relative to the root plus a trailing
                // backslash, e.g. `DirectoryPath` "C:\Art" and folder "C:\Art\Logos" give
                // "\Logos\". On other tabs the key is the full path.
                key = tabTreeViews.ViewTab == tpRepositories ? folder.Replace(root.DirectoryPath, string.Empty) + @"\" : folder;
                if (!parent.Nodes.ContainsKey(key))
                {
                    BrowseUtil.AddFileSystemFolderNode(parent, folder, null);
                }
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Rebuilds the three group nodes (file system, free, premium) from the database's
        /// repository list, replacing their old children.
        /// </summary>
        private void LoadRepositories()
        {
            //Done this way to make sure they come out alphabetical.
            List<TreeNode> filesystemNodes = new List<TreeNode>();
            List<TreeNode> standardNodes = new List<TreeNode>();
            List<TreeNode> premiumNodes = new List<TreeNode>();

            // Pruning runs before loading, so repositories removed here never get a node.
            RepositoryRec.PruneRepositories();

            roots = new RepositoryList();
            roots.LoadAllRepositories();
            // With no repositories at all, a default root is created and the list is loaded again.
            if (roots.Count == 0)
            {
                RepositoryRec.FindOrCreateTorriroRoot();
                roots.LoadAllRepositories();
            }
            roots.Sort((rec1, rec2) => { return string.Compare(rec1.DirectoryName, rec2.DirectoryName); });

            foreach (RepositoryRec repo in roots)
            {
                var node = BrowseUtil.GetRepoNode(repo);

                // Repositories that are not file-system ones and have not yet been viewed in the
                // browser are shown in bold.
                if(node is not null && repo.Type != RepositoryType.FileSystem.instance && !repo.ViewedInBrowse)
                {
                    node.NodeFont = new System.Drawing.Font(this.tvDirectory.Font, FontStyle.Bold);
                }

                if (node is not null)
                {
                    node.ContextMenuStrip = cmsDirectory;
                    if (repo.Type == RepositoryType.FileSystem.instance)
                    {
                        filesystemNodes.Add(node);
                    }
					else 
					{
						// Only a `ContentPackage` with `LicenseId` 0 counts as free. A null `Tag`
						// makes `pkg?.LicenseId` null, which is not 0, so such a repository goes
						// to the premium group.
						var pkg = (repo.Tag as ContentPackage);
						if ( pkg?.LicenseId == 0 )
						{
							standardNodes.Add(node);
						}
						else
						{
							premiumNodes.Add(node);
						}
					}
                }
            }

            Comparison<TreeNode> sortFunc = (tn1, tn2) => { return string.Compare(tn1.Text, tn2.Text); };

            // Each group is sorted by node text, which can differ from the `DirectoryName` order
            // used above, then cleared and refilled.
            filesystemNodes.Sort(sortFunc);
            tvDirectory.Nodes[filesNodeIndex].Nodes.Clear();
            tvDirectory.Nodes[filesNodeIndex].Nodes.AddRange(filesystemNodes.ToArray());

            standardNodes.Sort(sortFunc);
            tvDirectory.Nodes[freeNodeIndex].Nodes.Clear();
            tvDirectory.Nodes[freeNodeIndex].Nodes.AddRange(standardNodes.ToArray());

            premiumNodes.Sort(sortFunc);
            tvDirectory.Nodes[premiumNodeIndex].Nodes.Clear();
            tvDirectory.Nodes[premiumNodeIndex].Nodes.AddRange(premiumNodes.ToArray());

            // A group expands only when it has children, so empty groups stay collapsed.
            if(filesystemNodes.Count > 0)              
            {
                tvDirectory.Nodes[filesNodeIndex].Expand();
            }
            if(standardNodes.Count > 0)              
            {
                tvDirectory.Nodes[freeNodeIndex].Expand();
            }
            if(premiumNodes.Count > 0)              
            {
                tvDirectory.Nodes[premiumNodeIndex].Expand();
            }

        }

        /// <summary>
        /// Load the assets for the current repo and current sub-folder.  This can't recursively find assets.
        /// </summary>
        private void LoadCurrentFolderDirectoryAssets()
        {
            // Without a current root there is nothing to list and `assets` is left unchanged.
            if (currentRoot == null)
            {
                return;
            }
            List<string> folders = new List<string>();

            //Package Handler
            var pkg = currentRoot.Tag as Torriro.Designer.Business.ContentPackage;
            // At the package's main level (the sub-folder, after trailing backslashes are trimmed,
            // equals the localized label), each category is listed as "Name (count)" with an
            // overlay image. It returns before the tree is synchronized.
            if(pkg != null)
            {
                //Main Package Level
                if(currentSubFolder.TrimEnd('\\') == Localization.GetLocaleString(1898))
                {
                    for(int i=0; i<pkg.Categories.Count; i++)
                    {
                        folders.Add(pkg.Categories[i].Name + " (" + pkg.Categories[i].Content.Count.ToString() +")");
                    }
                    for(int x=0; x<folders.Count; x++)
                    {
                        AddFolderAsset(folders[x], x, BrowseUtil.RenderCutArtOverlay(pkg, x, global::Torriro.Designer.Editor.Properties.Resources.folderImage));
                    }
                    return;
                }

                // At the package root (empty sub-folder) the package's folder names are listed
                // with counts; any other package sub-folder adds no folder entries here.
                if (string.IsNullOrEmpty(currentSubFolder))
                {
                    foreach ((string name, int count) in BrowseUtil.GetPackageFolderNamesAndCounts(pkg))
                    {
                        folders.Add(name + " (" + count.ToString() + ")");
                    }
                }
            }
            else
            {
                // For file-system roots the sub-folders of `currentSubFolder` are listed; a null
                // result from a failed enumeration adds nothing.
                var directories = BrowseUtil.SafeEnumerateDirectories(currentSubFolder);
                if (directories != null)
                {
                    folders.AddRange(directories);
                }
            }

            // Folder entries are inserted at positions 0..n-1, ahead of anything already in
            // `assets`, and each is also mirrored into `tvDirectory`.
            for(int x=0; x<folders.Count; x++)
            {
                AddFolderAsset(folders[x], x, global::Torriro.Designer.Editor.Properties.Resources.folderImage);
                AddTreeNodeIfMissing(tvDirectory, folders[x]);
            }

            // Runs after all additions, so tree nodes for folders that no longer exist on disk are
            // dropped.
            RemoveTreeNodesIfDeleted(tvDirectory, folders);
        }

        /// <summary>
        /// Adds any missing tree nodes between the repository's root node and `folder`, creating
        /// one node per path segment.
        /// </summary>
        private void AddTreeNodeIfMissing(TreeView tv, string folder)
        {
            RepositoryRec root = GetRepositoryFromPath(folder);
            if (root == null)
            {
                return;
            }

            // Tree node names end with a separator, so the path is normalized to that form before
            // the lookup.
            folder = folder.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            
            // It carries on only when the lookup lands on the repository's root node itself;
            // otherwise nothing is added.
            var pair = BrowseUtil.FindPath(root.Id, folder, tv.Nodes, false);
            if (pair.node == null || pair.node.Name != root.DirectoryPath)
            {
                return;
            }

            //don't need the portion pertaining to the root path, this var is just for the relative path
            folder = folder.Substring(root.DirectoryPath.Length);
            // E.g. `DirectoryPath` "C:\Art\" and folder "C:\Art\Logos\Red\" leave "Logos\Red\",
            // whose pieces are "Logos" and "Red".
            string[] pieces = folder.Split(new[] { Path.DirectorySeparatorChar }, StringSplitOptions.RemoveEmptyEntries);
            TreeNode parentNode = pair.node;
            // Walks down the tree one segment at a time, creating a node whenever that segment is
            // missing, so the walk always continues from the node for the segment just handled.
            foreach (string piece in pieces)
            {
                // Node names are the full path with a trailing separator, e.g. "C:\Art\Logos\"; a
                // new node copies its parent's `Tag`, so it maps to the same repository.
                TreeNode[] tnResult = parentNode.Nodes.Find(parentNode.Name + piece + Path.DirectorySeparatorChar, false);
                if (tnResult.Length == 0)
                {
                    TreeNode tn = new TreeNode(piece);
                    tn.Name = parentNode.Name + piece + Path.DirectorySeparatorChar;
                    tn.Tag = parentNode.Tag;
                    tn.ImageIndex = 9;
                    tn.SelectedImageIndex = tn.ImageIndex;
                    parentNode.Nodes.Add(tn);
                    parentNode = tn;
                }
                else if (tnResult.Length == 1)
                {
                    parentNode = tnResult[0];
                }
            }
        }

        /// <summary>
        /// Removes sibling nodes that are not in `folders`; all siblings are found from the node of
        /// the first folder.
        /// </summary>
        private void RemoveTreeNodesIfDeleted(TreeView tv, List<string> folders)
        {
            RepositoryRec root = folders.Count > 0 ? GetRepositoryFromPath(folders[0]) : null;
            if (root == null)
            {
                return;
            }
            // Same normalization as in `AddTreeNodeIfMissing`, so the name comparison below
            // matches how nodes are named.
            string firstFolder = folders[0].TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            var pair = BrowseUtil.FindPath(root.Id, firstFolder, tv.Nodes, false);
            if (pair.node == null || pair.node.Name != firstFolder)
            {
                return;
            }
            // The parent of the first folder's node holds all the siblings to check.
            TreeNode parentNode = pair.node.Parent;

            // Walks backward so `RemoveAt` does not shift nodes that are still to be checked; a
            // node survives only if its name, without the trailing separator, equals an entry in
            // `folders`.
            for (int i = parentNode.Nodes.Count - 1; i >= 0; i--)
            {
                if (folders.FindIndex(f => f == parentNode.Nodes[i].Name.TrimEnd(Path.DirectorySeparatorChar)) == -1)
                {
                    parentNode.Nodes.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Resolves the containing directory of `path` to a repository; the first match in `roots`
        /// order wins, and null is returned when none matches.
        /// </summary>
        private RepositoryRec GetRepositoryFromPath(string path)
        {
            // The parent directory is compared, not the path itself, so a folder path resolves
            // through the directory that contains it.
            var dirName = Path.GetDirectoryName(path);
            foreach (RepositoryRec root in roots)
            {
                // Matches the root itself, or a path below it at a separator boundary, so "Art2"
                // does not match the root "Art".
                if (dirName == root.DirectoryName || (dirName.StartsWith(root.DirectoryName) && dirName.Length > root.DirectoryName.Length && dirName[root.DirectoryName.Length] == Path.DirectorySeparatorChar))
                {
                    return root;
                }
            }
            return null;
        }

        //Supplies the top-level view of 0 indexed repositories.
        private void LoadRepoFolders(int repoIndex)
        {
            // `index` grows only when an entry is added, so the entries sit together at the front
            // of `assets`.
            int index = 0;
            
            var defaultImage = ImageUtil.Resize(Resources.wizlogoicon, 150, 150);
            for (int i = 0; i < roots.Count; i++)
            {
                // The file-system group lists only file-system repositories.
                if (repoIndex == filesNodeIndex)
                {
                    if (roots[i].Type == RepositoryType.FileSystem.instance)
                    {
                        AddFolderAsset(roots[i].DirectoryName, index++, global::Torriro.Designer.Editor.Properties.Resources.folderImage);
                    }
                }
                else 
                {
                    // Repositories without a `ContentPackage` tag are skipped in the other groups.
                    var pkg = roots[i].Tag as Torriro.Designer.Business.ContentPackage;
                    if (pkg != null)
                    {
                        // The free group hides licensed packages and the premium group hides free
                        // ones; for any other index both tests pass and every package is listed.
                        if (!(pkg.LicenseId == 0 && repoIndex == premiumNodeIndex) && !(pkg.LicenseId != 0 && repoIndex == freeNodeIndex))
                        {
                            var image = global::Torriro.Designer.Editor.Properties.Resources.folderImage;
                            // The first package image, scaled to 150x150, replaces the folder icon
                            // when it has data.
                            if (pkg is not null && pkg.PackageImages.Count > 0 && pkg.PackageImages[0].Data != null)
                            {
                                image = ImageUtil.Resize(Image.FromStream(new MemoryStream(pkg.PackageImages[0].Data as byte[])), 150, 150);
                            }
                            AddFolderAsset(roots[i].DirectoryName, index++, image);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A fresh `Guid` on each call gives every folder entry its own image key in the preview
        /// lists.
        /// </summary>
        private void AddFolderAsset(string path, int index, Image folderImage)
        {
            var folder = new AssetRec();
            // `AssetTypeID` `Guid.Empty` marks the record as a folder, which
            // `lvPreview_RetrieveVirtualItem` and the unmatched-file removal both rely on.
            folder.ID = Guid.NewGuid();
            folder.AssetTypeID = Guid.Empty;
            folder.FilePath = path;
            folder.RepositoryID = Guid.Empty;
            folder.Image = folderImage;
            assets.Insert(index, folder);
        }

        /// <summary>
        /// Disposes each record's image and sets it to null before emptying the list, so later code
        /// sees no image rather than a disposed one.
        /// </summary>
        private void ClearAssets()
        {
            foreach (var asset in assets)
            {
                if (asset.Image != null)
                {
                    asset.Image.Dispose();
                    asset.Image = null;
                }
            }
            assets.Clear();
        }

        /// <summary>
        /// Empties the selection, refreshes the selection panel, and disables every action that
        /// needs a selected asset.
        /// </summary>
        private void ClearSelection()
        {
            SelectedAssets.Clear();
            UpdateSelectionPanel();

            btnSendToCMC.Enabled = false;
            btnView.Enabled = false;
            btnRenameElement.Enabled = false;
            btnMoveElement.Enabled = false;
            btnDeleteElement.Enabled = false;
        }

        /// <summary>
        /// Updates the asset list with all the files found in the file system.  We won't add them to the DB unless they become used.
        /// </summary>
        private void UpdateAssetListFromFolder(RepositoryRec root, SearchOption searchOption, bool removeUnmatched, bool showProgress)
        {
            // Package repositories have no folder to scan, so nothing is done for them.
            if (root == null || root.Type == RepositoryType.Package.instance)
            {
                return;
            }

            List<string> files = null;
            try
            {
                // Scans `currentSubFolder`, not the root path, and keeps only files whose
                // lower-cased extension is a key in `filter`.
                files = Directory.EnumerateFiles(currentSubFolder, "*.*", searchOption).Where(s => filter.ContainsKey(Path.GetExtension(s).ToLower())).ToList();
                files.Sort(new FileTypeComparer());

                // Walks backward so `RemoveAt` is safe; only real assets (non-empty type) are
                // checked.
                if (removeUnmatched)
                {
                    for (int i = assets.Count - 1; i >= 0; i--)
                    {
                        if (assets[i].AssetTypeID != Guid.Empty) //ignore non-assets.
                        {
                            FileInfo fi = assets[i].GetFileInfo();
                            // A record with no file info compares as an empty path, and it is
                            // removed only if the empty extension is a key in `filter`.
                            string s = fi == null ? string.Empty : fi.FullName;
                            if (files.IndexOf(s) == -1 && filter.ContainsKey(Path.GetExtension(s).ToLower()))
                            {
                                assets[i].Delete();
                                assets.RemoveAt(i);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while scanning or removing leaves an empty file list, so no files
                // are added and the progress bar starts and finishes with zero.
                Console.WriteLine(ex.Message);
                files = new List<string>();
            }

            InitProgressBar(files.Count);
            int templatesAdded = 0;

            // Each scanned file whose path relative to the root is not already in `assets` becomes
            // a new record.
            for (int i = 0; i < files.Count; i++)
            {

                string extension = Path.GetExtension(files[i]).ToLower();
                // The relative path is the full path with the root path removed; an empty root
                // path makes every relative path empty.
                string relativePath = !string.IsNullOrEmpty(root.DirectoryPath) ? files[i].Replace(root.DirectoryPath, "") : string.Empty;
                if (filter.ContainsKey(extension) && assets.Find(a => a.FilePath == relativePath) == null)
                {
                    try
                    {
                        var fi = new FileInfo(files[i]);
                        var rec = AssetFactory.CreateAssetFromFile(fi.FullName, root);
                        if (rec != null)
                        {
                            // A file outside the root (e.g. found through a link) keeps no
                            // repository ID.
                            if (!fi.FullName.StartsWith(root.DirectoryPath))
                            {
                                //asset is remote.
                                rec.RepositoryID = Guid.Empty;
                            }
                            // The earlier of the two times is used, e.g. a file copied today keeps
                            // its older write time, so that time is stored.
                            rec.InsertDT = fi.CreationTime < fi.LastWriteTime ? fi.CreationTime : fi.LastWriteTime;  //using this as Date Created/Modified
                            rec.SaveAsset();
                            assets.Add(rec);
                            renderList.Add(rec);
                            if (rec.AssetTypeID == CutContent.Template.guid)
                                templatesAdded++;
                        }
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.Message);
                    }
                    // Progress advances only for files that pass both checks; `FinishProgressBar`
                    // closes the bar whatever the count reached.
                    IncrementProgressBar();
                }
            }

            // A template plug-in taken in is offered at once: the plug-ins and their pictures are
            // read again, once after the loop.
            if (templatesAdded > 0)
            {
                PluginManager.GetPluginsHelper().InitPlugins();
                DesignerGlobals.LoadTemplateBitmaps();
            }
            FinishProgressBar();
        }
        #endregion
    }
}
