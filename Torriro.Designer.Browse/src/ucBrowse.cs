/*
 * Fills the browse panel's asset list for the node selected in the directory tree, drawing records
 * from the asset database and, for file-system repositories, checking them against the files on
 * disk. LoadSelectedDirectoryAssets picks the source by repository type, browse mode and node
 * text, then hands off to UpdateAssetListFromFolder, which deletes records whose files are gone,
 * saves records for new files, renders bitmaps for new templates and marks path clashes as copies.
 * The methods share assets, filter (extension to asset type), currentRoot, currentSubFolder,
 * renderList and duplicateAssets. Once built, the list is sorted and bound to the virtual list
 * view, and the background image loader is restarted after any running pass has been cancelled and
 * waited out.
 */
using Torriro.Common.Business;
using Torriro.Common.Controls;
using Torriro.Common.Core;
using Torriro.Common.Core.Types;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Common.Project.RenderEngine;
using Torriro.Common.UI;
using Torriro.CutEngine.Business;
using Torriro.CutEngine.UI;
using Torriro.Designer.Business;
using Torriro.Plugins.Templates;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Torriro.Designer.Browse
{
  public partial class ucBrowse : UserControl
  {
    /// <summary>
    /// Reconciles assets with the matching files in currentSubFolder, searching subfolders only
    /// when searchOption asks. It makes three passes: it adds new files, then rechecks ID clashes
    /// among the records it just appended, then rebuilds the copy counts across the whole list.
    /// </summary>
    private void UpdateAssetListFromFolder(
      RepositoryRec root,
      SearchOption searchOption,
      bool removeUnmatched,
      bool showProgress)
    {
      // Returns at once for a null root or a package root, leaving assets as they are.
      if (root == null || root.Type == RepositoryType.Package.instance)
        return;
      List<string> list;
      try
      {
        // Keeps only files whose lowercased extension is a filter key. An enumeration error, such
        // as a missing folder, is caught below and leaves an empty list, so nothing is added but
        // the later passes still run.
        list = Enumerable.ToList<string>((IEnumerable<string>)Directory.EnumerateFiles(this.currentSubFolder, "*.*", searchOption).Where<string>((Func<string, bool>)(s => this.filter.ContainsKey(Path.GetExtension(s).ToLower()))));
        list.Sort((IComparer<string>)new FileTypeComparer());
        if (removeUnmatched)
        {
          // Walks backwards so RemoveAt does not shift entries that are still to be visited.
          for (int index = this.assets.Count - 1; index >= 0; --index)
          {
            // Records with an empty AssetTypeID are never removed here.
            if (!(this.assets[index].AssetTypeID == Guid.Empty))
            {
              FileInfo fileInfo = this.assets[index].GetFileInfo();
              string fileName = fileInfo != null ? fileInfo.FullName : string.Empty;
              // A record is dropped only when its full path is not among the found files and its
              // extension is still filtered. Delete runs on the record before the list entry is
              // removed.
              if (list.IndexOf(fileName) == -1 && this.filter.ContainsKey(Path.GetExtension(fileName).ToLower()))
              {
                this.assets[index].Delete();
                this.assets.RemoveAt(index);
              }
            }
          }
        }
      }
      catch (Exception ex)
      {
        // The error is written to the console and the pass goes on with no files.
        Console.WriteLine(ex.Message);
        list = new List<string>();
      }
      // The bar is sized to every matching file, but it only advances for files not already
      // listed.
      this.InitProgressBar(list.Count);
      int templatesAdded = 0;
      // Marks where appended records start, so the clash pass below looks only at this call's
      // additions.
      int firstNewIndex = this.assets.Count;
      for (int index = 0; index < list.Count; ++index)
      {
        string extension = Path.GetExtension(list[index]).ToLower();
        // Makes the path relative by removing the root path. For example, root "C:\Art\" and file
        // "C:\Art\Sub\a.svg" give "Sub\a.svg". A file is skipped when a listed record already has
        // that FilePath.
        string relativePath = !string.IsNullOrEmpty(root.DirectoryPath) ? list[index].Replace(root.DirectoryPath, "") : string.Empty;
        if (this.filter.ContainsKey(extension) && this.assets.Find((Predicate<AssetRec>) (a => a.FilePath == relativePath)) == null)
        {
          try
          {
            FileInfo fileInfo = new FileInfo(list[index]);
            AssetRec assetRec = AssetFactory.CreateAssetFromFile(fileInfo.FullName, root);
            if (assetRec != null)
            {
              // A file outside the root's directory gets an empty RepositoryID.
              if (!fileInfo.FullName.StartsWith(root.DirectoryPath))
                assetRec.RepositoryID = Guid.Empty;
              // InsertDT takes the earlier of creation and last-write time, and UpdateDT takes the
              // later. A copied file created at 10:00 but last written at 09:00 gets 09:00 and
              // 10:00.
              assetRec.InsertDT = new DateTime?(fileInfo.CreationTime < fileInfo.LastWriteTime ? fileInfo.CreationTime : fileInfo.LastWriteTime);
              assetRec.UpdateDT = new DateTime?(fileInfo.CreationTime > fileInfo.LastWriteTime ? fileInfo.CreationTime : fileInfo.LastWriteTime);
              // Saves only when no stored record has this ID yet, and template bitmaps are
              // rendered only after a successful save. The record is added to assets and
              // renderList either way.
              if (Torriro.Common.Business.AssetRec.LoadAsset(assetRec.ID.Value) == null && assetRec.SaveAsset())
              {
                if (assetRec.AssetTypeID == CutContent.Ornaments.guid)
                {
                  OrnamentsTemplate ornamentsTemplate = new OrnamentsTemplate();
                  ornamentsTemplate.Load(assetRec.ID.Value);
                  List<OrnamentsTemplate> templates = new List<OrnamentsTemplate>()
                  {
                    ornamentsTemplate
                  };
                  Image[] images = ProjectRender.RenderOrnamentTemplates(templates, true);
                  Image[] smallImages = ProjectRender.RenderOrnamentTemplatesSmall(templates, true);
                  // Dictionary.Add throws if this template ID already has a bitmap. The catch
                  // below then skips adding the record to the list.
                  DesignerGlobals.TemplateBitmaps.Add(templates[0].Id, images[0]);
                  DesignerGlobals.TemplateBitmapsSmall.Add(templates[0].Id, smallImages[0]);
                }
                else if (assetRec.AssetTypeID == CutContent.Template.guid)
                {
                  TemplatePluginBase templatePluginBase = Torriro.Common.Project.DesignEngine.PictureFraming.PluginManager.LoadTemplate(assetRec.GetFullFilePath());
                  List<TemplatePluginBase> templates = new List<TemplatePluginBase>()
                  {
                    templatePluginBase
                  };
                  Image[] images = ProjectRender.RenderTemplatePlugins(templates);
                  Image[] smallImages = ProjectRender.RenderTemplatePluginsSmall(templates);
                  DesignerGlobals.TemplateBitmaps.Add(templates[0].ID, images[0]);
                  DesignerGlobals.TemplateBitmapsSmall.Add(templates[0].ID, smallImages[0]);
                  // Only plugin templates are counted, so ornament templates alone do not
                  // reinitialise the plugins.
                  ++templatesAdded;
                }
              }
              this.assets.Add(assetRec);
              this.renderList.Add(assetRec);
            }
          }
          catch (Exception ex)
          {
            Console.WriteLine(ex.Message);
          }
          // Advances for every new file attempted, including those that failed.
          this.IncrementProgressBar();
        }
      }
      // Reinitialises the plugins once after the loop rather than once for each template.
      if (templatesAdded > 0)
        Torriro.Common.Project.DesignEngine.PictureFraming.PluginManager.GetPluginsHelper().InitPlugins();
      // For each appended record, the stored record with the same ID may point at another path
      // (compared case-insensitively). If it does, that stored file is rebuilt through the
      // factory, and when the rebuild yields a new ID, the old record is deleted, the replacement
      // is saved, and the first list entry holding the old ID takes the new one.
      for (int index = firstNewIndex; index < this.assets.Count; ++index)
      {
        AssetRec existing = Torriro.Common.Business.AssetRec.LoadAsset(this.assets[index].ID.Value);
        if (existing != null && string.Compare(existing.FilePath, this.assets[index].FilePath, true) != 0)
        {
          // The replacement is built against the stored record's own repository, not the root
          // passed in.
          RepositoryRec rec = RepositoryRec.Load(existing.RepositoryID);
          AssetRec replacement = AssetFactory.CreateAssetFromFile(existing.GetFullFilePath(), rec);
          if (replacement != null)
          {
            if (existing.ID != replacement.ID)
            {
              existing.Delete();
              replacement.SaveAsset();
              AssetRec match = this.assets.Find((Predicate<AssetRec>) (a => a.ID == existing.ID));
              if (match != null)
                match.ID = replacement.ID;
              this.AddToRenderList(replacement);
            }
          }
        }
      }
      // Copy counts are rebuilt from scratch on every call, keyed by asset ID.
      this.duplicateAssets.Clear();
      for (int index = 0; index < this.assets.Count; ++index)
      {
        AssetRec existing = Torriro.Common.Business.AssetRec.LoadAsset(this.assets[index].ID.Value);
        if (existing != null && string.Compare(existing.FilePath, this.assets[index].FilePath, true) != 0)
        {
          // If the listed entry was updated after the stored record was inserted, the entry itself
          // counts as the copy. Otherwise, including when either date is null, the listed entry at
          // the stored path is marked instead.
          if (this.assets[index].UpdateDT > existing.InsertDT)
          {
            Guid key = this.assets[index].ID.Value;
            if (this.duplicateAssets.ContainsKey(key))
              ++this.duplicateAssets[key];
            else
              this.duplicateAssets.Add(key, 1);
            // CopyCount is the running count for that ID, so two copies sharing an ID get 1 and
            // then 2.
            this.assets[index].CopyCount = this.duplicateAssets[key];
            // Flags the entry for re-rendering and queues it again.
            this.assets[index].RenderCorrect = false;
            this.AddToRenderList(this.assets[index]);
          }
          else
          {
            // This match is case-sensitive, so when no entry has exactly the stored path, nothing
            // is marked.
            AssetRec duplicate = this.assets.Find((Predicate<AssetRec>) (a => a.FilePath == existing.FilePath));
            if (duplicate != null)
            {
              Guid key = duplicate.ID.Value;
              if (this.duplicateAssets.ContainsKey(key))
                ++this.duplicateAssets[key];
              else
                this.duplicateAssets.Add(key, 1);
              duplicate.CopyCount = this.duplicateAssets[key];
              duplicate.RenderCorrect = false;
              this.AddToRenderList(duplicate);
            }
          }
        }
      }
      this.FinishProgressBar();
    }

    /// <summary>
    /// Rebuilds assets and the header for the selected tree node, then restarts the image loader.
    /// Child nodes carry a RepositoryRec in Tag, while top-level nodes list their repository
    /// folders instead.
    /// </summary>
    private void LoadSelectedDirectoryAssets()
    {
      // Placeholder nodes and an empty selection are ignored.
      if (this.tvDirectory.SelectedNode == null || this.tvDirectory.SelectedNode.Text == BrowseUtil.DummyNodeText)
        return;
      // BackgroundWorker clears IsBusy only after completion is posted to the UI thread, so
      // DoEvents must run here or the loop would never end.
      if (this.workerImageLoader.IsBusy)
      {
        this.workerImageLoader.CancelAsync();
        while (this.workerImageLoader.IsBusy)
          Application.DoEvents();
      }
      this.ClearAssets();
      if (this.tvDirectory.SelectedNode.Parent != null)
      {
        this.currentRoot = this.tvDirectory.SelectedNode.Tag as RepositoryRec;
        // A node without a RepositoryRec returns with the list already cleared and the loader not
        // restarted.
        if (this.currentRoot == null)
          return;
        if (this.currentRoot.Type == RepositoryType.FileSystem.instance)
        {
          this.tabHeader.ViewTab = this.tpHeaderFolder;
          this.ConfigureHeaderFolder(true);
          ((Control) this.lvPreview).SetBounds(this.pnlPackagePreview.Left + 1, this.pnlPackagePreview.Top + 1, this.pnlPackagePreview.Width - 2, this.pnlPackagePreview.Height - 2);
          // Adopts the node's Name as the subfolder only when none is set and the root path does
          // not already end with "\<node text>\".
          if (this.currentSubFolder == string.Empty && !this.currentRoot.DirectoryPath.EndsWith("\\" + this.tvDirectory.SelectedNode.Text + "\\"))
            this.currentSubFolder = this.tvDirectory.SelectedNode.Name;
          this.lblCurrentPath.Text = this.currentSubFolder;
          // Typed modes append records of one asset type to the cleared list. The default loads
          // every record under the path relative to the root, which needs currentSubFolder to
          // start with the root path.
          switch (this.mode)
          {
            case BrowseMode.CutArt:
              this.assets.AddRange((IEnumerable<AssetRec>) AssetList.LoadAssetsByRepositoryPathAndAssetType(this.currentRoot.Id, this.currentSubFolder, (MasterType) CutContent.CutArt.instance));
              break;
            case BrowseMode.Ornament:
              this.assets.AddRange((IEnumerable<AssetRec>) AssetList.LoadAssetsByRepositoryPathAndAssetType(this.currentRoot.Id, this.currentSubFolder, (MasterType) CutContent.Ornament.instance));
              break;
            case BrowseMode.Nest:
              this.assets.AddRange((IEnumerable<AssetRec>) AssetList.LoadAssetsByRepositoryPathAndAssetType(this.currentRoot.Id, this.currentSubFolder, (MasterType) Torriro.Common.Core.Types.Project.NestLayout.instance));
              break;
            default:
              this.assets = AssetList.LoadAssetsByRepositoryAndPath(this.currentRoot.Id, this.currentSubFolder.Substring(this.currentRoot.DirectoryPath.Length));
              break;
          }
          // Drops database records whose extension is not in the filter before the disk check
          // runs.
          for (int index = this.assets.Count - 1; index >= 0; --index)
          {
            if (!this.filter.ContainsKey(Path.GetExtension(this.assets[index].FilePath).ToLower()))
              this.assets.RemoveAt(index);
          }
          this.LoadCurrentFolderDirectoryAssets();
          // Checks only the top folder and removes records whose files no longer exist.
          this.UpdateAssetListFromFolder(this.currentRoot, SearchOption.TopDirectoryOnly, true, true);
        }
        else if (this.currentRoot.Type == RepositoryType.Package.instance)
        {
          this.tabHeader.ViewTab = this.tpHeaderPackage;
          // Package roots must carry a ContentPackage in Tag, because its fields fill the header
          // below.
          ContentPackage contentPackage = this.currentRoot.Tag as ContentPackage;
          string text = this.tvDirectory.SelectedNode.Text;
          // The package root node is recognised by a subfolder equal to the package ID in braces
          // followed by a backslash, or by a lone backslash. It reserves 240 pixels above the list
          // for the package header.
          if (this.currentSubFolder == this.currentRoot.Id.ToString("B") + "\\" || this.currentSubFolder == "\\")
          {
            this.currentSubFolder = string.Empty;
            int packageHeaderHeight = 240;
            ((Control) this.lvPreview).SetBounds(this.pnlPackagePreview.Left + 1, this.pnlPackagePreview.Top + packageHeaderHeight + 1, this.pnlPackagePreview.Width - 2, this.pnlPackagePreview.Height - packageHeaderHeight - 2);
            this.LoadCurrentFolderDirectoryAssets();
          }
          else
          {
            ((Control) this.lvPreview).SetBounds(this.pnlPackagePreview.Left + 1, this.pnlPackagePreview.Top + 1, this.pnlPackagePreview.Width - 2, this.pnlPackagePreview.Height - 2);
            string localeString = Localization.GetLocaleString(1898);
            // Under a parent whose text starts with this localized word plus " (", the search
            // keyword is the node Name with its separator fixed and the localized word replaced by
            // "CutArt".
            if (this.tvDirectory.SelectedNode.Parent.Text.StartsWith(localeString + " (") && this.filter.ContainsValue(CutContent.CutArt.guid))
              this.assets = AssetList.LoadAssetsByRepositoryAndKeyword(this.currentRoot.Id, this.FixCutArtDBStr(this.tvDirectory.SelectedNode.Name).Replace(localeString, "CutArt"));
            else if (text.StartsWith(Localization.GetLocaleString(18744)) && this.filter.ContainsValue(Torriro.Common.Core.Types.Project.Design.guid))
              this.assets = AssetList.LoadAssetsByRepositoryAndAssetType(this.currentRoot.Id, (MasterType) Torriro.Common.Core.Types.Project.Design.instance);
            else if (text.StartsWith(Localization.GetLocaleString(20168)) && this.filter.ContainsValue(CutContent.LetterMat.guid))
              this.assets = AssetList.LoadAssetsByRepositoryAndAssetType(this.currentRoot.Id, (MasterType) CutContent.LetterMat.instance);
            else if (text.StartsWith(Localization.GetLocaleString(17718)) && this.filter.ContainsValue(CutContent.Template.guid))
            {
              // The template node lists both plugin templates and ornament templates.
              this.assets = AssetList.LoadAssetsByRepositoryAndAssetType(this.currentRoot.Id, (MasterType) CutContent.Template.instance);
              this.assets.AddRange((IEnumerable<AssetRec>) AssetList.LoadAssetsByRepositoryAndAssetType(this.currentRoot.Id, (MasterType) CutContent.Ornaments.instance));
            }
            else if (text.StartsWith(Localization.GetLocaleString(20355)) && this.filter.ContainsValue(CutContent.Box.guid) && BrowseUtil.HasBoxLicense)
              this.assets = AssetList.LoadAssetsByRepositoryAndAssetType(this.currentRoot.Id, (MasterType) CutContent.Box.instance);
            else if (text.StartsWith(Localization.GetLocaleString(2264)) && this.filter.ContainsValue(CutContent.Ornament.guid))
              this.assets = AssetList.LoadAssetsByRepositoryAndAssetType(this.currentRoot.Id, (MasterType) CutContent.Ornament.instance);
            // When no branch matched or nothing was found, folder assets are loaded only if the
            // subfolder contains the localized word.
            if (this.assets == null || this.assets.Count <= 0)
            {
              if (this.currentSubFolder.Contains(Localization.GetLocaleString(1898)))
                this.LoadCurrentFolderDirectoryAssets();
            }
          }
          this.lblPackageName.Text = contentPackage.Name;
          this.lblPackageShort.Text = contentPackage.ShortDescription;
          this.lblPackageShort.Left = this.lblPackageName.Right + 4;
          // Uses the first package image's bytes as the hero picture, or the built-in logo when
          // there is none.
          if (contentPackage.PackageImages.Count > 0 && contentPackage.PackageImages[0].Data != null)
            this.pbPackageHero.Image = Image.FromStream((Stream) new MemoryStream(contentPackage.PackageImages[0].Data as byte[]));
          else
            this.pbPackageHero.Image = (Image) Torriro.Designer.Browse.Properties.Resources.wizlogoicon;
          this.lblPackageTitle.Text = contentPackage.Name;
          this.lblPackageTitle2.Text = contentPackage.ShortDescription;
          this.lblPackageVersion.Text = "Version: " + contentPackage.Version;
          if (contentPackage.SavedDate.HasValue)
          {
            Label lblPackageVersion = this.lblPackageVersion;
            // The date is written day first, without leading zeros.
            lblPackageVersion.Text = lblPackageVersion.Text + "    Release Date: " + contentPackage.SavedDate.Value.ToString("d/M/yyyy");
          }
          this.lblPackageDetail.Text = contentPackage.LongDescription;
        }
      }
      else
      {
        ((Control) this.lvPreview).SetBounds(this.pnlPackagePreview.Left + 1, this.pnlPackagePreview.Top + 1, this.pnlPackagePreview.Width - 2, this.pnlPackagePreview.Height - 2);
        // A top-level node shows its repository folders, and the New Folder button stays hidden.
        this.LoadRepoFolders(this.tvDirectory.SelectedNode.Index);
        this.tabHeader.ViewTab = this.tpHeaderFolder;
        this.ConfigureHeaderFolder(false);
        this.lblCurrentPath.Text = this.tvDirectory.SelectedNode.Text.Trim();
      }
      // The mode label appears only for an empty list when the mode is not the enum's zero value.
      this.lblBrowseMode.Visible = this.assets.Count == 0 && this.mode != 0;
      this.lblBrowseModeInfo.Visible = this.assets.Count == 0;
      // Sorts before binding, because the virtual list view reads rows by list position.
      if (this.sortComparer != null)
        this.assets.Sort((IComparer<AssetRec>) this.sortComparer);
      this.DisplaySortType();
      this.LoadAssetPanel();
      this.HighlightTargetFile();
      // RunWorkerAsync throws while the worker is busy, so any run still in progress is stopped
      // first.
      if (this.workerImageLoader.IsBusy)
      {
        this.workerImageLoader.CancelAsync();
        while (this.workerImageLoader.IsBusy)
          Application.DoEvents();
      }
      this.workerImageLoader.RunWorkerAsync();
    }

    /// <summary>
    /// Turns "&lt;word&gt;\" into "&lt;word&gt;/" for the localized word, so "&lt;word&gt;\Animals"
    /// becomes "&lt;word&gt;/Animals". Null or empty names come back unchanged.
    /// </summary>
    private string FixCutArtDBStr(string name)
    {
      if (string.IsNullOrEmpty(name))
        return name;
      string localeString = Localization.GetLocaleString(1898);
      return name.Replace(localeString + "\\", localeString + "/");
    }

    private void ConfigureHeaderFolder(bool showNewFolderButton)
    {
      this.btnNewFolder.Visible = showNewFolderButton;
    }

    /// <summary>
    /// Compares each item's UpdateDT, falling back to InsertDT and then to DateTime.MinValue. The
    /// result is negative when the asset is older, and two undated items compare equal.
    /// </summary>
    private int CompareItemDates(AssetRec asset, ImageRec image)
    {
      DateTime dateTime1 = asset.UpdateDT.HasValue ? asset.UpdateDT.Value : (asset.InsertDT.HasValue ? asset.InsertDT.Value : DateTime.MinValue);
      DateTime dateTime2 = image.UpdateDT.HasValue ? image.UpdateDT.Value : (image.InsertDT.HasValue ? image.InsertDT.Value : DateTime.MinValue);
      return DateTime.Compare(dateTime1, dateTime2);
    }

    /// <summary>
    /// Replaces the list with the keyword search results, keeping only filtered extensions, then
    /// restarts the loader. The worker is stopped first so the list is not swapped under a running
    /// pass.
    /// </summary>
    private void LoadSearchedFiles(string filename)
    {
      if (this.workerImageLoader.IsBusy)
      {
        this.workerImageLoader.CancelAsync();
        while (this.workerImageLoader.IsBusy)
          Application.DoEvents();
      }
      this.assets = AssetList.LoadAssetsByKeyWord(filename);
      for (int index = this.assets.Count - 1; index >= 0; --index)
      {
        if (!this.filter.ContainsKey(Path.GetExtension(this.assets[index].FilePath).ToLower()))
          this.assets.RemoveAt(index);
      }
      if (this.workerImageLoader.IsBusy)
      {
        this.workerImageLoader.CancelAsync();
        while (this.workerImageLoader.IsBusy)
          Application.DoEvents();
      }
      this.workerImageLoader.RunWorkerAsync();
    }

    /// <summary>
    /// A null list sets the virtual size to 0 and leaves the count label unchanged. View modes
    /// other than Icons and Details only set the size.
    /// </summary>
    private void LoadAssetPanel()
    {
      if (this.assets == null)
      {
        ((ListView) this.lvPreview).VirtualListSize = 0;
      }
      else
      {
        ((ListView) this.lvPreview).VirtualListSize = this.assets.Count;
        this.lblAssetCount.Text = this.assets.Count.ToString();
        if (this.viewMode == BrowseViewMode.Icons)
          this.LoadAssetPanel_ImageList();
        else if (this.viewMode == BrowseViewMode.Details)
          this.LoadAssetPanel_DetailsList();
      }
    }

    /// <summary>
    /// Switches to large icons on 150-pixel tiles, emptying the large thumbnail list and pointing
    /// both image lists at it.
    /// </summary>
    private void LoadAssetPanel_ImageList()
    {
      this.imageListPreview.Images.Clear();
      ((ListView) this.lvPreview).View = View.LargeIcon;
      ((ListView) this.lvPreview).TileSize = new Size(150, 150);
      ((ListView) this.lvPreview).SmallImageList = this.imageListPreview;
      ((ListView) this.lvPreview).LargeImageList = this.imageListPreview;
      ((ListView) this.lvPreview).AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
      ((Control) this.lvPreview).Refresh();
    }

    /// <summary>
    /// Switches to details rows with the small thumbnail list, adding the columns if they are
    /// missing.
    /// </summary>
    private void LoadAssetPanel_DetailsList()
    {
      this.imageListPreviewSm.Images.Clear();
      ((ListView) this.lvPreview).View = View.Details;
      ((ListView) this.lvPreview).TileSize = new Size(16, 16);
      ((ListView) this.lvPreview).SmallImageList = this.imageListPreviewSm;
      ((ListView) this.lvPreview).LargeImageList = this.imageListPreviewSm;
      this.SetPreviewColumns();
      ((Control) this.lvPreview).Refresh();
    }

    /// <summary>
    /// Selects and scrolls to targetName, matching either an exact FilePath or one ending in "\"
    /// plus the name. So "a.svg" matches "Sub\a.svg" but not "Suba.svg". Returns false when there
    /// is no target or no match, leaving targetIndex at -1 in that case.
    /// </summary>
    private bool HighlightTargetFile()
    {
      if (string.IsNullOrEmpty(this.targetName))
        return false;
      this.targetIndex = this.assets.FindIndex((Predicate<AssetRec>) (a => a.FilePath == this.targetName || a.FilePath.EndsWith("\\" + this.targetName)));
      if (this.targetIndex == -1)
        return false;
      ((ListView) this.lvPreview).SelectedIndices.Clear();
      ((ListView) this.lvPreview).SelectedIndices.Add(this.targetIndex);
      ((ListView) this.lvPreview).EnsureVisible(this.targetIndex);
      return true;
    }

    private void SetPreviewColumns()
    {
      // Columns are added only once, using the widths held in columnWidths[0] to [3].
      if (((ListView) this.lvPreview).Columns.Count != 0)
        return;
      ((ListView) this.lvPreview).Columns.Add(Localization.GetLocaleString(1172), this.columnWidths[0]);
      ((ListView) this.lvPreview).Columns.Add(Localization.GetLocaleString(17455), this.columnWidths[1]);
      ((ListView) this.lvPreview).Columns.Add(Localization.GetLocaleString(1493), this.columnWidths[2]);
      ((ListView) this.lvPreview).Columns.Add(Localization.GetLocaleString(15091), this.columnWidths[3]);
    }

    /// <summary>
    /// Creates and saves a file-system repository with a fresh ID for the folder. It then re-sorts
    /// roots by DirectoryName with a culture-sensitive, case-sensitive compare, so the tree order
    /// stays alphabetical.
    /// </summary>
    private RepositoryRec AddNewRepository(string folderName)
    {
      RepositoryRec repositoryRec = new RepositoryRec();
      repositoryRec.Id = Guid.NewGuid();
      repositoryRec.Type = RepositoryType.FileSystem.instance;
      repositoryRec.DirectoryPath = folderName;
      repositoryRec.Save();
      this.roots.Add(repositoryRec);
      this.roots.Sort((Comparison<RepositoryRec>) ((rec1, rec2) => string.Compare(rec1.DirectoryName, rec2.DirectoryName)));
      return repositoryRec;
    }
  }
}
