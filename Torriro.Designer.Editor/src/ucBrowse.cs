/*
 * Handles the browse control's selection and file actions. Picking a repository-tree node reloads
 * the preview list for that folder. Changing the list selection rebuilds SelectedAssets, enables
 * the file buttons and attaches one default destination handler to btnView. Rename, move and
 * delete change the disk and the asset records together, then reload the list. Search replaces the
 * list with results and stores the previous node in prevNode so clearing the search can return to
 * it. The menu handlers set Destination and close the parent frmControlPage with OK only when
 * FinalizeSelected returns true.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Torriro.Common;
using Torriro.Common.Business;
using Torriro.Common.Controls;
using Torriro.Common.Core;
using Torriro.Common.UI;
using Torriro.Designer.Business;
using Resources = Torriro.Designer.Editor.Properties.Resources;

namespace Torriro.Designer.Editor {
    public partial class ucBrowse : UserControl {
        /// <summary>
        /// Reloads the preview list for the selected repository-tree node. It does nothing while
        /// isLoading is set, so tree changes made during btnSearch_Click's setup never trigger a
        /// folder load.
        /// </summary>
        private void tvDirectory_AfterSelect(object sender, TreeViewEventArgs e) {
            if (isLoading || e.Node == null) {
                return;
            }
            // Both cursors are reset in the finally block, so a failed load never leaves the wait
            // cursor showing.
            Cursor = Cursors.WaitCursor;
            tvDirectory.Cursor = Cursors.WaitCursor;
            Invalidate();

            try {
                // The node's Name holds its folder path. The same value becomes the current folder
                // and the path label.
                currentSubFolder = e.Node.Name;

                // sortFolder is only filled while it is empty, so it keeps the first folder
                // browsed.
                if (string.IsNullOrEmpty(sortFolder)) {
                    sortFolder = currentSubFolder;
                }

                lblCurrentPath.Text = currentSubFolder;
                // The old list size and thumbnails are dropped before loading, so items from the
                // previous folder are never drawn against the new asset list.
                lvPreview.VirtualListSize = 0;
                imageListPreview.Images.Clear();
                lvPreview.Refresh();
                searchMode = false;
                LoadSelectedDirectoryAssets();

                if (viewMode == BrowseViewMode.Details) {
                    SetPreviewColumns();
                }

                // Paths reached through the history are not recorded again, so going back does not
                // add duplicate history entries.
                if (!selectedFromHistory) {
                    BrowseUtil.AddPath(currentRoot?.Id, e.Node);
                }

                // Only repository nodes get the extra handling. File-system repositories get any
                // missing child folder nodes added, and the first visit marks the repository as
                // viewed. Setting NodeFont to null makes the node use the tree's own font again.
                if (e.Node.Tag is RepositoryRec repo) {
                    if (repo.Type == Types.RepositoryType.FileSystem.instance) {
                        AddMissingFolderNodes(e.Node, currentSubFolder);
                    }

                    if (!repo.ViewedInBrowse) {
                        repo.ViewedInBrowse = true;
                        repo.Save();
                        e.Node.NodeFont = null;
                    }
                }

                // Scrolls to the top only when no target item is pending (targetIndex is -1).
                if (lvPreview.Items.Count > 0 && targetIndex == -1) {
                    lvPreview.EnsureVisible(0);
                }

                // Remove is enabled only for a node whose parent's text begins with localized
                // string 18313.
                btnRemove.Enabled = tvDirectory.SelectedNode != null &&
                                    tvDirectory.SelectedNode.Parent != null &&
                                    tvDirectory.SelectedNode.Parent.Text.StartsWith(
                                        Localization.GetLocaleString(18313));
                UpdateFolderNavButtonStates();
                // Runs last, so the new folder always opens with nothing selected.
                ClearSelection();
            } finally {
                Cursor = Cursors.Default;
                tvDirectory.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Rebuilds SelectedAssets from the selected indices, then sets the file-operation buttons
        /// and the btnView default. The type flags are OR'd across the selection. Each flag is only
        /// ever set to true, so picking one design and one element leaves both design and isElement
        /// true.
        /// </summary>
        private void lvPreview_SelectedIndexChanged(object sender, EventArgs e) {
            SelectedAssets.Clear();

            if (lvPreview.SelectedIndices.Count == 0) {
                btnSendToCMC.Enabled = false;
                btnView.Enabled = false;
                btnRenameElement.Enabled = false;
                btnMoveElement.Enabled = false;
                btnDeleteElement.Enabled = false;
                // With no selection the label shows only the total. With a selection it shows
                // "selected | total", for example "3 | 40".
                lblAssetCount.Text = assets.Count.ToString();
                UpdateSelectionPanel();
                return;
            }

            btnSendToCMC.Enabled = true;
            btnView.Enabled = true;
            lblAssetCount.Text = lvPreview.SelectedIndices.Count + " | " + assets.Count;
            bool isElement = false;
            bool design = false;
            bool nesting = false;
            bool cmcLayout = false;
            bool isPluginTemplate = false;
            bool noassettype = false;
            bool isPath = false;

            int locallySelected = 0;

            foreach (int ind in lvPreview.SelectedIndices) {
                var curAsset = assets[ind];

                if (!noassettype) {
                    noassettype = curAsset.AssetTypeID == Guid.Empty;
                }

                if (curAsset.AssetTypeID == Types.Project.NestLayout.guid) {
                    nesting = true;
                }

                if (curAsset.AssetTypeID == Types.CutContent.LetterMat.guid ||
                    curAsset.AssetTypeID == Types.CutContent.Ornaments.guid) {
                    cmcLayout = true;
                }

                if (!isElement) {
                    isElement = AssetUtil.IsElement(curAsset);
                }

                if (!design) {
                    design = AssetUtil.IsDesign(curAsset);
                }

                if (!isPluginTemplate) {
                    isPluginTemplate = AssetUtil.IsPluginTemplate(curAsset);
                }

                if (!isPath) {
                    isPath = curAsset.AssetTypeID == Types.Project.Path.guid;
                }

                // An asset counts as local when its repository cannot be loaded or is a
                // file-system repository. Rename needs exactly one local asset; move and delete
                // need every selected asset to be local.
                var assetRepo = RepositoryRec.Load(curAsset.RepositoryID);

                if (assetRepo == null || (assetRepo != null && assetRepo.Type == Types.RepositoryType.FileSystem.instance)) {
                    locallySelected++;
                }

                // An asset with no repository ID is matched by LoadByFileName. If a repository is
                // found, the first one is assigned and its DirectoryPath length is cut from the
                // front of FilePath. For example, DirectoryPath "C:\Repo\" and FilePath
                // "C:\Repo\a\x.ext" give "a\x.ext".
                if (curAsset.RepositoryID == Guid.Empty) {
                    var repos = new RepositoryList();
                    repos.LoadByFileName(curAsset.FilePath);

                    if (repos.Count > 0) {
                        curAsset.RepositoryID = repos[0].Id;
                        curAsset.FilePath = curAsset.FilePath.Substring(repos[0].DirectoryPath.Length);
                    }
                }

                SelectedAssets.Add(curAsset);
            }

            btnRenameElement.Enabled = locallySelected == 1;
            btnMoveElement.Enabled = locallySelected == lvPreview.SelectedIndices.Count;
            btnDeleteElement.Enabled = locallySelected == lvPreview.SelectedIndices.Count;

            // The allowed destinations depend on the mode, the combined flags and the selection
            // count.
            var availableDestinations = BrowseUtil.GetAvailableDestinations(mode, noassettype, isElement, design,
                nesting, cmcLayout, isPluginTemplate, isPath, lvPreview.SelectedIndices.Count);
            // All three handlers are detached before at most one is attached, so repeated
            // selection changes never stack handlers on btnView. Detaching a handler that is not
            // attached has no effect.
            btnView.Click -= editToolStripMenuItem_Click;
            btnView.Click -= nestingToolStripMenuItem_Click;
            btnView.Click -= traceToolStripMenuItem_Click;
            // This replaces the unconditional enable set above, so Cut depends only on the
            // available destinations.
            btnSendToCMC.Enabled = availableDestinations.Contains(BrowseDestination.Cut);
            editToolStripMenuItem1.Enabled = availableDestinations.Contains(BrowseDestination.Editor);
            nestingToolStripMenuItem.Enabled = availableDestinations.Contains(BrowseDestination.Nesting);
            traceToolStripMenuItem.Enabled = availableDestinations.Contains(BrowseDestination.Trace);
            UpdateSelectionPanel();

            // The default is chosen in order Editor, then Nesting, then Trace, and the chosen menu
            // item is shown in bold.
            if (availableDestinations.Contains(BrowseDestination.Editor)) {
                btnView.Enabled = true;
                btnView.Text = Localization.GetLocaleString(1968);
                btnView.Click += editToolStripMenuItem_Click;
                editToolStripMenuItem1.Font = new Font(editToolStripMenuItem1.Font, FontStyle.Bold);
                nestingToolStripMenuItem.Font = new Font(nestingToolStripMenuItem.Font, FontStyle.Regular);
                traceToolStripMenuItem.Font = new Font(traceToolStripMenuItem.Font, FontStyle.Regular);
                return;
            } else if (availableDestinations.Contains(BrowseDestination.Nesting)) {
                // Nesting is not made the default when exactly one asset is selected and it is a
                // path. That case falls through to the Trace check, as if Nesting were
                // unavailable.
                if (!isPath || lvPreview.SelectedIndices.Count != 1) {
                    btnView.Enabled = true;
                    btnView.Text = Localization.GetLocaleString(15023);
                    btnView.Click += nestingToolStripMenuItem_Click;
                    editToolStripMenuItem1.Font = new Font(editToolStripMenuItem1.Font, FontStyle.Regular);
                    traceToolStripMenuItem.Font = new Font(traceToolStripMenuItem.Font, FontStyle.Regular);
                    nestingToolStripMenuItem.Font = new Font(nestingToolStripMenuItem.Font, FontStyle.Bold);
                    return;
                }
            }

            if (availableDestinations.Contains(BrowseDestination.Trace)) {
                btnView.Enabled = true;
                btnView.Text = Localization.GetLocaleString(22003);
                btnView.Click += traceToolStripMenuItem_Click;
                editToolStripMenuItem1.Font = new Font(editToolStripMenuItem1.Font, FontStyle.Regular);
                traceToolStripMenuItem.Font = new Font(traceToolStripMenuItem.Font, FontStyle.Bold);
                nestingToolStripMenuItem.Font = new Font(nestingToolStripMenuItem.Font, FontStyle.Regular);
            } else {
                // No destination applies, and because every handler was detached above, btnView is
                // disabled with nothing attached.
                btnView.Enabled = false;
            }
        }

        /// <summary>
        /// Fills the details panel. No selection shows the list count and the folder image. Several
        /// selected assets show a count and a stacked thumbnail. A single asset shows its file
        /// details, but only when it is not a package file and exists on disk. Exceptions are
        /// written to the console so a panel failure cannot break the selection event.
        /// </summary>
        private void UpdateSelectionPanel() {
            try {
                pbSelected.Image = null;

                if (SelectedAssets.Count == 0) {
                    lblSelectionName.Text = lvPreview.Items.Count + " items";
                    lblSelectedDate.Text = string.Empty;
                    lblSelectedSize.Text = string.Empty;
                    lblSelectedType.Text = string.Empty;
                    lblSelectedAssetID.Text = string.Empty;
                    lblSelectedAssetSize.Text = string.Empty;
                    pbSelected.Image = Resources.folderImage;
                    return;
                }

                if (SelectedAssets.Count > 1) {
                    lblSelectionName.Text = SelectedAssets.Count + " items selected";
                    lblSelectedDate.Text = string.Empty;
                    lblSelectedSize.Text = string.Empty;
                    lblSelectedType.Text = string.Empty;
                    lblSelectedAssetID.Text = string.Empty;
                    lblSelectedAssetSize.Text = string.Empty;
                    pbSelected.Image = GetGroupSelectionImage();
                    return;
                }

                var asset = SelectedAssets[0];
                string path = asset.GetFullFilePath();
                lblSelectionName.Text = Path.GetFileName(path);

                if (asset.IsPackageFile() || !File.Exists(path)) {
                    lblSelectedDate.Text = string.Empty;
                    lblSelectedSize.Text = string.Empty;
                    lblSelectedType.Text = string.Empty;
                    lblSelectedAssetID.Text = string.Empty;
                    lblSelectedAssetSize.Text = string.Empty;

                    // An empty asset type marks a folder entry, the same rule
                    // btnDeleteElement_Click uses, so it gets the folder image.
                    if (asset.AssetTypeID == Guid.Empty) {
                        pbSelected.Image = Resources.folderImage;
                    } else {
                        pbSelected.Image = asset.Image;
                    }
                } else {
                    var fi = new FileInfo(path);
                    lblSelectedDate.Text = fi.LastWriteTime.ToString();
                    // The first size is the file length on disk. The second is the asset's bounds
                    // from AssetFactory.
                    lblSelectedSize.Text = Framework.IntToFileSizeString(fi.Length);
                    lblSelectedType.Text = AssetUtil.GetAssetTypeName(asset.AssetTypeID);
                    lblSelectedAssetID.Text = asset.ID.ToString();
                    lblSelectedAssetSize.Text = Localization.SizeToString(AssetFactory.GetAssetBounds(asset));
                    pbSelected.Image = asset.Image;
                }
            } catch (Exception ex) {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Builds a 150x150 transparent image that stacks up to the last five selected images. Each
        /// is 80x80, and each one sits 15 pixels lower and further right than the one before.
        /// </summary>
        private Image GetGroupSelectionImage() {
            if (SelectedAssets.Count == 0) {
                return null;
            }

            var img = new Bitmap(150, 150);

            using (var g = Graphics.FromImage(img)) {
                g.Clear(Color.Transparent);
                int j = 0;

                // The loop starts at max(count, 5) minus 5. With 3 selected it starts at 0. With 8
                // selected it starts at 3 and draws indices 3 to 7. Later assets are drawn on top.
                for (int i = Math.Max(SelectedAssets.Count, 5) - 5; i < SelectedAssets.Count; i++) {
                    if (SelectedAssets[i].Image == null) {
                        continue;
                    }

                    // j only advances for assets that have an image, so skipped assets leave no
                    // gap. The deepest offset, j = 4, places the box at 61 and it ends at 141,
                    // inside the 150 canvas.
                    var rec = new Rectangle(j * 15 + 1, j * 15 + 1, 80, 80);
                    j++;

                    // Only typed assets get the translucent border; folder entries are drawn bare.
                    if (SelectedAssets[i].AssetTypeID != Guid.Empty) {
                        using (var bdr = new Pen(Color.FromArgb(32, 0, 0, 0), 4F)) {
                            g.DrawRectangle(bdr, rec);
                        }
                    }

                    g.DrawImage(SelectedAssets[i].Image,
                        rec,
                        new Rectangle(0, 0, SelectedAssets[i].Image.Width, SelectedAssets[i].Image.Height),
                        GraphicsUnit.Pixel);
                }
            }

            return img;
        }

        /// <summary>
        /// Destination is set before FinalizeSelected runs. If FinalizeSelected returns false, the
        /// dialog stays open and nothing else changes.
        /// </summary>
        private void cutToolStripMenuItem_Click(object sender, EventArgs e) {
            Destination = BrowseDestination.Cut;

            if (!FinalizeSelected()) {
                return;
            }

            (ParentForm as frmControlPage).SetDialogResult(DialogResult.OK);
        }

        /// <summary>
        /// Same flow as the cut handler, with the Editor destination. btnView runs this when Editor
        /// is the default.
        /// </summary>
        private void editToolStripMenuItem_Click(object sender, EventArgs e) {
            Destination = BrowseDestination.Editor;

            if (!FinalizeSelected()) {
                return;
            }

            (ParentForm as frmControlPage).SetDialogResult(DialogResult.OK);
        }

        /// <summary>
        /// Same flow with the Nesting destination. btnView runs this when Nesting is the default.
        /// </summary>
        private void nestingToolStripMenuItem_Click(object sender, EventArgs e) {
            Destination = BrowseDestination.Nesting;

            if (!FinalizeSelected()) {
                return;
            }

            (ParentForm as frmControlPage).SetDialogResult(DialogResult.OK);
        }

        /// <summary>
        /// Leaves search mode. If the box is already empty it returns at once. Otherwise it
        /// reselects prevNode, saved by btnSearch_Click, and runs the nav handler to reload that
        /// view.
        /// </summary>
        private void btnClearSearchBar_Click(object sender, EventArgs e) {
            if (string.IsNullOrEmpty(tbSearchBar.Text)) {
                return;
            }

            searchMode = false;

            tbSearchBar.Text = string.Empty;
            lvPreview.VirtualListSize = 0;
            imageListPreview.Images.Clear();
            ClearSelection();
            tvDirectory.SelectedNode = prevNode;
            btnNav_Click(null, EventArgs.Empty);
        }

        /// <summary>
        /// Starts a search. Empty text only leaves search mode. isLoading stays set for the whole
        /// setup, so clearing the tree selections below never triggers folder loads.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e) {
            if (string.IsNullOrEmpty(tbSearchBar.Text)) {
                searchMode = false;
                return;
            }

            isLoading = true;
            searchMode = true;
            // The results do not belong to one folder, so the root and subfolder are cleared. The
            // up-folder button is disabled for the same reason.
            currentRoot = null;
            currentSubFolder = string.Empty;
            lvPreview.VirtualListSize = 0;
            imageListPreview.Images.Clear();
            lblCurrentPath.Text = Localization.GetLocaleString(11173) + ": \"" + tbSearchBar.Text + "\"";
            // When nothing is selected, for example when searching again from results, the earlier
            // prevNode is kept. That way clearing still returns to the last real folder.
            prevNode = tvDirectory.SelectedNode ?? prevNode;
            tvDirectory.SelectedNode = null;
            tvComputer.SelectedNode = null;
            btnUpFolder.Enabled = false;
            LoadSearchedFiles(tbSearchBar.Text);
            LoadAssetPanel();
            ClearSelection();

            // If the second nav tab is active, the view switches back to the first tab and the
            // repository tree.
            if (btnNav2.TabDown) {
                btnNav1.TabDown = true;
                tabTreeViews.ViewTab = tpRepositories;
            }

            tabHeader.ViewTab = tpHeaderFolder;
            // Stretches the list over the package preview panel, inset by one pixel on each side.
            lvPreview.SetBounds(pnlPackagePreview.Left + 1, pnlPackagePreview.Top + 1, pnlPackagePreview.Width - 2,
                pnlPackagePreview.Height - 2);
            isLoading = false;
        }

        private void btnSendToCMC_Click(object sender, EventArgs e) {
            cutToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// Renames one asset inside its folder and keeps the extension. For example,
        /// "D:\R\sub\old.ext" with input "new" becomes "D:\R\sub\new.ext". If the target name
        /// exists, it warns and changes nothing.
        /// </summary>
        private void btnRenameElement_Click(object sender, EventArgs e) {
            if (SelectedAssets == null || SelectedAssets.Count != 1) {
                return;
            }

            string curPath = SelectedAssets[0].GetFullFilePath();
            string curName = Path.GetFileNameWithoutExtension(SelectedAssets[0].FilePath);
            var input = new frmInputBox(Localization.GetLocaleString(1905), string.Empty, Localization.GetLocaleString(17849), curName, false);
            if (input.ShowDialog() != DialogResult.OK) {
                return;
            }

            string newPath = Path.Combine(Path.GetDirectoryName(curPath), input.Input + Path.GetExtension(curPath));

            if (File.Exists(newPath)) {
                MessageBox.Show(Localization.GetLocaleString(71), Localization.GetLocaleString(1905),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Only repository assets have their relative FilePath updated and saved, and this
            // happens before the file is moved on disk.
            if (SelectedAssets[0].RepositoryID != Guid.Empty) {
                SelectedAssets[0].FilePath = Path.Combine(Path.GetDirectoryName(SelectedAssets[0].FilePath), Path.GetFileName(newPath));
                SelectedAssets[0].SaveAsset();
            }

            File.Move(curPath, newPath);
        }

        /// <summary>
        /// Moves the selected assets to a folder chosen in a dialog that opens at the first asset's
        /// directory. The destination repository is found from that first asset.
        /// </summary>
        private void btnMoveElement_Click(object sender, EventArgs e) {
            if (SelectedAssets == null || SelectedAssets.Count == 0) {
                return;
            }

            var curRepo = RepositoryRec.Load(SelectedAssets[0].RepositoryID);
            string curDirPath = Path.GetDirectoryName(SelectedAssets[0].GetFullFilePath());
            var folDiag = new FolderBrowserDialog();
            folDiag.SelectedPath = curDirPath;

            if (folDiag.ShowDialog() != DialogResult.OK) {
                return;
            }

            RepositoryRec destRepo = null;

            // An asset with no repository gets a temporary record whose DirectoryPath is its own
            // folder plus a separator. Its Id stays empty, which later picks the local-file
            // reload.
            if (curRepo == null) {
                curRepo = new RepositoryRec();
                curRepo.DirectoryPath = Path.GetDirectoryName(SelectedAssets[0].FilePath) + Path.DirectorySeparatorChar;
            }

            // A target under the current repository's directory keeps that repository. Otherwise
            // the first repository that LoadByFileName finds for the target, or none, is used.
            if (!folDiag.SelectedPath.StartsWith(curRepo.DirectoryPath)) {
                var destRepos = new RepositoryList();
                destRepos.LoadByFileName(folDiag.SelectedPath + Path.DirectorySeparatorChar);
                destRepo = destRepos.Count > 0 ? destRepos[0] : null;
            } else {
                destRepo = curRepo;
            }

            bool dupsExist = false;

            foreach (var asset in SelectedAssets) {
                string curPath = asset.GetFullFilePath();
                string newPath;
                string newRelativePath = string.Empty;

                int n;
                string trimRepo;
                string newSubPath;

                // Repository assets take one of three routes. A target in the same repository
                // recomputes the relative path. A different repository reassigns the asset to it.
                // With no destination repository, the asset record is deleted and the file is
                // moved by name alone.
                if (asset.RepositoryID != Guid.Empty) {
                    if (destRepo != null && destRepo.DirectoryPath == curRepo.DirectoryPath) {
                        // Worked case with repository "C:\Repo\" and target "C:\Repo\c": FilePath
                        // "a\b\x.ext" gives trimRepo "a\b" and newSubPath "c", so the result is
                        // "c\x.ext". Moving to the repository root gives "\x.ext", which is
                        // trimmed to "x.ext". A root-level "x.ext" with no separator instead
                        // becomes "c\x.ext".
                        n = asset.FilePath.LastIndexOf(Path.DirectorySeparatorChar);
                        trimRepo = n != -1 ? asset.FilePath.Substring(0, n) : string.Empty;
                        newSubPath = folDiag.SelectedPath.Length > curRepo.DirectoryPath.Length
                            ? folDiag.SelectedPath.Substring(curRepo.DirectoryPath.Length)
                            : string.Empty;

                        newRelativePath = trimRepo != string.Empty
                            ? asset.FilePath.Replace(trimRepo, newSubPath).TrimStart(Path.DirectorySeparatorChar)
                            : newSubPath != string.Empty
                                ? newSubPath + Path.DirectorySeparatorChar + asset.FilePath
                                : asset.FilePath;

                        newPath = curRepo.DirectoryPath + newRelativePath;
                    } else if (destRepo != null) {
                        asset.RepositoryID = destRepo.Id;
                        n = asset.FilePath.LastIndexOf(Path.DirectorySeparatorChar);
                        trimRepo = n != -1 ? asset.FilePath.Substring(0, n) : string.Empty;
                        newSubPath = folDiag.SelectedPath.Length > destRepo.DirectoryPath.Length
                            ? folDiag.SelectedPath.Substring(destRepo.DirectoryPath.Length)
                            : string.Empty;

                        newRelativePath = trimRepo != string.Empty
                            ? asset.FilePath.Replace(trimRepo, newSubPath).TrimStart(Path.DirectorySeparatorChar)
                            : newSubPath != string.Empty
                                ? newSubPath + Path.DirectorySeparatorChar + asset.FilePath
                                : asset.FilePath;

                        newPath = destRepo.DirectoryPath + newRelativePath;
                    } else {
                        newPath = Path.Combine(folDiag.SelectedPath, Path.GetFileName(asset.FilePath));
                        asset.Delete();
                    }
                } else {
                    // An asset without a repository keeps a full path in FilePath, so the folder
                    // prefix is swapped for the target. If a destination repository exists, the
                    // asset also gets a relative path: the target minus the repository directory,
                    // plus the file name.
                    if (destRepo != null) {
                        asset.RepositoryID = destRepo.Id;
                        newRelativePath = folDiag.SelectedPath.Substring(destRepo.DirectoryPath.Length) + Path.DirectorySeparatorChar +
                                          Path.GetFileName(asset.FilePath);
                    }

                    newPath = asset.FilePath.Replace(curDirPath, folDiag.SelectedPath);
                }

                // A name clash skips only this asset and does not save its record. One warning
                // covers all clashes after the loop.
                if (File.Exists(newPath)) {
                    dupsExist = true;
                    continue;
                }

                // The record is saved before the move, and only when a relative path was worked
                // out.
                if (newRelativePath != string.Empty) {
                    asset.FilePath = newRelativePath;
                    asset.SaveAsset();
                }

                File.Move(curPath, newPath);
            }

            if (dupsExist) {
                MessageBox.Show(Localization.GetLocaleString(17851), Localization.GetLocaleString(1906),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // Reloads the repository folder when the source repository is real. Otherwise it
            // reloads the local file list.
            if (curRepo.Id != Guid.Empty) {
                LoadSelectedDirectoryAssets();
            } else {
                LoadLocalFiles();
            }
        }

        /// <summary>
        /// Deletes the selected assets after the user confirms. Errors are ignored per asset, so
        /// one failure does not stop the rest.
        /// </summary>
        private void btnDeleteElement_Click(object sender, EventArgs e) {
            if (SelectedAssets == null || SelectedAssets.Count == 0) {
                return;
            }

            if (MessageBox.Show(Localization.GetLocaleString(17261), Localization.GetLocaleString(1192),
                    MessageBoxButtons.OKCancel) == DialogResult.Cancel) {
                return;
            }

            foreach (var asset in SelectedAssets) {
                string curPath = asset.GetFullFilePath();

                // Typed assets are files. Each is sent to the recycle bin, File.Delete removes it
                // if it is still there, and then its record is deleted. A failure before
                // asset.Delete leaves the record in place.
                if (asset.AssetTypeID != Guid.Empty) {
                    if (File.Exists(curPath)) {
                        try {
                            Win32Api.MoveToRecycleBin(curPath);
                            File.Delete(curPath);
                            asset.Delete();
                        } catch (Exception) {
                            // ignore
                        }
                    }

                    continue;
                }

                // Entries with an empty type are folders. Each file inside is recycled, then the
                // folder itself. If the folder still exists afterwards, it is removed recursively.
                if (!Directory.Exists(curPath)) {
                    continue;
                }

                try {
                    foreach (var file in Directory.GetFiles(curPath)) {
                        Win32Api.MoveToRecycleBin(file);
                    }

                    Win32Api.MoveToRecycleBin(curPath);
                    if (Directory.Exists(curPath)) {
                        Directory.Delete(curPath, true);
                    }

                    // In the repository tab tree node names are paths relative to the root wrapped
                    // in separators; in the computer tab they are full paths with a trailing
                    // separator.
                    string curFolder = btnNav1.TabDown
                        ? Path.DirectorySeparatorChar + curPath.Replace(currentRoot.DirectoryPath, string.Empty) + Path.DirectorySeparatorChar
                        : curPath + Path.DirectorySeparatorChar;

                    // Looks up the folder's node using the key form of the active tab. The node is
                    // removed only when its Name contains the deleted path.
                    var children = BrowseUtil.FindPath(btnNav1.TabDown ? currentRoot?.Id : null, curFolder,
                        btnNav1.TabDown ? tvDirectory.Nodes : tvComputer.Nodes, true);

                    if (children.Item2 != null && children.Item2.Name.Contains(curPath)) {
                        children.Item2.Remove();
                    }
                } catch (Exception) {
                }
            }

            // Re-runs the active tree's select handler on its current node, so the list reloads
            // without the deleted items.
            lvPreview.Invalidate();

            if (btnNav1.TabDown) {
                tvDirectory_AfterSelect(tvDirectory, new TreeViewEventArgs(tvDirectory.SelectedNode));
            } else {
                tvComputer_AfterSelect(tvComputer, new TreeViewEventArgs(tvComputer.SelectedNode));
            }
        }
    }
}
