/*
 * Lists the assets for whatever node is picked in the repository tree or the local computer tree,
 * and fills the preview list view with their thumbnails. The selection handlers rebuild the shared
 * `assets` list from repository queries or a disk scan, drop entries whose lower-case extension is
 * not a key of `filter`, sort them, size the virtual list view, and then restart
 * `workerImageLoader`. On its own thread, the worker fills the image lists from stored thumbnails
 * and queues assets that have none in `renderList`. It then renders those one at a time, and its
 * progress reports make the view redraw. A new worker pass is started only after the old one has
 * been cancelled and has finished.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Torriro.Common.Business;
using Torriro.Common.Core;
using Torriro.CutEngine.UI;
using Torriro.Designer.Browse;
using Torriro.Designer.Business;
using Resources = Torriro.Designer.Editor.Properties.Resources;

namespace Torriro.Designer.Editor
{
    public partial class ucBrowse : UserControl
    {
        /// <summary>
        /// Rebuilds `assets` for the node selected in tvDirectory and lays out the header and
        /// preview area to match. A child node is a file-system repository or a content package,
        /// found from the RepositoryRec in its Tag. A top-level node lists repository folders
        /// instead. Every path that gets past the early returns ends by sorting, sizing the list
        /// view, selecting any target file and restarting the thumbnail worker.
        /// </summary>
        private void LoadSelectedDirectoryAssets()
        {
            // Placeholder nodes and an empty selection leave the current view untouched.
            if (this.tvDirectory.SelectedNode == null || this.tvDirectory.SelectedNode.Text == BrowseUtil.DummyNodeText)
            {
                return;
            }
            // The old run is stopped and awaited, so it no longer reads assets while ClearAssets
            // empties them.
            this.CancelWorkerThreads();
            this.ClearAssets();
            // Only top-level nodes have no parent; they take the else branch at the end, which
            // lists repository folders instead of assets.
            if (this.tvDirectory.SelectedNode.Parent != null)
            {
                this.currentRoot = (this.tvDirectory.SelectedNode.Tag as RepositoryRec);
                // By this point the old list has already been cleared, so a node without a
                // RepositoryRec tag leaves an empty view and no worker pass.
                if (this.currentRoot == null)
                {
                    return;
                }
                if (this.currentRoot.Type == Types.RepositoryType.FileSystem.instance)
                {
                    this.tabHeader.ViewTab = this.tpHeaderFolder;
                    this.ConfigureHeaderFolder(true);
                    this.lvPreview.SetBounds(this.pnlPackagePreview.Left + 1, this.pnlPackagePreview.Top + 1, this.pnlPackagePreview.Width - 2, this.pnlPackagePreview.Height - 2);
                    // The node name becomes the subfolder only while none is set and the
                    // repository path does not end with this node's text as its last folder.
                    // Selecting the repository's own root folder therefore keeps the subfolder
                    // empty.
                    if (this.currentSubFolder == string.Empty && !this.currentRoot.DirectoryPath.EndsWith("\\" + this.tvDirectory.SelectedNode.Text + "\\"))
                    {
                        this.currentSubFolder = this.tvDirectory.SelectedNode.Name;
                    }
                    this.lblCurrentPath.Text = this.currentSubFolder;
                    // The three typed modes append matches of one asset type under the subfolder.
                    // Any other mode replaces the list with every asset under the subfolder's path
                    // relative to the root. For example, a root "C:\Art\" (7 characters) and a
                    // subfolder "C:\Art\Birds" query the relative path "Birds".
                    BrowseMode browseMode = this.mode;
                    switch (browseMode)
                    {
                        case BrowseMode.CutArt:
                            this.assets.AddRange(AssetList.LoadAssetsByRepositoryPathAndAssetType(this.currentRoot.Id, this.currentSubFolder, Types.CutContent.CutArt.instance));
                            break;
                        case BrowseMode.Ornaments:
                            this.assets.AddRange(AssetList.LoadAssetsByRepositoryPathAndAssetType(this.currentRoot.Id, this.currentSubFolder, Types.CutContent.Ornament.instance));
                            break;
                        case BrowseMode.Layouts:
                            this.assets.AddRange(AssetList.LoadAssetsByRepositoryPathAndAssetType(this.currentRoot.Id, this.currentSubFolder, Types.Project.NestLayout.instance));
                            break;
                        default:
                            this.assets = AssetList.LoadAssetsByRepositoryAndPath(this.currentRoot.Id, this.currentSubFolder.Substring(this.currentRoot.DirectoryPath.Length));
                            break;
                    }
                    // The loop runs backwards so RemoveAt does not shift unvisited items; an
                    // extension such as ".SVG" is lower-cased to ".svg" before the lookup.
                    for (int i = this.assets.Count - 1; i >= 0; i--)
                    {
                        if (!this.filter.ContainsKey(Path.GetExtension(this.assets[i].FilePath).ToLower()))
                        {
                            this.assets.RemoveAt(i);
                        }
                    }
                    this.LoadCurrentFolderDirectoryAssets();
                    this.UpdateAssetListFromFolder(this.currentRoot, SearchOption.TopDirectoryOnly, true, true);
                }
                else if (this.currentRoot.Type == Types.RepositoryType.Package.instance)
                {
                    this.tabHeader.ViewTab = this.tpHeaderPackage;
                    ContentPackage contentPackage = this.currentRoot.Tag as ContentPackage;
                    string text = this.tvDirectory.SelectedNode.Text;
                    // The package root is reached either as the package Id in braced "B" format
                    // followed by a backslash, or as a lone backslash. Either form resets the
                    // subfolder to empty.
                    if (this.currentSubFolder == this.currentRoot.Id.ToString("B") + "\\" || this.currentSubFolder == "\\")
                    {
                        this.currentSubFolder = string.Empty;
                        // At the package root, the list view starts 240 pixels lower so the
                        // package header shown above it stays visible.
                        int packageHeaderHeight = 240;
                        this.lvPreview.SetBounds(this.pnlPackagePreview.Left + 1, this.pnlPackagePreview.Top + packageHeaderHeight + 1, this.pnlPackagePreview.Width - 2, this.pnlPackagePreview.Height - packageHeaderHeight - 2);
                        this.LoadCurrentFolderDirectoryAssets();
                    }
                    else
                    {
                        this.lvPreview.SetBounds(this.pnlPackagePreview.Left + 1, this.pnlPackagePreview.Top + 1, this.pnlPackagePreview.Width - 2, this.pnlPackagePreview.Height - 2);
                        // Each category branch fires only when the node text starts with that
                        // category's localized label and `filter` accepts the matching asset type.
                        // If no branch fires, `assets` keeps whatever ClearAssets left.
                        string localizedCutArt = Localization.GetLocaleString(1898);
                        if (this.tvDirectory.SelectedNode.Parent.Text.StartsWith(localizedCutArt) && this.filter.ContainsValue(Types.CutContent.CutArt.guid))
                        {
                            // Cut art is looked up by keyword. The separator after the localized
                            // label becomes a forward slash, and the label is swapped for the
                            // literal "CutArt", so "<label>\Animals" becomes "CutArt/Animals".
                            this.assets = AssetList.LoadAssetsByRepositoryAndKeyword(this.currentRoot.Id, this.FixCutArtDBStr(this.tvDirectory.SelectedNode.Name).Replace(localizedCutArt, "CutArt"));
                        }
                        else
                        {
                            if (text.StartsWith(Localization.GetLocaleString(18744)) && this.filter.ContainsValue(Types.Project.Design.guid))
                            {
                                this.assets = AssetList.LoadAssetsByRepositoryAndAssetType(this.currentRoot.Id, Types.Project.Design.instance);
                            }
                            else
                            {
                                if (text.StartsWith(Localization.GetLocaleString(20168)) && this.filter.ContainsValue(Types.CutContent.LetterMat.guid))
                                {
                                    this.assets = AssetList.LoadAssetsByRepositoryAndAssetType(this.currentRoot.Id, Types.CutContent.LetterMat.instance);
                                }
                                else
                                {
                                    if (text.StartsWith(Localization.GetLocaleString(17718)) && this.filter.ContainsValue(Types.CutContent.Template.guid))
                                    {
                                        this.assets = AssetList.LoadAssetsByRepositoryAndAssetType(this.currentRoot.Id, Types.CutContent.Template.instance);
                                        // The template category also pulls in every Ornaments-type
                                        // asset of the package.
                                        this.assets.AddRange(AssetList.LoadAssetsByRepositoryAndAssetType(this.currentRoot.Id, Types.CutContent.Ornaments.instance));
                                    }
                                    else
                                    {
                                        // Box content needs the box license as well as the filter
                                        // match.
                                        bool flag11 = text.StartsWith(Localization.GetLocaleString(20355)) && this.filter.ContainsValue(Types.CutContent.Box.guid) && BrowseUtil.HasBoxLicense;
                                        if (flag11)
                                        {
                                            this.assets = AssetList.LoadAssetsByRepositoryAndAssetType(this.currentRoot.Id, Types.CutContent.Box.instance);
                                        }
                                        else
                                        {
                                            if (text.StartsWith(Localization.GetLocaleString(2264)) && this.filter.ContainsValue(Types.CutContent.Ornament.guid))
                                            {
                                                this.assets = AssetList.LoadAssetsByRepositoryAndAssetType(this.currentRoot.Id, Types.CutContent.Ornament.instance);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // When nothing matched and the subfolder sits under the cut-art label, the
                        // folder's own assets are loaded as a fallback.
                        if (this.assets == null || this.assets.Count <= 0)
                        {
                            if (this.currentSubFolder.Contains(Localization.GetLocaleString(1898)))
                            {
                                this.LoadCurrentFolderDirectoryAssets();
                            }
                        }
                    }
                    this.lblPackageName.Text = contentPackage.Name;
                    this.lblPackageShort.Text = contentPackage.ShortDescription;
                    this.lblPackageShort.Left = this.lblPackageName.Right + 4;
                    // The first package image, stored as bytes, is decoded as the hero picture; a
                    // package without image data shows the bundled logo.
                    if (contentPackage.PackageImages.Count > 0 && contentPackage.PackageImages[0].Data != null)
                    {
                        this.pbPackageHero.Image = Image.FromStream(new MemoryStream(contentPackage.PackageImages[0].Data as byte[]));
                    }
                    else
                    {
                        this.pbPackageHero.Image = Resources.wizlogoicon;
                    }
                    this.lblPackageTitle.Text = contentPackage.Name;
                    this.lblPackageTitle2.Text = contentPackage.ShortDescription;
                    this.lblPackageVersion.Text = "Version: " + contentPackage.Version.ToString();
                    if (contentPackage.SavedDate != null)
                    {
                        Label label = this.lblPackageVersion;
                        // The date is written day first with no leading zeros, so the 5th of the
                        // 3rd month appears as "5/3/" followed by the year.
                        label.Text = label.Text + "    Release Date: " + contentPackage.SavedDate.Value.ToString("d/M/yyyy");
                    }
                    this.lblPackageDetail.Text = contentPackage.LongDescription;
                }
            }
            else
            {
                // The list uses the full panel height here because top-level nodes have no package
                // header above the list.
                this.lvPreview.SetBounds(this.pnlPackagePreview.Left + 1, this.pnlPackagePreview.Top + 1, this.pnlPackagePreview.Width - 2, this.pnlPackagePreview.Height - 2);
                this.LoadRepoFolders(this.tvDirectory.SelectedNode.Index);
                this.tabHeader.ViewTab = this.tpHeaderFolder;
                this.ConfigureHeaderFolder(false);
                this.lblCurrentPath.Text = this.tvDirectory.SelectedNode.Text.Trim();
            }
            // The mode hint appears only for an empty list when browsing is narrowed to one mode;
            // in Total mode only the general info label shows.
            this.lblBrowseMode.Visible = (this.assets.Count == 0 && this.mode != BrowseMode.Total);
            this.lblBrowseModeInfo.Visible = (this.assets.Count == 0);
            // With no comparer set, assets stay in the order the queries or scans produced.
            if (this.sortComparer != null)
            {
                this.assets.Sort(this.sortComparer);
            }
            this.DisplaySortType();
            this.LoadAssetPanel();
            this.HighlightTargetFile();
            // CancelAsync only requests a stop. IsBusy clears only after the completion callback
            // runs on the UI thread, so messages are pumped while waiting. Calling RunWorkerAsync
            // while the worker is still busy would throw.
            if (this.workerImageLoader.IsBusy)
            {
                this.workerImageLoader.CancelAsync();
                while (this.workerImageLoader.IsBusy)
                {
                    Application.DoEvents();
                }
            }
            this.workerImageLoader.RunWorkerAsync();
        }

        /// <summary>
        /// Null or empty names come back unchanged; otherwise only a backslash right after the
        /// localized cut-art label becomes a forward slash.
        /// </summary>
        private string FixCutArtDBStr(string name)
        {
            string result;
            if (string.IsNullOrEmpty(name))
            {
                result = name;
            }
            else
            {
                string localizedCutArt = Localization.GetLocaleString(1898);
                result = name.Replace(localizedCutArt + "\\", localizedCutArt + "/");
            }
            return result;
        }

        private void ConfigureHeaderFolder(bool showNewFolderButton)
        {
            this.btnNewFolder.Visible = showNewFolderButton;
        }

        /// <summary>
        /// Each side uses its update time, else its insert time, else DateTime.MinValue. The result
        /// is negative when the asset is older than the image. An asset with no dates compared with
        /// an image that has an insert time therefore gives a negative value.
        /// </summary>
        private int CompareItemDates(AssetRec asset, ImageRec image)
        {
            DateTime assetDate = (asset.UpdateDT != null) ? asset.UpdateDT.Value : (asset.InsertDT != null) ? asset.InsertDT.Value : DateTime.MinValue;
            DateTime imageDate = (image.UpdateDT != null) ? image.UpdateDT.Value : (image.InsertDT != null) ? image.InsertDT.Value : DateTime.MinValue;
            return DateTime.Compare(assetDate, imageDate);
        }

        /// <summary>
        /// Replaces `assets` with the keyword search results, keeps only extensions accepted by
        /// `filter`, and restarts the thumbnail worker.
        /// </summary>
        private void LoadSearchedFiles(string filename)
        {
            // This first CancelAsync only requests a stop; the wait for the worker to finish
            // happens after the list is rebuilt.
            if (this.workerImageLoader.IsBusy)
            {
                this.workerImageLoader.CancelAsync();
            }
            this.assets = AssetList.LoadAssetsByKeyWord(filename);
            for (int i = this.assets.Count - 1; i >= 0; i--)
            {
                if (!this.filter.ContainsKey(Path.GetExtension(this.assets[i].FilePath).ToLower()))
                {
                    this.assets.RemoveAt(i);
                }
            }
            if (this.workerImageLoader.IsBusy)
            {
                this.workerImageLoader.CancelAsync();
                while (this.workerImageLoader.IsBusy)
                {
                    Application.DoEvents();
                }
            }
            this.workerImageLoader.RunWorkerAsync();
        }

        /// <summary>
        /// The list view runs in virtual mode, so its item count is just VirtualListSize. A null
        /// list shows nothing and leaves the count label unchanged. View modes other than
        /// Thumbnails and Details only get the size set.
        /// </summary>
        private void LoadAssetPanel()
        {
            if (this.assets == null)
            {
                this.lvPreview.VirtualListSize = 0;
            }
            else
            {
                this.lvPreview.VirtualListSize = this.assets.Count;
                this.lblAssetCount.Text = this.assets.Count.ToString();
                if (this.viewMode == BrowseViewMode.Thumbnails)
                {
                    this.LoadAssetPanel_ImageList();
                }
                else
                {
                    if (this.viewMode == BrowseViewMode.Details)
                    {
                        this.LoadAssetPanel_DetailsList();
                    }
                }
            }
        }

        /// <summary>
        /// The large image list is emptied here because the worker refills it with one image per
        /// asset, keyed by the asset ID.
        /// </summary>
        private void LoadAssetPanel_ImageList()
        {
            this.imageListPreview.Images.Clear();
            this.lvPreview.View = View.LargeIcon;
            this.lvPreview.TileSize = new Size(150, 150);
            this.lvPreview.SmallImageList = this.imageListPreview;
            this.lvPreview.LargeImageList = this.imageListPreview;
            this.lvPreview.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
            this.lvPreview.Refresh();
        }

        /// <summary>
        /// Details view uses the small image list, which the worker fills first, one icon per
        /// asset.
        /// </summary>
        private void LoadAssetPanel_DetailsList()
        {
            this.imageListPreviewSm.Images.Clear();
            this.lvPreview.View = View.Details;
            this.lvPreview.TileSize = new Size(16, 16);
            this.lvPreview.SmallImageList = this.imageListPreviewSm;
            this.lvPreview.LargeImageList = this.imageListPreviewSm;
            this.SetPreviewColumns();
            this.lvPreview.Refresh();
        }

        /// <summary>
        /// Finds `targetName` in `assets`, selects that row and scrolls it into view. A match is
        /// either the whole path or a path ending in a separator plus the name, so "a.svg" matches
        /// "C:\x\a.svg" but not "C:\x\ba.svg". A miss stores -1 in `targetIndex`. An empty name
        /// returns false and leaves `targetIndex` unchanged.
        /// </summary>
        private bool HighlightTargetFile()
        {
            bool result;
            if (string.IsNullOrEmpty(this.targetName))
            {
                result = false;
            }
            else
            {
                this.targetIndex = this.assets.FindIndex((AssetRec a) => a.FilePath == this.targetName || a.FilePath.EndsWith(Path.DirectorySeparatorChar + this.targetName));
                if (this.targetIndex == -1)
                {
                    result = false;
                }
                else
                {
                    this.lvPreview.SelectedIndices.Clear();
                    this.lvPreview.SelectedIndices.Add(this.targetIndex);
                    this.lvPreview.EnsureVisible(this.targetIndex);
                    result = true;
                }
            }
            return result;
        }

        private void SetPreviewColumns()
        {
            // The four localized columns are added only once, with widths taken from entries 0 to
            // 3 of `columnWidths`; later calls keep the existing columns.
            if (this.lvPreview.Columns.Count == 0)
            {
                this.lvPreview.Columns.Add(Localization.GetLocaleString(1172), this.columnWidths[0]);
                this.lvPreview.Columns.Add(Localization.GetLocaleString(17455), this.columnWidths[1]);
                this.lvPreview.Columns.Add(Localization.GetLocaleString(1493), this.columnWidths[2]);
                this.lvPreview.Columns.Add(Localization.GetLocaleString(15091), this.columnWidths[3]);
            }
        }

        /// <summary>
        /// Saves a new file-system repository with a fresh Id for the given folder. It is then
        /// added to `roots`, which is re-sorted by directory name so the order stays alphabetical.
        /// </summary>
        private RepositoryRec AddNewRepository(string folderName)
        {
            RepositoryRec repositoryRec = new RepositoryRec();
            repositoryRec.Id = Guid.NewGuid();
            repositoryRec.Type = Types.RepositoryType.FileSystem.instance;
            repositoryRec.DirectoryPath = folderName;
            repositoryRec.Save();
            this.roots.Add(repositoryRec);
            this.roots.Sort((RepositoryRec rec1, RepositoryRec rec2) => string.Compare(rec1.DirectoryName, rec2.DirectoryName));
            return repositoryRec;
        }

        /// <summary>
        /// Confirms the current selection as the browse result and returns whether the pick stands.
        /// It fails when nothing is selected or the last selected index is compared as beyond the
        /// asset count. It also fails when a single selected file is missing from disk, or when the
        /// nesting quantity dialog is cancelled.
        /// </summary>
        private bool FinalizeSelected()
        {
            bool result;
            if (this.lvPreview.SelectedIndices.Count == 0 || this.assets.Count < this.lvPreview.SelectedIndices[this.lvPreview.SelectedIndices.Count - 1])
            {
                this.SelectedAsset = null;
                result = false;
            }
            else
            {
                if (this.mode != BrowseMode.Total)
                {
                    // The location is remembered for the next browse only outside Total mode.
                    BrowseUtil.DefaultSearchPath = this.SetDefaultBrowseLocation();
                }
                // A file gone from its folder is reported; with several selected the pick still
                // goes on, a single missing file cancels it.
                if (this.currentRoot?.Type == Types.RepositoryType.FileSystem.instance)
                {
                    foreach (AssetRec selectedAsset in this.SelectedAssets)
                    {
                        if (!File.Exists(selectedAsset.GetFullFilePath()))
                        {
                            MessageBox.Show(Localization.GetLocaleString(StringTable.STR_FILE_UNAVAILABLE), Localization.GetLocaleString(StringTable.STR_BROWSE));
                            if (this.SelectedAssets.Count == 1)
                                return false;
                        }
                    }
                }
                // The last of the selected assets becomes SelectedAsset.
                this.SelectedAsset = this.SelectedAssets.Last<AssetRec>();
                // Sending to nesting asks for quantities unless the pick is a nest layout;
                // cancelling that dialog fails the pick and leaves the worker running.
                if (this.Destination == BrowseDestination.Nesting && this.SelectedAsset.AssetTypeID != Types.Project.NestLayout.guid && new frmSelectionQuantity(this.SelectedAssets).ShowDialog() == DialogResult.Cancel)
                {
                    result = false;
                }
                else
                {
                    // The worker reads assets, so it is stopped before the caller uses the pick.
                    this.CancelWorkerThreads();
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the repository Id and the selected node's Name to remember as the default browse
        /// location. It returns null unless the first navigation tab is down and a node is
        /// selected.
        /// </summary>
        private ValueTuple<Guid?, string>? SetDefaultBrowseLocation()
        {
            ValueTuple<Guid?, string>? result;
            if (this.btnNav1.TabDown)
            {
                if (this.tvDirectory.SelectedNode == null)
                {
                    result = null;
                }
                else
                {
                    // A node whose Tag is not a RepositoryRec, such as a top-level node, yields no
                    // default.
                    RepositoryRec repositoryRec = this.tvDirectory.SelectedNode.Tag as RepositoryRec;
                    result = (repositoryRec == null) ? null : new ValueTuple<Guid?, string>?(new ValueTuple<Guid?, string>(new Guid?(repositoryRec.Id), this.tvDirectory.SelectedNode.Name));
                }
            }
            else
            {
                result = null;
            }
            return result;
        }

        /// <summary>
        /// Runs on the worker thread and reads the shared `assets` list. In Details view it first
        /// adds a small icon per asset: folders (an empty asset type), designs, and all other
        /// assets each get their own icon. Every pass then adds a large image per asset, and
        /// finally thumbnails are rendered for the queued assets. Each loop checks for
        /// cancellation, for the control closing, and for disposal. An exception not caught inside
        /// the loops is only written to the console.
        /// </summary>
        private void workerImageLoader_DoWork(object sender, DoWorkEventArgs e)
        {
            // The render queue is rebuilt from scratch on every pass; entries added before the
            // pass starts are dropped here.
            this.renderList.Clear();
            if (!(this.assets == null || this.assets.Count == 0))
            {
                BackgroundWorker backgroundWorker = sender as BackgroundWorker;
                int imagesAdded = 0;
                try
                {
                    if (this.viewMode == BrowseViewMode.Details)
                    {
                        for (int i = 0; i < this.assets.Count; i++)
                        {
                            if (backgroundWorker.CancellationPending || ucBrowse.isClosing || this.Disposing)
                            {
                                e.Cancel = true;
                                return;
                            }
                            try
                            {
                                if (this.assets[i].AssetTypeID == Guid.Empty)
                                {
                                    this.imageListPreviewSm.Images.Add(this.assets[i].ID.ToString(), Resources.folder_small);
                                }
                                else
                                {
                                    if (AssetUtil.IsDesign(this.assets[i]))
                                    {
                                        this.imageListPreviewSm.Images.Add(this.assets[i].ID.ToString(), Resources.project);
                                    }
                                    else
                                    {
                                        this.imageListPreviewSm.Images.Add(this.assets[i].ID.ToString(), Resources.element);
                                    }
                                }
                            }
                            catch (Exception)
                            {
                                if (this.assets[i].AssetTypeID == Guid.Empty)
                                {
                                    this.imageListPreviewSm.Images.Add(Resources.folderImage);
                                }
                                else
                                {
                                    this.imageListPreviewSm.Images.Add(this.assets[i].ID.ToString(), Resources.file_default_icon);
                                }
                            }
                            // Progress is reported at indexes 0, 100, 200 and so on; each report
                            // only triggers a redraw.
                            if (i % 100 == 0)
                            {
                                backgroundWorker.ReportProgress(i);
                            }
                        }
                    }
                    for (int j = 0; j < this.assets.Count; j++)
                    {
                        AssetRec assetRec = this.assets[j];
                        if (backgroundWorker.CancellationPending || ucBrowse.isClosing || this.Disposing)
                        {
                            e.Cancel = true;
                            return;
                        }
                        // Folders have no thumbnail record, so a missing folder image falls back
                        // to the shared folder picture.
                        if (assetRec.AssetTypeID == Guid.Empty)
                        {
                            if (assetRec.Image == null)
                            {
                                assetRec.Image = Resources.folderImage;
                            }
                            try
                            {
                                if (assetRec.Image != null)
                                {
                                    this.imageListPreview.Images.Add(assetRec.ID.ToString(), assetRec.Image);
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }
                        else
                        {
                            // The stored thumbnail is used when present. Without one, the asset is
                            // queued for rendering and shown with the default file icon until
                            // then.
                            ImageRec thumbnailImageRec = assetRec.GetThumbnailImageRec();
                            if (thumbnailImageRec != null)
                            {
                                assetRec.Image = thumbnailImageRec.GetImageData();
                            }
                            if (assetRec.Image == null)
                            {
                                this.AddToRenderList(assetRec);
                            }
                            try
                            {
                                if (backgroundWorker.CancellationPending || ucBrowse.isClosing || this.Disposing)
                                {
                                    return;
                                }
                                this.imageListPreview.Images.Add(assetRec.ID.ToString(), (assetRec.Image != null) ? assetRec.Image : Resources.file_default_icon);
                            }
                            catch (AccessViolationException)
                            {
                                return;
                            }
                            catch (Exception)
                            {
                            }
                        }
                        imagesAdded++;
                        if (imagesAdded % 100 == 0)
                        {
                            backgroundWorker.ReportProgress(imagesAdded);
                        }
                    }
                    // The render loop takes the head of `renderList` each time and removes it once
                    // done, so it runs until the queue is empty or a cancel is seen.
                    backgroundWorker.ReportProgress(0);
                    while (this.renderList.Count > 0)
                    {
                        if (backgroundWorker.CancellationPending)
                        {
                            e.Cancel = true;
                            break;
                        }
                        // An asset with a repository Id is rendered against that entry in `roots`;
                        // one with an empty Id uses `currentRoot`, as local computer files do.
                        RepositoryRec repositoryRec = (this.renderList[0].RepositoryID != Guid.Empty) ? this.roots.Find((RepositoryRec rec) => rec.Id == this.renderList[0].RepositoryID) : this.currentRoot;
                        BrowseUtil.RenderAssetThumbnail(this.renderList[0], repositoryRec, false);
                        // The placeholder image under this asset's key is removed before the
                        // rendered one is added, so the key keeps a single entry.
                        this.imageListPreview.Images.RemoveByKey(this.renderList[0].ID.ToString());
                        try
                        {
                            this.imageListPreview.Images.Add(this.renderList[0].ID.ToString(), this.renderList[0].Image);
                        }
                        catch (Exception)
                        {
                        }
                        this.renderList.RemoveAt(0);
                        // The reported value is the number of assets still waiting; the handler
                        // ignores it and just redraws.
                        backgroundWorker.ReportProgress(this.renderList.Count);
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
            }
        }

        private void workerImageLoader_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // A virtual list view does not repaint when its images change, so each progress report
            // forces a redraw to show newly added thumbnails.
            this.lvPreview.Refresh();
        }

        private void workerImageLoader_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        /// <summary>
        /// Queues an asset for thumbnail rendering when it has no image. An asset that has an image
        /// is queued when it has no insert time or RenderCorrect is false. Null assets are ignored,
        /// and nothing checks whether the asset is already queued.
        /// </summary>
        private void AddToRenderList(AssetRec asset)
        {
            if (asset != null)
            {
                if (asset.Image == null)
                {
                    this.renderList.Add(asset);
                }
                else
                {
                    if (asset.InsertDT == null || !asset.RenderCorrect)
                    {
                        this.renderList.Add(asset);
                    }
                }
            }
        }

        private void tvComputer_VisibleChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Loads the files of the local folder picked in tvComputer and shows them, then restarts
        /// the thumbnail worker. It records the folder in the navigation history unless the pick
        /// came from history. Selections made while `isLoading` is set are ignored.
        /// </summary>
        private void tvComputer_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (!(this.isLoading || e.Node == null))
            {
                this.Cursor = Cursors.WaitCursor;
                this.tvDirectory.Cursor = Cursors.WaitCursor;
                this.Invalidate();
                try
                {
                    this.currentSubFolder = e.Node.Name;
                    if (string.IsNullOrEmpty(this.sortFolder))
                    {
                        // `sortFolder` keeps the first folder picked; later picks do not change
                        // it.
                        this.sortFolder = this.currentSubFolder;
                    }
                    // The old view is emptied and redrawn before the slow file scan so stale
                    // thumbnails do not linger; the worker that fills it is stopped first.
                    this.CancelWorkerThreads();
                    this.lvPreview.VirtualListSize = 0;
                    this.imageListPreview.Images.Clear();
                    this.lvPreview.Refresh();
                    this.searchMode = false;
                    // LoadLocalFiles starts a worker pass of its own; that pass is cancelled and
                    // awaited below before the sorted list gets a new pass.
                    this.LoadLocalFiles();
                    if (this.workerImageLoader.IsBusy)
                    {
                        this.workerImageLoader.CancelAsync();
                    }
                    this.assets.Sort(this.sortComparer);
                    this.DisplaySortType();
                    this.LoadAssetPanel();
                    bool targetFound = this.HighlightTargetFile();
                    if (this.workerImageLoader.IsBusy)
                    {
                        this.workerImageLoader.CancelAsync();
                        while (this.workerImageLoader.IsBusy)
                        {
                            Application.DoEvents();
                        }
                    }
                    this.workerImageLoader.RunWorkerAsync();
                    this.AddMissingFolderNodes(e.Node, this.currentSubFolder);
                    if (!this.selectedFromHistory)
                    {
                        BrowseUtil.AddPath(null, e.Node);
                    }
                    // When no target file was found, the view scrolls to the first item.
                    if (this.lvPreview.Items.Count > 0 && this.targetIndex == -1)
                    {
                        this.lvPreview.EnsureVisible(0);
                    }
                    this.UpdateFolderNavButtonStates();
                    // Without a matching target, any selection left from the earlier folder is
                    // cleared.
                    if (!targetFound)
                    {
                        this.ClearSelection();
                    }
                }
                finally
                {
                    // The cursors are restored in finally, so a failing load cannot leave the wait
                    // cursor showing.
                    this.Cursor = Cursors.Default;
                    this.tvDirectory.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// The selected computer node's Name is used as the folder path. A path that no longer
        /// exists changes nothing, and the previous list stays.
        /// </summary>
        private void LoadLocalFiles()
        {
            string folderPath = this.tvComputer.SelectedNode.Name;
            if (Directory.Exists(folderPath))
            {
                DirectoryInfo directoryInfo = new DirectoryInfo(folderPath);
                this.lblCurrentPath.Text = directoryInfo.FullName;
                this.ClearAssets();
                this.SetComputerCurrentRoot();
                try
                {
                    (from s in directoryInfo.EnumerateFiles("*.*", SearchOption.TopDirectoryOnly).Where(delegate (FileInfo s)
                    {
                        return this.filter.ContainsKey(s.Extension.ToLower());
                    })
                     select s).ToList<FileInfo>().ForEach(delegate (FileInfo x)
                     {
                         Guid key = this.filter[x.Extension.ToLower()];
                         // Plain image content and SVG files are skipped. Every other file gets an
                         // unsaved AssetRec with a fresh ID and its last write time as the insert
                         // time.
                         if (!(key == Types.Image.Content.guid || key == Types.Project.SVG.guid))
                         {
                             AssetRec assetRec = new AssetRec();
                             assetRec.AssetTypeID = key;
                             assetRec.FilePath = x.FullName;
                             assetRec.ID = new Guid?(Guid.NewGuid());
                             assetRec.InsertDT = new DateTime?(x.LastWriteTime);
                             this.assets.Add(assetRec);
                             this.AddToRenderList(assetRec);
                         }
                     });
                }
                catch (Exception)
                {
                }
                // The current folder's directory entries are added after the files; the labels
                // then reflect the combined count.
                this.LoadCurrentFolderDirectoryAssets();
                this.lblBrowseMode.Visible = (this.assets.Count == 0 && this.mode != BrowseMode.Total);
                this.lblBrowseModeInfo.Visible = (this.assets.Count == 0);
                if (this.workerImageLoader.IsBusy)
                {
                    this.workerImageLoader.CancelAsync();
                    while (this.workerImageLoader.IsBusy)
                    {
                        Application.DoEvents();
                    }
                }
                this.workerImageLoader.RunWorkerAsync();
            }
        }
    }
}
