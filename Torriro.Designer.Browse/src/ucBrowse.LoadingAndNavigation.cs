/*
 * Loads folder contents into the browse list and handles navigation between folders, with a
 * background worker that fills the preview image lists. Selecting a computer folder cancels the
 * worker, clears the list view and image lists, and rebuilds the shared assets list from disk. It
 * then sorts that list and restarts the worker, which adds icons and cached thumbnails and then
 * renders the queued thumbnails. Image-list entries are keyed by asset ID, with CopyCount appended
 * when it is positive. Back and forward go through BrowseUtil history. The selectedFromHistory
 * flag stops those moves from adding new history entries. Before each RunWorkerAsync the worker is
 * cancelled and messages are pumped until it is idle.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using Torriro.Common.Business;
using Torriro.Common.Core;
using Torriro.Common.Core.Types;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Common.UI;
using Torriro.CutEngine.UI;
using System.Collections.Generic;
using Torriro.Designer.Business;
using Torriro.Common.Controls;
using Torriro.Designer.Browse.Properties;

namespace Torriro.Designer.Browse
{
    public partial class ucBrowse : UserControl
    {
        /// <summary>
        /// Checks the selection before a browse is accepted and returns false when nothing is
        /// selected, when a missing file is the only selection, or when the quantity dialog is
        /// cancelled. On success, SelectedAsset holds the last selected asset and the thumbnail
        /// worker has stopped.
        /// </summary>
        private bool FinalizeSelected()
        {
            // this prevents offline files from displaying image with no file behind it.
            if (lvPreview.SelectedIndices.Count == 0 || (assets.Count < lvPreview.SelectedIndices[lvPreview.SelectedIndices.Count - 1]))
            {
                SelectedAsset = null;
                return false;
            }
            // When a browse mode is set, the current location becomes the default search path;
            // SetDefaultBrowseLocation yields null unless the repository tab is active.
            if (mode != BrowseMode.Undefined)
                BrowseUtil.DefaultSearchPath = SetDefaultBrowseLocation();

            // Files are checked on disk only for file-system repositories. With several assets
            // selected, a missing file shows the message but the loop goes on and the selection is
            // still accepted; with exactly one selected, the method returns false.
            if (currentRoot?.Type == RepositoryType.FileSystem)
            {
                foreach (AssetRec selectedAsset in SelectedAssets)
                {
                    if (!System.IO.File.Exists(selectedAsset.GetFullFilePath()))
                    {
                        MessageBox.Show(Localization.GetLocaleString(StringTable.STR_FILE_UNAVAILABLE), Localization.GetLocaleString(StringTable.STR_BROWSE));
                        if (SelectedAssets.Count == 1)
                            return false;
                    }
                }
            }
            SelectedAsset = SelectedAssets.Last();

            // For nesting, a selection whose last asset is not a nest layout first asks for
            // quantities of the selected assets, and Cancel aborts the accept.
            if (Destination == BrowseDestination.Nesting && SelectedAsset.AssetTypeID != Types.Project.NestLayout.guid)
            {
                frmSelectionQuantity frm = new frmSelectionQuantity(SelectedAssets);
                if (frm.ShowDialog() == DialogResult.Cancel)
                    return false;
            }

            // Cancel, then pump messages with DoEvents until IsBusy clears, so the worker can see
            // CancellationPending and its queued ProgressChanged calls can run on the UI thread.
            // RunWorkerAsync throws InvalidOperationException while the worker is busy, so this
            // pattern comes before each restart below.
            if (workerImageLoader.IsBusy)
            {
                workerImageLoader.CancelAsync();
                while (workerImageLoader.IsBusy)
                    Application.DoEvents();
            }
            return true;
        }

        /// <summary>
        /// Returns the repository ID and the selected node's Name as the path, but only on the
        /// repository tab and only when a repository node is selected; otherwise it returns null.
        /// </summary>
        private (Guid? RepoId, string Path)? SetDefaultBrowseLocation()
        {
            // btnNav1 goes with the repository tab, as NavToNodeItem sets it together with
            // tpRepositories.
            if (btnNav1.TabDown)
            {
                if (tvDirectory.SelectedNode == null)
                    return null;

                // A node whose Tag is not a RepositoryRec, such as a top-level node, yields no
                // default.
                if (!(tvDirectory.SelectedNode.Tag is RepositoryRec rec))
                    return null;

                return (
                    rec.Id,
                    tvDirectory.SelectedNode.Name);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Runs on the worker thread in three passes over the assets. In list view it adds a small
        /// icon for each asset. It then adds each cached thumbnail or placeholder to
        /// imageListPreview and queues the assets that need rendering. Finally it renders the queue
        /// one asset at a time. A cancellation request, isClosing or Disposing stops the first two
        /// passes; the render pass checks only for cancellation.
        /// </summary>
        private void workerImageLoader_DoWork(object sender, DoWorkEventArgs e)
        {
            // The render queue is rebuilt from scratch on each run, so entries that LoadLocalFiles
            // queued before starting the worker are dropped. Assets are queued again below when
            // their image is missing or they are duplicates.
            renderList.Clear();
            if (assets == null || assets.Count == 0)
                return;
            BackgroundWorker bw = sender as BackgroundWorker;
            int index = 0;
            try
            {
                if (viewMode == BrowseViewMode.ListView)
                {
                    for (int i = 0; i < assets.Count; i++)
                    {
                        if (bw.CancellationPending || isClosing || Disposing)
                        {
                            e.Cancel = true;
                            return;
                        }
                        try
                        {
                            // An empty AssetTypeID marks a folder asset: folders get the folder
                            // icon, designs the project icon and everything else the element icon.
                            if (assets[i].AssetTypeID == Guid.Empty)
                                imageListPreviewSm.Images.Add(assets[i].ID.ToString(), Resources.folder_small);
                            else if (AssetUtil.IsDesign(assets[i]))
                            {
                                imageListPreviewSm.Images.Add(assets[i].ID.ToString(), Resources.project);
                            }
                            else
                            {
                                imageListPreviewSm.Images.Add(assets[i].ID.ToString(), Resources.element);
                            }
                        }
                        catch (Exception)
                        {
                            // When adding under the key fails, a folder image is added with no key
                            // and any other asset gets the default file icon under its ID.
                            if (assets[i].AssetTypeID == Guid.Empty)
                                imageListPreviewSm.Images.Add(Resources.folderImage);
                            else
                                imageListPreviewSm.Images.Add(assets[i].ID.ToString(), Resources.file_default_icon);
                        }
                        // Progress is reported at i = 0, 100, 200 and so on; each report only
                        // refreshes lvPreview.
                        if ((i % 100) == 0)
                            bw.ReportProgress(i);
                    }
                }
                // The loop below loads the cached thumbnails OR renders a temporary thumbnail to display.
                // Callsite also queues final thumbnail render for each asset.
                for (int i = 0; i < assets.Count; i++)
                {
                    AssetRec rec = assets[i];
                    if (bw.CancellationPending || isClosing || Disposing)
                    {
                        e.Cancel = true;
                        return;
                    }
                    if (rec.AssetTypeID == Guid.Empty)
                    {
                        if (rec.Image == null)
                            rec.Image = Resources.folderImage;
                        try
                        {
                            if (rec.Image != null)
                                imageListPreview.Images.Add(rec.ID.ToString(), rec.Image);
                        }
                        catch (Exception)
                        {
                        }
                    }
                    else
                    {
                        // An asset is queued when it has no cached thumbnail. It is also queued
                        // when its ID is in duplicateAssets; RenderCorrect is cleared first so
                        // that AddToRenderList accepts an asset that already has an image.
                        ImageRec img = rec.GetThumbnailImageRec();
                        if (img != null)
                            rec.Image = img.GetImageData();
                        if (rec.Image == null)
                            AddToRenderList(rec);
                        else if (duplicateAssets.ContainsKey(rec.ID.Value))
                        {
                            rec.RenderCorrect = false;
                            AddToRenderList(rec);
                        }
                        try
                        {
                            // code added to fix bug when going back to previous folder
                            if (bw.CancellationPending || isClosing || Disposing)
                                return;
                            // The key is the ID string, with CopyCount appended when it is
                            // positive. For CopyCount 2 the key is the ID followed by "2". The
                            // render pass rebuilds the same key to replace this entry.
                            var key = rec.CopyCount > 0 ? rec.ID.ToString() + rec.CopyCount.ToString() : rec.ID.ToString();
                            imageListPreview.Images.Add(key, (rec.Image != null) ? rec.Image : Resources.file_default_icon);
                        }
                        catch (AccessViolationException)
                        {
                            // An AccessViolationException ends the whole run without setting
                            // Cancel, while any other exception skips only this asset's image.
                            return;
                        }
                        catch (Exception)
                        {

                        }
                    }
                    index++;
                    if ((index % 100) == 0)
                        bw.ReportProgress(index);
                }

                // Reports progress 0 so the list is refreshed once the placeholders are in and
                // before rendering starts.
                bw.ReportProgress(0);
                // The loop below renders thumbnails, the full render queue should be readonly by background 
                // thread - if this is not the case more testing is required.
                while (renderList.Count > 0)
                {
                    if (bw.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }

                    // Each asset is rendered against the repository in roots that matches its
                    // RepositoryID; when RepositoryID is empty, currentRoot is used.
                    RepositoryRec repository = (renderList[0].RepositoryID != Guid.Empty) ? roots.Find(rec => rec.Id == renderList[0].RepositoryID) : currentRoot;
                    BrowseUtil.RenderAssetThumbnail(renderList[0], repository, false);
                    string key = (renderList[0].CopyCount > 0) ? renderList[0].ID.ToString() + renderList[0].CopyCount.ToString() : renderList[0].ID.ToString();
                    // The placeholder under this key is removed before the rendered image is added
                    // under the same key.
                    imageListPreview.Images.RemoveByKey(key);
                    try
                    {
                        imageListPreview.Images.Add(key, renderList[0].Image);
                    }
                    catch (Exception)
                    {
                    }
                    // The head of the queue is removed only after it is rendered, and the
                    // remaining count is reported as progress.
                    renderList.RemoveAt(0);
                    bw.ReportProgress(renderList.Count);
                }
            }
            catch (Exception ex)
            {
                // Any other exception ends the run and is only written to the console.
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Uses UpdateDT when set, otherwise InsertDT; when both are null, the cast of the null
        /// InsertDT throws InvalidOperationException.
        /// </summary>
        DateTime GetAssetDate(AssetRec asset)
        {
            return asset.UpdateDT == null ? (DateTime)asset.InsertDT : (DateTime)asset.UpdateDT;
        }

        DateTime GetImageDate(ImageRec rec)
        {
            // Uses the same rule for an image record: UpdateDT when set, otherwise InsertDT.
            return (DateTime)(rec.UpdateDT == null ? rec.InsertDT : rec.UpdateDT);
        }

        /// <summary>
        /// Loads the asset's project and returns the latest date among the content assets
        /// referenced by CutArtOpening elements, or DateTime.MinValue when there are none. Each
        /// content counts its UpdateDT, or its InsertDT only when UpdateDT is null. For example,
        /// content A updated later than content B was inserted gives A's update date.
        /// </summary>
        private DateTime GetMaxContentDate(AssetRec asset)
        {
            TProjectRec proj = new TProjectRec();
            proj.Load((Guid)asset.ID, asset.GetFullFilePath());
            CutArtOpening caOpening;
            AssetRec rec;
            DateTime retDT = DateTime.MinValue;
            foreach (MatElement element in proj.Design.Elements)
            {
                if ((caOpening = element as CutArtOpening) != null)
                {
                    rec = AssetRec.LoadAsset(caOpening.ContentID);
                    if (rec != null)
                    {
                        if (rec.UpdateDT != null && rec.UpdateDT > retDT)
                        {
                            retDT = (DateTime)rec.UpdateDT;
                            continue;
                        }
                        if (rec.UpdateDT == null && rec.InsertDT != null && rec.InsertDT > retDT)
                        {
                            retDT = (DateTime)rec.InsertDT;
                            continue;
                        }
                    }
                }
            }
            return retDT;
        }

        void workerImageLoader_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            lvPreview.Refresh();
        }

        void workerImageLoader_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        /// <summary>
        /// Queues an asset when it has no image, has no InsertDT or has RenderCorrect false; null
        /// is ignored. An asset with an image, an InsertDT and RenderCorrect true is not queued,
        /// and nothing prevents the same asset being added twice.
        /// </summary>
        private void AddToRenderList(AssetRec asset)
        {
            if (asset == null)
                return;

            if (asset.Image == null)
            {
                renderList.Add(asset);
                return;
            }

            if (asset.InsertDT == null || !asset.RenderCorrect)
            {
                renderList.Add(asset);
                return;
            }
        }

        private void tvComputer_VisibleChanged(object sender, EventArgs e)
        {
            if (tvComputer.Nodes.Count > filesNodeIndex)
            {
                int count = tvComputer.Nodes[filesNodeIndex].Nodes.Count;
                return;
            }
        }

        /// <summary>
        /// Loads the newly selected computer folder into the list. It is skipped while isLoading is
        /// set, and the wait cursors are reset in the finally block even when loading throws.
        /// </summary>
        private void tvComputer_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (isLoading || e.Node == null)
                return;
            Cursor = Cursors.WaitCursor;
            tvDirectory.Cursor = Cursors.WaitCursor;
            Invalidate();
            try
            {
                // The node's Name is the folder path, as LoadLocalFiles treats it as a directory.
                // sortFolder takes it only when sortFolder is still empty.
                currentSubFolder = e.Node.Name;
                if (String.IsNullOrEmpty(sortFolder))
                    sortFolder = currentSubFolder;

                // The worker is stopped before the list view and image list are cleared, so it is
                // not adding to collections that are being emptied.
                CancelWorkerThreads();
                lvPreview.Items.Clear();
                lvPreview.VirtualListSize = 0;
                imageListPreview.Images.Clear();

                lvPreview.Refresh();

                searchMode = false;
                // LoadLocalFiles starts the worker itself, so the worker is cancelled again here
                // before the assets are sorted and then restarted at the end.
                LoadLocalFiles();

                CancelWorkerThreads();
                assets.Sort(sortComparer);

                DisplaySortType();
                LoadAssetPanel();
                // Whether a target file was highlighted decides whether the selection is cleared
                // at the end.
                bool hasTarget = HighlightTargetFile();

                if (workerImageLoader.IsBusy)
                {
                    workerImageLoader.CancelAsync();
                    while (workerImageLoader.IsBusy)
                        Application.DoEvents();
                }
                workerImageLoader.RunWorkerAsync();

                AddMissingFolderNodes(e.Node, currentSubFolder);

                // Moves made through back or forward set selectedFromHistory, so they do not push
                // a new history entry.
                if (!selectedFromHistory)
                {
                    BrowseUtil.AddPath(null, e.Node);
                }

                // Scrolls to the top only when there is no target index to keep in view.
                if (lvPreview.Items.Count > 0 && targetIndex == -1)
                    lvPreview.EnsureVisible(0);

                UpdateFolderNavButtonStates();

                if (!hasTarget)
                    ClearSelection();
            }
            finally
            {
                this.Cursor = Cursors.Default;
                tvDirectory.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Builds the assets for the selected computer folder. When the folder does not exist it
        /// returns at once, leaving the path label, the assets and the worker unchanged.
        /// </summary>
        private void LoadLocalFiles()
        {
            string folder = tvComputer.SelectedNode.Name;
            if (!Directory.Exists(folder))
                return;

            var directory = new System.IO.DirectoryInfo(folder);

            lblCurrentPath.Text = directory.FullName;
            ClearAssets();

            SetComputerCurrentRoot();
            try
            {
                // Only top-level files are taken, and only those whose lower-cased extension is a
                // key in filter, which maps an extension to an asset type GUID.
                var myFile = directory.EnumerateFiles("*.*", SearchOption.TopDirectoryOnly)
                             .Where(s => filter.ContainsKey(s.Extension.ToLower()))
                             .ToList();

                myFile.ForEach(x =>
                          {
                              // Files mapped to the content image or SVG types are skipped. Each
                              // remaining file gets a new AssetRec with a fresh GUID, so the same
                              // file has a different ID on every load, and InsertDT holds its last
                              // write time.
                              Guid type = filter[x.Extension.ToLower()];
                              // Exclude non design files.
                              if (type != Types.Image.Content.guid && type != Types.Project.SVG.guid)
                              {
                                  AssetRec asset = new AssetRec();
                                  asset.AssetTypeID = type;
                                  asset.FilePath = x.FullName;
                                  asset.ID = Guid.NewGuid();
                                  asset.InsertDT = x.LastWriteTime;
                                  assets.Add(asset);
                                  AddToRenderList(asset);
                              }
                          });
            }
            catch (Exception)
            {
            }

            LoadCurrentFolderDirectoryAssets();

            // The empty-folder labels are shown when no assets were found, and the browse-mode
            // label only when a mode is set.
            lblBrowseMode.Visible = (assets.Count == 0 && mode != BrowseMode.Undefined);
            lblBrowseModeInfo.Visible = (assets.Count == 0);

            if (workerImageLoader.IsBusy)
            {
                workerImageLoader.CancelAsync();
                while (workerImageLoader.IsBusy)
                    Application.DoEvents();
            }
            workerImageLoader.RunWorkerAsync();
        }

        /// <summary>
        /// Owner-draw handler: a selected node in a tree without focus keeps the highlight colours,
        /// and all other nodes are drawn the default way.
        /// </summary>
        private void tv_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            if (e.Node == null)
            {
                return;
            }

            if (((e.State & TreeNodeStates.Selected) == TreeNodeStates.Selected) && !e.Node.TreeView.Focused)
            {
                // Retrieve a node font. If the node font has not been set,
                // use the TreeView font.
                Font nodeFont = e.Node.NodeFont ?? e.Node.TreeView.Font;

                e.Graphics.FillRectangle(SystemBrushes.Highlight, e.Bounds);

                TextRenderer.DrawText(e.Graphics, e.Node.Text, nodeFont, e.Bounds, SystemColors.HighlightText, TextFormatFlags.Default);
            }
            else
                e.DrawDefault = true;

        }

        /// <summary>
        /// Disposes the images of assets that are not in SelectedAssets, so the selected assets
        /// keep theirs. It then deletes the temporary image folder recursively and ignores any
        /// error.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            foreach (AssetRec asset in assets)
            {
                if (asset.Image != null && (SelectedAssets.Contains(asset) == false))
                {
                    asset.Image.Dispose();
                    asset.Image = null;
                }
            }

            try
            {
                if (Directory.Exists(TempImageDir))
                    Directory.Delete(TempImageDir, recursive: true);
            }
            catch (Exception)
            {
            }
            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// Removes the selected repository location after the user answers Yes. It stops if the
        /// node has no RepositoryRec tag or if rec.Delete fails. The ID is saved first because the
        /// later cleanup loads that repository's assets by ID.
        /// </summary>
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (tvDirectory.SelectedNode == null)
            {
                return;
            }
            RepositoryRec rec = tvDirectory.SelectedNode.Tag as RepositoryRec;
            if (rec == null)
            {
                return;
            }
            DialogResult result = MessageBox.Show(Localization.GetLocaleString(StringTable.STR_FILE_LOCATION_DELETE_WARNING), Localization.GetLocaleString(StringTable.STR_FILE_LOCATION_DELETE_QUESTION), MessageBoxButtons.YesNo);
            if (result == DialogResult.No)
            {
                return;
            }
            Guid repositoryID = rec.Id;
            if (!rec.Delete())
            {
                MessageBox.Show("Problem removing the Location from the list, Remove aborted.");
                return;
            }

            AssetList list = AssetList.LoadAssetFiles(repositoryID);
            ImageRec img;
            // The image record of each asset in the removed repository is deleted, then the asset
            // file records, then the tree node and the entry in roots.
            foreach (AssetRec asset in list)
            {
                img = ImageRec.LoadByEntityID((Guid)(asset.ID));
                img?.Delete();
            }
            AssetList.DeleteAssetFiles(repositoryID);
            tvDirectory.SelectedNode.Remove();
            roots.Remove(rec);
        }

        /// <summary>
        /// Double-clicking a folder asset selects the matching child node in the active tree, which
        /// raises AfterSelect to load it; any other asset opens through the edit handler.
        /// </summary>
        private void lvPreview_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ListViewItem lvi = lvPreview.GetItemAt(e.X, e.Y);
            if(lvi == null)
                return;

            if (assets[lvi.Index].AssetTypeID == Guid.Empty)
            {
                TreeView tv = (tabTreeViews.ViewTab == tpRepositories) ? tvDirectory : tvComputer;
                // Make sure the folders are loaded and display them
                BrowseUtil.AddNodeChildren(tv.SelectedNode, null);

                // The folder name comes from FilePath. For example, C:\Art\Frames gives the path
                // C:\Art and the name \Frames, then Frames after trimming, which is matched
                // against node text without regard to case.
                string path = !string.IsNullOrEmpty(assets[lvi.Index].FilePath) ? System.IO.Path.GetDirectoryName(assets[lvi.Index].FilePath) : string.Empty;
                string name = (path != String.Empty ? assets[lvi.Index].FilePath.Replace(path, String.Empty) : assets[lvi.Index].FilePath);
                name = System.IO.Path.GetFileName(name.TrimStart('\\'));
                foreach (TreeNode node in tv.SelectedNode.Nodes)
                {
                    if (String.Compare(name, node.Text, true) == 0)
                    {
                        tv.SelectedNode.Expand();
                        tv.SelectedNode = node;
                        tv.Refresh();
                        lvPreview.SelectedIndices.Clear();
                        break;
                    }
                }
            }
            else
            {
                editToolStripMenuItem_Click(sender, EventArgs.Empty);
            }
        }

        private void lvPreview_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Columns 0 to 3 sort by name, date, type and location; a click on any other column
            // does nothing.
            switch (e.Column)
            {
                case 0:
                    ResortFolderItems(AssetComparer.SortType.Name);
                    break;
                case 1:
                    ResortFolderItems(AssetComparer.SortType.Date);
                    break;
                case 2:
                    ResortFolderItems(AssetComparer.SortType.Type);
                    break;
                case 3:
                    ResortFolderItems(AssetComparer.SortType.Location);
                    break;
            }
        }

        /// <summary>
        /// Up is enabled when the selected node has a parent, and back and forward follow
        /// BrowseUtil history; each package button mirrors its plain twin. The active tree must
        /// have a selected node.
        /// </summary>
        private void UpdateFolderNavButtonStates()
        {
            TreeView tv = (tabTreeViews.ViewTab == tpRepositories) ? tvDirectory : tvComputer;
            btnUpFolder.Enabled = (tv.SelectedNode.Parent != null);
            btnUpFolderPackage.Enabled = (tv.SelectedNode.Parent != null);
            btnBack.Enabled = BrowseUtil.PreviousAvailable();
            btnBackPacakge.Enabled = BrowseUtil.PreviousAvailable();
            btnForward.Enabled = BrowseUtil.NextAvailable();
            btnForwardPacakge.Enabled = BrowseUtil.NextAvailable();
        }

        /// <summary>
        /// Selecting the parent node raises that tree's AfterSelect, which loads the parent folder.
        /// </summary>
        private void btnUpFolder_Click(object sender, EventArgs e)
        {
            TreeView tv = (tabTreeViews.ViewTab == tpRepositories)?tvDirectory:tvComputer;
            if (tv.SelectedNode == null || tv.SelectedNode.Parent == null)
                return;
            tv.SelectedNode = tv.SelectedNode.Parent;
            tv.Refresh();
            lvPreview.SelectedIndices.Clear();
        }

        private void btnBack_MouseDown(object sender, MouseEventArgs e)
        {
            // Takes the previous history entry and navigates to it; a null node only clears the
            // path label.
            var item = BrowseUtil.PreviousPath();
            NavToNodeItem(item);
        }

        private void btnForward_MouseDown(object sender, MouseEventArgs e)
        {
            var item = BrowseUtil.NextPath();
            NavToNodeItem(item);
        }

        /// <summary>
        /// A non-null NodeType means a repository node, and null means a computer node.
        /// selectedFromHistory stays true while the node is selected so AfterSelect skips history,
        /// and finally resets it even if selection throws.
        /// </summary>
        private void NavToNodeItem((Guid? NodeType, TreeNode node) item)
        {
            if (item.node == null)
            {
                lblCurrentPath.Text = string.Empty;
                return;
            }
            try
            {
                selectedFromHistory = true;
                if (item.NodeType != null)
                {
                    btnNav1.TabDown = true;
                    tabTreeViews.ViewTab = tpRepositories;
                    tvDirectory.SelectedNode = item.node;
                }
                else
                {
                    btnNav2.TabDown = true;
                    tabTreeViews.ViewTab = tpComputer;
                    tvComputer.SelectedNode = item.node;
                }
            }
            finally
            {
                selectedFromHistory = false;
            }
        }

        /// <summary>
        /// Creates a subfolder of currentSubFolder. On the repository tab this needs a file-system
        /// currentRoot; the computer tab has no such check.
        /// </summary>
        private void btnNewFolder_Click(object sender, EventArgs e)
        {
            if(tabTreeViews.SelectedTab == tpRepositories )
            {
                if (currentRoot == null)
                {
                    MessageBox.Show(Localization.GetLocaleString(StringTable.STR_ADDFOLDER_NOSELECTION), Localization.GetLocaleString(StringTable.STR_NEWFOLDER));
                    return;
                }

                if(currentRoot.Type != RepositoryType.FileSystem)
                {
                    MessageBox.Show(Localization.GetLocaleString(StringTable.STR_ADDFOLDER_WEBREPO), Localization.GetLocaleString(StringTable.STR_NEWFOLDER));
                    return;
                }
            }

            string parentPath = currentSubFolder;
            frmInputBox frm = new frmInputBox(Localization.GetLocaleString(StringTable.STR_NEWFOLDER), Localization.GetLocaleString(StringTable.STR_NEWFOLDER_NAME_FORMAT).Replace("%1", parentPath), Localization.GetLocaleString(StringTable.STR_DEFAULT_FOLDERNAME), false);
            if (frm.ShowDialog() != DialogResult.OK)
                return;
            try
            {
                // Exactly one backslash joins the parts: C:\Art plus New gives C:\Art\New, and C:\
                // plus New gives C:\New.
                string path = ((parentPath.EndsWith("\\")) ? parentPath : parentPath + "\\") + frm.Input;
                if (Directory.Exists(path))
                {
                    MessageBox.Show(Localization.GetLocaleString(StringTable.STR_NEWFOLDER_EXISTS), Localization.GetLocaleString(StringTable.STR_NEWFOLDER));
                    return;
                }
                Directory.CreateDirectory(path);
                BrowseUtil.GetNewFolderNode(path, (tabTreeViews.ViewTab == tpRepositories) ? tvDirectory : tvComputer, currentRoot);

                // The new folder goes before the first asset that is not a folder or whose path
                // sorts after the new path; if no such asset is found, idx stays 0.
                int idx = 0;
                for (int i = 0; i < assets.Count; i++)
                {
                    if (assets[i].AssetTypeID != Guid.Empty || (assets[i].FilePath.CompareTo(path) > 0))
                    {
                        idx = i;
                        break;
                    }
                }
                // After the folder asset is inserted, the panel is reloaded and the worker is
                // restarted so that its image is added.
                AddFolderAsset(path, idx, Resources.folderImage);
                LoadAssetPanel();
                if (workerImageLoader.IsBusy)
                {
                    workerImageLoader.CancelAsync();
                    while (workerImageLoader.IsBusy)
                        Application.DoEvents();
                }
                workerImageLoader.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                MessageBox.Show(Localization.GetLocaleString(StringTable.STR_NEWFOLDER_CREATE_FAILURE), Localization.GetLocaleString(StringTable.STR_NEWFOLDER));
            }
        }

        /// <summary>
        /// For a virtual list, each index from StartIndex to EndIndex inclusive is added to the
        /// selection and the selection handler runs once; deselected ranges are ignored.
        /// </summary>
        private void lvPreview_VirtualItemsSelectionRangeChanged(object sender, ListViewVirtualItemsSelectionRangeChangedEventArgs e)
        {
            if (e.IsSelected)
            {
                for (var i = e.StartIndex; i <= e.EndIndex; i++)
                {
                    lvPreview.SelectedIndices.Add(i);
                }
                lvPreview_SelectedIndexChanged(sender, e);
            }
        }

        private void tbSearchBar_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Enter in the search bar runs the same search as the search button.
            if (e.KeyCode == Keys.Return)
            { 
                btnSearch_Click(sender, EventArgs.Empty);
            }
        }
    }
}
