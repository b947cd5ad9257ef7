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
        /// Fills assets for the selected tree node and starts the background thumbnail load. A
        /// file-system repository lists its current subfolder, a package lists assets by the
        /// category its node names, and a top-level node lists repository folders.
        /// </summary>
        private void LoadSelectedDirectoryAssets()
        {
            // The dummy node is a placeholder child that keeps a node expandable before its real
            // children are loaded; selecting it loads nothing.
            if (this.tvDirectory.SelectedNode == null || this.tvDirectory.SelectedNode.Text == BrowseUtil.DummyNodeText)
            {
                return;
            }
            // The old run is stopped and awaited, so it no longer reads assets while ClearAssets
            // empties them.
            this.CancelWorkerThreads();
            this.ClearAssets();
            if (this.tvDirectory.SelectedNode.Parent != null)
            {
                this.currentRoot = (this.tvDirectory.SelectedNode.Tag as RepositoryRec);
                if (this.currentRoot == null)
                {
                    return;
                }
                if (this.currentRoot.Type == Types.RepositoryType.FileSystem.instance)
                {
                    this.tabHeader.ViewTab = this.tpHeaderFolder;
                    this.ConfigureHeaderFolder(true);
                    this.lvPreview.SetBounds(this.pnlPackagePreview.Left + 1, this.pnlPackagePreview.Top + 1, this.pnlPackagePreview.Width - 2, this.pnlPackagePreview.Height - 2);
                    // The subfolder is taken from the node name only if none is set yet and the
                    // node is not the repository's own root folder, which ends with "\<node
                    // text>\".
                    bool flag5 = this.currentSubFolder == string.Empty && !this.currentRoot.DirectoryPath.EndsWith("\\" + this.tvDirectory.SelectedNode.Text + "\\");
                    if (flag5)
                    {
                        this.currentSubFolder = this.tvDirectory.SelectedNode.Name;
                    }
                    this.lblCurrentPath.Text = this.currentSubFolder;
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
                            // The path is made relative by cutting off the repository root, so
                            // currentSubFolder must start with DirectoryPath here or Substring
                            // fails.
                            this.assets = AssetList.LoadAssetsByRepositoryAndPath(this.currentRoot.Id, this.currentSubFolder.Substring(this.currentRoot.DirectoryPath.Length));
                            break;
                    }
                    // Walking backwards keeps indexes valid while removing. Only files whose
                    // lower-case extension is a key in filter stay.
                    for (int i = this.assets.Count - 1; i >= 0; i--)
                    {
                        bool flag6 = !this.filter.ContainsKey(Path.GetExtension(this.assets[i].FilePath).ToLower());
                        if (flag6)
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
                    // A subfolder equal to the braced repository GUID plus a backslash, or a lone
                    // backslash, means the package root. The list then starts 240 pixels lower to
                    // leave room for the package header.
                    if (this.currentSubFolder == this.currentRoot.Id.ToString("B") + "\\" || this.currentSubFolder == "\\")
                    {
                        this.currentSubFolder = string.Empty;
                        int num = 240;
                        this.lvPreview.SetBounds(this.pnlPackagePreview.Left + 1, this.pnlPackagePreview.Top + num + 1, this.pnlPackagePreview.Width - 2, this.pnlPackagePreview.Height - num - 2);
                        this.LoadCurrentFolderDirectoryAssets();
                    }
                    else
                    {
                        this.lvPreview.SetBounds(this.pnlPackagePreview.Left + 1, this.pnlPackagePreview.Top + 1, this.pnlPackagePreview.Width - 2, this.pnlPackagePreview.Height - 2);
                        string localeString = Localization.GetLocaleString(1898);
                        // Nodes under the localized CutArt parent are searched by keyword. The
                        // localized folder name is swapped for "CutArt" and its backslash turned
                        // into a forward slash to match how the path is stored.
                        bool flag7 = this.tvDirectory.SelectedNode.Parent.Text.StartsWith(localeString) && this.filter.ContainsValue(Types.CutContent.CutArt.guid);
                        if (flag7)
                        {
                            this.assets = AssetList.LoadAssetsByRepositoryAndKeyword(this.currentRoot.Id, this.FixCutArtDBStr(this.tvDirectory.SelectedNode.Name).Replace(localeString, "CutArt"));
                        }
                        else
                        {
                            bool flag8 = text.StartsWith(Localization.GetLocaleString(18744)) && this.filter.ContainsValue(Types.Project.Design.guid);
                            if (flag8)
                            {
                                this.assets = AssetList.LoadAssetsByRepositoryAndAssetType(this.currentRoot.Id, Types.Project.Design.instance);
                            }
                            else
                            {
                                bool flag9 = text.StartsWith(Localization.GetLocaleString(20168)) && this.filter.ContainsValue(Types.CutContent.LetterMat.guid);
                                if (flag9)
                                {
                                    this.assets = AssetList.LoadAssetsByRepositoryAndAssetType(this.currentRoot.Id, Types.CutContent.LetterMat.instance);
                                }
                                else
                                {
                                    bool flag10 = text.StartsWith(Localization.GetLocaleString(17718)) && this.filter.ContainsValue(Types.CutContent.Template.guid);
                                    if (flag10)
                                    {
                                        this.assets = AssetList.LoadAssetsByRepositoryAndAssetType(this.currentRoot.Id, Types.CutContent.Template.instance);
                                        // The template category shows both templates and
                                        // ornaments.
                                        this.assets.AddRange(AssetList.LoadAssetsByRepositoryAndAssetType(this.currentRoot.Id, Types.CutContent.Ornaments.instance));
                                    }
                                    else
                                    {
                                        // Box content appears only when the user holds the box
                                        // license.
                                        bool flag11 = text.StartsWith(Localization.GetLocaleString(20355)) && this.filter.ContainsValue(Types.CutContent.Box.guid) && BrowseUtil.HasBoxLicense;
                                        if (flag11)
                                        {
                                            this.assets = AssetList.LoadAssetsByRepositoryAndAssetType(this.currentRoot.Id, Types.CutContent.Box.instance);
                                        }
                                        else
                                        {
                                            bool flag12 = text.StartsWith(Localization.GetLocaleString(2264)) && this.filter.ContainsValue(Types.CutContent.Ornament.guid);
                                            if (flag12)
                                            {
                                                this.assets = AssetList.LoadAssetsByRepositoryAndAssetType(this.currentRoot.Id, Types.CutContent.Ornament.instance);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // When no category matched and nothing was found, a CutArt subfolder still
                        // lists its child folders.
                        bool flag13 = this.assets == null || this.assets.Count <= 0;
                        if (flag13)
                        {
                            bool flag14 = this.currentSubFolder.Contains(Localization.GetLocaleString(1898));
                            if (flag14)
                            {
                                this.LoadCurrentFolderDirectoryAssets();
                            }
                        }
                    }
                    this.lblPackageName.Text = contentPackage.Name;
                    this.lblPackageShort.Text = contentPackage.ShortDescription;
                    this.lblPackageShort.Left = this.lblPackageName.Right + 4;
                    // The first package image is the hero picture; without image data the
                    // application logo is shown.
                    bool flag15 = contentPackage.PackageImages.Count > 0 && contentPackage.PackageImages[0].Data != null;
                    if (flag15)
                    {
                        this.pbPackageHero.Image = Image.FromStream(new MemoryStream(contentPackage.PackageImages[0].Data as byte[]));
                    }
                    else
                    {
                        this.pbPackageHero.Image = (Image)Resources.wizlogoicon;
                    }
                    this.lblPackageTitle.Text = contentPackage.Name;
                    this.lblPackageTitle2.Text = contentPackage.ShortDescription;
                    this.lblPackageVersion.Text = "Version: " + contentPackage.Version.ToString();
                    bool flag16 = contentPackage.SavedDate != null;
                    if (flag16)
                    {
                        Label label = this.lblPackageVersion;
                        // SavedDate is shown day first without leading zeros, for example
                        // 5/3/2021.
                        label.Text = label.Text + "    Release Date: " + contentPackage.SavedDate.Value.ToString("d/M/yyyy");
                    }
                    this.lblPackageDetail.Text = contentPackage.LongDescription;
                }
            }
            else
            {
                this.lvPreview.SetBounds(this.pnlPackagePreview.Left + 1, this.pnlPackagePreview.Top + 1, this.pnlPackagePreview.Width - 2, this.pnlPackagePreview.Height - 2);
                this.LoadRepoFolders(this.tvDirectory.SelectedNode.Index);
                this.tabHeader.ViewTab = this.tpHeaderFolder;
                this.ConfigureHeaderFolder(false);
                this.lblCurrentPath.Text = this.tvDirectory.SelectedNode.Text.Trim();
            }
            // The mode hint appears only for filtered modes; the empty-list hint appears for any
            // empty result.
            this.lblBrowseMode.Visible = (this.assets.Count == 0 && this.mode != BrowseMode.Total);
            this.lblBrowseModeInfo.Visible = (this.assets.Count == 0);
            bool flag17 = this.sortComparer != null;
            if (flag17)
            {
                this.assets.Sort(this.sortComparer);
            }
            this.DisplaySortType();
            this.LoadAssetPanel();
            this.HighlightTargetFile();
            bool isBusy = this.workerImageLoader.IsBusy;
            if (isBusy)
            {
                this.workerImageLoader.CancelAsync();
                // Wait for the cancelled run to finish before starting a new one, because
                // RunWorkerAsync throws while the worker is still busy; DoEvents keeps the UI
                // thread pumping so the worker's progress and completion messages can arrive and
                // IsBusy can clear.
                while (this.workerImageLoader.IsBusy)
                {
                    Application.DoEvents();
                }
            }
            this.workerImageLoader.RunWorkerAsync();
        }

        /// <summary>
        /// Turns the first "CutArt\" in a node name into "CutArt/" using the localized folder name.
        /// Null and empty names are returned unchanged.
        /// </summary>
        private string FixCutArtDBStr(string name)
        {
            bool flag = string.IsNullOrEmpty(name);
            string result;
            if (flag)
            {
                result = name;
            }
            else
            {
                string localeString = Localization.GetLocaleString(1898);
                result = name.Replace(localeString + "\\", localeString + "/");
            }
            return result;
        }

        private void ConfigureHeaderFolder(bool showNewFolderButton)
        {
            this.btnNewFolder.Visible = showNewFolderButton;
        }

        /// <summary>
        /// Compares by update time, falling back to insert time, and treats an asset with neither
        /// as older than anything dated.
        /// </summary>
        private int CompareItemDates(AssetRec asset, ImageRec image)
        {
            DateTime date = (asset.UpdateDT != null) ? asset.UpdateDT.Value : (asset.InsertDT != null) ? asset.InsertDT.Value : DateTime.MinValue;
            DateTime date2 = (image.UpdateDT != null) ? image.UpdateDT.Value : (image.InsertDT != null) ? image.InsertDT.Value : DateTime.MinValue;
            return DateTime.Compare(date, date2);
        }

        /// <summary>
        /// Replaces assets with a keyword search across all repositories, filtered by extension
        /// like a folder listing.
        /// </summary>
        private void LoadSearchedFiles(string filename)
        {
            bool isBusy = this.workerImageLoader.IsBusy;
            if (isBusy)
            {
                this.workerImageLoader.CancelAsync();
            }
            this.assets = AssetList.LoadAssetsByKeyWord(filename);
            for (int i = this.assets.Count - 1; i >= 0; i--)
            {
                bool flag18 = !this.filter.ContainsKey(Path.GetExtension(this.assets[i].FilePath).ToLower());
                if (flag18)
                {
                    this.assets.RemoveAt(i);
                }
            }
            bool isBusy2 = this.workerImageLoader.IsBusy;
            if (isBusy2)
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
        /// The list view is virtual, so only its size is set here; items and images are supplied by
        /// the worker and list callbacks keyed by asset index and ID.
        /// </summary>
        private void LoadAssetPanel()
        {
            bool flag = this.assets == null;
            if (flag)
            {
                // A null list shows an empty view and leaves the count label as it was.
                this.lvPreview.VirtualListSize = 0;
            }
            else
            {
                this.lvPreview.VirtualListSize = this.assets.Count;
                this.lblAssetCount.Text = this.assets.Count.ToString();
                bool flag2 = this.viewMode == BrowseViewMode.Thumbnails;
                if (flag2)
                {
                    this.LoadAssetPanel_ImageList();
                }
                else
                {
                    bool flag3 = this.viewMode == BrowseViewMode.Details;
                    if (flag3)
                    {
                        this.LoadAssetPanel_DetailsList();
                    }
                }
            }
        }

        private void LoadAssetPanel_ImageList()
        {
            // Images are cleared because the worker refills them for the new assets; tiles are 150
            // by 150 pixels.
            this.imageListPreview.Images.Clear();
            this.lvPreview.View = View.LargeIcon;
            this.lvPreview.TileSize = new Size(150, 150);
            this.lvPreview.SmallImageList = this.imageListPreview;
            this.lvPreview.LargeImageList = this.imageListPreview;
            this.lvPreview.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
            this.lvPreview.Refresh();
        }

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
        /// Selects and scrolls to the asset whose path equals targetName or ends with "\" plus it.
        /// Returns false when no target is set or none matches; targetIndex keeps -1 only in the
        /// second case.
        /// </summary>
        private bool HighlightTargetFile()
        {
            bool flag = string.IsNullOrEmpty(this.targetName);
            bool flag2 = flag;
            bool result;
            if (flag2)
            {
                result = false;
            }
            else
            {
                this.targetIndex = this.assets.FindIndex((AssetRec a) => a.FilePath == this.targetName || a.FilePath.EndsWith(Path.DirectorySeparatorChar + this.targetName));
                bool flag3 = this.targetIndex == -1;
                bool flag4 = flag3;
                if (flag4)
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

        /// <summary>
        /// Columns are added only once; their widths come from columnWidths, which must hold at
        /// least four entries.
        /// </summary>
        private void SetPreviewColumns()
        {
            bool flag = this.lvPreview.Columns.Count == 0;
            if (flag)
            {
                this.lvPreview.Columns.Add(Localization.GetLocaleString(1172), this.columnWidths[0]);
                this.lvPreview.Columns.Add(Localization.GetLocaleString(17455), this.columnWidths[1]);
                this.lvPreview.Columns.Add(Localization.GetLocaleString(1493), this.columnWidths[2]);
                this.lvPreview.Columns.Add(Localization.GetLocaleString(15091), this.columnWidths[3]);
            }
        }

        /// <summary>
        /// Saves a new file-system repository and keeps roots sorted by directory name so the tree
        /// order stays alphabetical.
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

        private bool FinalizeSelected()
        {
            // Nothing is chosen when the selection is empty or its last index lies past the end of
            // assets.
            bool flag = this.lvPreview.SelectedIndices.Count == 0 || this.assets.Count < this.lvPreview.SelectedIndices[this.lvPreview.SelectedIndices.Count - 1];
            bool result;
            if (flag)
            {
                this.SelectedAsset = null;
                result = false;
            }
            else
            {
                bool flag2 = this.mode != BrowseMode.Total;
                if (flag2)
                {
                    // Filtered modes remember the current repository and folder as the next
                    // starting point.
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
                this.SelectedAsset = this.SelectedAssets.Last<AssetRec>();
                // Picking for a nesting layout asks for quantities unless the last pick is already
                // a nest layout; cancelling that dialog cancels the whole pick.
                bool flag3 = this.Destination == BrowseDestination.Nesting && this.SelectedAsset.AssetTypeID != Types.Project.NestLayout.guid && new frmSelectionQuantity(this.SelectedAssets).ShowDialog() == DialogResult.Cancel;
                if (flag3)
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
        /// Returns the selected repository ID and node name only when the repository tab is down
        /// and a node is selected; otherwise null, so no default is stored.
        /// </summary>
        private ValueTuple<Guid?, string>? SetDefaultBrowseLocation()
        {
            bool tabDown = this.btnNav1.TabDown;
            ValueTuple<Guid?, string>? result;
            if (tabDown)
            {
                bool flag19 = this.tvDirectory.SelectedNode == null;
                bool flag20 = flag19;
                if (flag20)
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

        private void workerImageLoader_DoWork(object sender, DoWorkEventArgs e)
        {
            // The render queue is rebuilt on every run, so assets queued by LoadLocalFiles before
            // the run starts are dropped here and re-queued by the loop below if they still lack
            // an image.
            this.renderList.Clear();
            bool flag = this.assets == null || this.assets.Count == 0;
            if (!flag)
            {
                BackgroundWorker backgroundWorker = sender as BackgroundWorker;
                int num = 0;
                try
                {
                    bool flag2 = this.viewMode == BrowseViewMode.Details;
                    if (flag2)
                    {
                        for (int i = 0; i < this.assets.Count; i++)
                        {
                            // Cancellation is checked on every item so that a folder change or
                            // closing of the control stops the loop within one asset.
                            bool flag3 = backgroundWorker.CancellationPending || ucBrowse.isClosing || this.Disposing;
                            if (flag3)
                            {
                                e.Cancel = true;
                                return;
                            }
                            try
                            {
                                // An empty asset type marks a folder entry rather than a file.
                                bool flag4 = this.assets[i].AssetTypeID == Guid.Empty;
                                if (flag4)
                                {
                                    this.imageListPreviewSm.Images.Add(this.assets[i].ID.ToString(), Resources.folder_small);
                                }
                                else
                                {
                                    bool flag5 = AssetUtil.IsDesign(this.assets[i]);
                                    if (flag5)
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
                                bool flag6 = this.assets[i].AssetTypeID == Guid.Empty;
                                if (flag6)
                                {
                                    this.imageListPreviewSm.Images.Add(Resources.folderImage);
                                }
                                else
                                {
                                    this.imageListPreviewSm.Images.Add(this.assets[i].ID.ToString(), Resources.file_default_icon);
                                }
                            }
                            // Progress is reported every 100 items only, to keep the number of UI
                            // refreshes low on large folders; item 0 also triggers one.
                            bool flag7 = i % 100 == 0;
                            if (flag7)
                            {
                                backgroundWorker.ReportProgress(i);
                            }
                        }
                    }
                    // Large-icon images are always built, even in Details view, so switching views
                    // needs no reload. Image keys are asset IDs, which LoadAssetPanel_* relies on
                    // when it clears and refills the image lists.
                    for (int j = 0; j < this.assets.Count; j++)
                    {
                        AssetRec assetRec = this.assets[j];
                        bool flag8 = backgroundWorker.CancellationPending || ucBrowse.isClosing || this.Disposing;
                        if (flag8)
                        {
                            e.Cancel = true;
                            return;
                        }
                        bool flag9 = assetRec.AssetTypeID == Guid.Empty;
                        if (flag9)
                        {
                            bool flag10 = assetRec.Image == null;
                            if (flag10)
                            {
                                assetRec.Image = Resources.folderImage;
                            }
                            try
                            {
                                bool flag11 = assetRec.Image != null;
                                if (flag11)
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
                            ImageRec thumbnailImageRec = assetRec.GetThumbnailImageRec();
                            bool flag12 = thumbnailImageRec != null;
                            if (flag12)
                            {
                                assetRec.Image = thumbnailImageRec.GetImageData();
                            }
                            bool flag13 = assetRec.Image == null;
                            if (flag13)
                            {
                                this.AddToRenderList(assetRec);
                            }
                            try
                            {
                                // Checked again just before touching the image list, because
                                // rendering the thumbnail above can take long enough for the
                                // control to start closing.
                                bool flag14 = backgroundWorker.CancellationPending || ucBrowse.isClosing || this.Disposing;
                                if (flag14)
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
                        num++;
                        bool flag15 = num % 100 == 0;
                        if (flag15)
                        {
                            backgroundWorker.ReportProgress(num);
                        }
                    }
                    // Reporting 0 forces one more list refresh once every placeholder or stored
                    // thumbnail has been added, before any rendering starts.
                    backgroundWorker.ReportProgress(0);
                    // Second pass: assets with no stored thumbnail were queued in renderList by
                    // the first loop. Each one is rendered, its placeholder under the same ID key
                    // is replaced, and it is then removed from the front of the queue. The
                    // reported progress here is the number still waiting, not a count done.
                    while (this.renderList.Count > 0)
                    {
                        bool cancellationPending = backgroundWorker.CancellationPending;
                        if (cancellationPending)
                        {
                            e.Cancel = true;
                            break;
                        }
                        // A queued asset with no repository ID is rendered against the repository
                        // being browsed. Otherwise its repository is looked up in roots, which may
                        // yield null if it is not loaded.
                        RepositoryRec repositoryRec = (this.renderList[0].RepositoryID != Guid.Empty) ? this.roots.Find((RepositoryRec rec) => rec.Id == this.renderList[0].RepositoryID) : this.currentRoot;
                        BrowseUtil.RenderAssetThumbnail(this.renderList[0], repositoryRec, false);
                        this.imageListPreview.Images.RemoveByKey(this.renderList[0].ID.ToString());
                        try
                        {
                            this.imageListPreview.Images.Add(this.renderList[0].ID.ToString(), this.renderList[0].Image);
                        }
                        catch (Exception)
                        {
                        }
                        this.renderList.RemoveAt(0);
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
            this.lvPreview.Refresh();
        }

        private void workerImageLoader_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        /// <summary>
        /// Queues an asset for rendering when it has no image, or when its image has no insert date
        /// or is not marked as rendered correctly. Null is ignored.
        /// </summary>
        private void AddToRenderList(AssetRec asset)
        {
            bool flag = asset == null;
            if (!flag)
            {
                bool flag2 = asset.Image == null;
                if (flag2)
                {
                    this.renderList.Add(asset);
                }
                else
                {
                    bool flag3 = asset.InsertDT == null || !asset.RenderCorrect;
                    if (flag3)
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
        /// Loads the files of a folder picked in the computer tree. Ignored while the control is
        /// still loading or when no node is given.
        /// </summary>
        private void tvComputer_AfterSelect(object sender, TreeViewEventArgs e)
        {
            bool flag = this.isLoading || e.Node == null;
            if (!flag)
            {
                this.Cursor = Cursors.WaitCursor;
                this.tvDirectory.Cursor = Cursors.WaitCursor;
                this.Invalidate();
                try
                {
                    this.currentSubFolder = e.Node.Name;
                    bool flag2 = string.IsNullOrEmpty(this.sortFolder);
                    if (flag2)
                    {
                        this.sortFolder = this.currentSubFolder;
                    }
                    // The old view is emptied and redrawn before the slow file scan so stale
                    // thumbnails do not linger; the worker that fills it is stopped first.
                    this.CancelWorkerThreads();
                    this.lvPreview.VirtualListSize = 0;
                    this.imageListPreview.Images.Clear();
                    this.lvPreview.Refresh();
                    this.searchMode = false;
                    this.LoadLocalFiles();
                    bool isBusy = this.workerImageLoader.IsBusy;
                    if (isBusy)
                    {
                        this.workerImageLoader.CancelAsync();
                    }
                    // Sorting must come before the worker starts, because image keys are added in
                    // list order and selection works by index.
                    this.assets.Sort(this.sortComparer);
                    this.DisplaySortType();
                    this.LoadAssetPanel();
                    bool flag3 = this.HighlightTargetFile();
                    bool isBusy2 = this.workerImageLoader.IsBusy;
                    if (isBusy2)
                    {
                        this.workerImageLoader.CancelAsync();
                        while (this.workerImageLoader.IsBusy)
                        {
                            Application.DoEvents();
                        }
                    }
                    this.workerImageLoader.RunWorkerAsync();
                    this.AddMissingFolderNodes(e.Node, this.currentSubFolder);
                    // Folders reached through history are not recorded again, so going back and
                    // forward does not grow the history.
                    bool flag4 = this.selectedFromHistory;
                    if (!flag4)
                    {
                        BrowseUtil.AddPath(null, e.Node);
                    }
                    bool flag5 = this.lvPreview.Items.Count > 0 && this.targetIndex == -1;
                    if (flag5)
                    {
                        this.lvPreview.EnsureVisible(0);
                    }
                    this.UpdateFolderNavButtonStates();
                    // The earlier selection is cleared unless the target file was found and
                    // selected.
                    bool flag6 = !flag3;
                    if (flag6)
                    {
                        this.ClearSelection();
                    }
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                    this.tvDirectory.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Lists supported files in the top level of the selected folder as new assets with fresh
        /// IDs and the file's last write time. A folder that does not exist leaves the current list
        /// untouched.
        /// </summary>
        private void LoadLocalFiles()
        {
            string name = this.tvComputer.SelectedNode.Name;
            bool flag = !Directory.Exists(name);
            if (!flag)
            {
                DirectoryInfo directoryInfo = new DirectoryInfo(name);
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
                         // Plain images and SVG files are skipped even when the filter accepts
                         // their extension.
                         bool flag2 = key == Types.Image.Content.guid || key == Types.Project.SVG.guid;
                         if (!flag2)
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
                this.LoadCurrentFolderDirectoryAssets();
                this.lblBrowseMode.Visible = (this.assets.Count == 0 && this.mode != BrowseMode.Total);
                this.lblBrowseModeInfo.Visible = (this.assets.Count == 0);
                bool isBusy = this.workerImageLoader.IsBusy;
                if (isBusy)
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
