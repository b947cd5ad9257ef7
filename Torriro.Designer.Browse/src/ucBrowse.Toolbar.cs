/*
 * Toolbar, menu and list handlers for the asset browser: quick filters, sorting, view mode,
 * progress display, refresh, CSV export, bulk image rendering, PDF viewing and adding computer
 * folders as shortcuts. Filter and sort choices flow into shared fields (filter, sortComparer,
 * sortFolder, assets), and the list is then rebuilt by LoadSelectedDirectoryAssets or
 * LoadAssetPanel. The isLoading flag suppresses reentrant handlers while menu state is changed in
 * code. Restarting thumbnail loading needs workerImageLoader to be idle first, so several handlers
 * cancel it and pump messages until it stops.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;

using Torriro.Designer.Business;

using Torriro.Common.Controls;
using Torriro.Common.UI;
using Torriro.Common.Core;
using Torriro.Common.Business;
using Torriro.Common.Project.DesignEngine.ViewEngine;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Common.Project.RenderEngine;
using Torriro.Common.Project.DesignEngine;

using Torriro.CutEngine.Plugins;
using Torriro.CutEngine.UI;
using Torriro.CutEngine.Business;

namespace Torriro.Designer.Browse
{
    public partial class ucBrowse : UserControl
    {
        #region Support Methods
        /// <summary>
        /// Rebuilds the extension-to-type map used to filter the list, from scratch on every call.
        /// The Projects button wins over Elements, and only the first checked menu item in the
        /// active button's menu applies. If the checked item needs a box license that is absent, or
        /// nothing matches, the map stays empty and the button text is left unchanged. Add cannot
        /// hit a duplicate key because each entry comes from the single AssetFileExtensions
        /// dictionary.
        /// </summary>
        private void UpdateQuickFilter()
        {
            filter = new Dictionary<string, Guid>();
            if (btnFilterProjects.Checked)
            {
                if (IsItemChecked(cmsFilterProjects.Items[0]))
                {
                    // && binds tighter than ||, so only the Box type depends on the license;
                    // Design, NestLayout and Path always pass.
                    foreach (KeyValuePair<string, Guid> f in from t in AssetUtil.AssetFileExtensions where t.Value == Types.Project.Design.guid || t.Value == Types.Project.Box.guid && BrowseUtil.HasBoxLicense || t.Value == Types.Project.NestLayout.guid || t.Value == Types.Project.Path.guid select t)
                    {
                        filter.Add(f.Key, f.Value);
                    }
                    btnFilterProjects.Text = "Projects";
                }
                else if (IsItemChecked(cmsFilterProjects.Items[1]))
                {
                    foreach (KeyValuePair<string, Guid> f in from t in AssetUtil.AssetFileExtensions where t.Value == Types.Project.Design.guid select t)
                    {
                        filter.Add(f.Key, f.Value);
                    }
                    btnFilterProjects.Text = "Mat Designs";
                }
                else if (IsItemChecked(cmsFilterProjects.Items[2]) && BrowseUtil.HasBoxLicense)
                {
                    foreach (KeyValuePair<string, Guid> f in from t in AssetUtil.AssetFileExtensions where t.Value == Types.Project.Box.guid select t)
                    {
                        filter.Add(f.Key, f.Value);
                    }
                    btnFilterProjects.Text = "Box Designs";
                }
                else if (IsItemChecked(cmsFilterProjects.Items[3]))
                {
                    foreach (KeyValuePair<string, Guid> f in from t in AssetUtil.AssetFileExtensions where t.Value == Types.Project.Path.guid select t)
                    {
                        filter.Add(f.Key, f.Value);
                    }
                    btnFilterProjects.Text = "Path Files";
                }
                else if (IsItemChecked(cmsFilterProjects.Items[4]))
                {
                    foreach (KeyValuePair<string, Guid> f in from t in AssetUtil.AssetFileExtensions where t.Value == Types.Project.NestLayout.guid select t)
                    {
                        filter.Add(f.Key, f.Value);
                    }
                    btnFilterProjects.Text = "Nest Layouts";
                }
            }
            else if (btnFilterElements.Checked)
            {
                if (IsItemChecked(cmsFilterElements.Items[0]))
                {
                    foreach (KeyValuePair<string, Guid> f in from t in AssetUtil.AssetFileExtensions where t.Value == Types.CutContent.CutArt.guid || t.Value == Types.CutContent.LetterMat.guid || t.Value == Types.CutContent.Ornament.guid || t.Value == Types.CutContent.Ornaments.guid || t.Value == Types.CutContent.Template.guid || (t.Value == Types.CutContent.Box.guid && BrowseUtil.HasBoxLicense) select t)
                    {
                        filter.Add(f.Key, f.Value);
                    }
                    btnFilterElements.Text = "Elements";
                }
                else if (IsItemChecked(cmsFilterElements.Items[1]))
                {
                    foreach (KeyValuePair<string, Guid> f in from t in AssetUtil.AssetFileExtensions where t.Value == Types.CutContent.CutArt.guid select t)
                    {
                        filter.Add(f.Key, f.Value);
                    }
                    btnFilterElements.Text = "CutArt";
                }
                else if (IsItemChecked(cmsFilterElements.Items[2]))
                {
                    foreach (KeyValuePair<string, Guid> f in from t in AssetUtil.AssetFileExtensions where t.Value == Types.CutContent.LetterMat.guid select t)
                    {
                        filter.Add(f.Key, f.Value);
                    }
                    btnFilterElements.Text = "LetterMat";
                }
                else if (IsItemChecked(cmsFilterElements.Items[3]))
                {
                    foreach (KeyValuePair<string, Guid> f in from t in AssetUtil.AssetFileExtensions where t.Value == Types.CutContent.Ornament.guid || t.Value == Types.CutContent.Ornaments.guid select t)
                    {
                        filter.Add(f.Key, f.Value);
                    }
                    btnFilterElements.Text = "Ornaments";
                }
                else if (IsItemChecked(cmsFilterElements.Items[4]))
                {
                    foreach (KeyValuePair<string, Guid> f in from t in AssetUtil.AssetFileExtensions where t.Value == Types.CutContent.Template.guid select t)
                    {
                        filter.Add(f.Key, f.Value);
                    }
                    btnFilterElements.Text = "Templates";
                }
                else if (IsItemChecked(cmsFilterElements.Items[5]) && BrowseUtil.HasBoxLicense)
                {
                    foreach (KeyValuePair<string, Guid> f in from t in AssetUtil.AssetFileExtensions where t.Value == Types.CutContent.Box.guid select t)
                    {
                        filter.Add(f.Key, f.Value);
                    }
                    btnFilterElements.Text = "Box Templates";
                }
                else if (IsItemChecked(cmsFilterElements.Items[6]))
                {
                    // The last Elements entry selects the NestLayout type, which is a project type
                    // rather than a cut content type.
                    foreach (KeyValuePair<string, Guid> f in from t in AssetUtil.AssetFileExtensions where t.Value == Types.Project.NestLayout.guid select t)
                    {
                        filter.Add(f.Key, f.Value);
                    }
                    btnFilterElements.Text = "Nest Layouts";
                }
            }
            else // ShowAll
            {
                // The copy lets the Remove calls below leave AssetUtil.AssetFileExtensions
                // untouched.
                filter = new Dictionary<string, Guid>(AssetUtil.AssetFileExtensions);
                if (!BrowseUtil.HasBoxLicense)
                {
                    filter.Remove(".wbx");
                    filter.Remove(".wpb");
                }
            }
        }

        private bool IsItemChecked(ToolStripItem item)
        {
            ToolStripMenuItem mi = item as ToolStripMenuItem;
            // Separators and other non-menu items in the Items collection count as unchecked.
            return mi != null && mi.Checked;
        }
        #endregion

        /// <summary>
        /// Sets the destination, finalizes the selection and closes the hosting dialog with OK; the
        /// cast requires the parent form to be a frmControlPage.
        /// </summary>
        private void traceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Destination = BrowseDestination.Trace;
            FinalizeSelected();
            ((frmControlPage)this.ParentForm).SetDialogResult(DialogResult.OK);
        }
        private void btnNav_Click(object sender, EventArgs e)
        {
            // The AfterSelect handlers are called directly with the tree's current node, so
            // switching tabs reloads the list for that tree without a new selection event.
            if (btnNav1.TabDown)
            {
                // Show Repositories
                tabTreeViews.ViewTab = tpRepositories;
                tvDirectory_AfterSelect(tvDirectory, new TreeViewEventArgs(tvDirectory.SelectedNode));
                // With no current root the ?. yields null, which falls through to the folder
                // header.
                tabHeader.ViewTab = currentRoot?.Type == Torriro.Common.Core.Types.RepositoryType.Package.instance ? tpHeaderPackage : tpHeaderFolder;
            }
            else
            {
                // Show Computer
                tabTreeViews.ViewTab = tpComputer;
                tvComputer_AfterSelect(tvComputer, new TreeViewEventArgs(tvComputer.SelectedNode));
                tabHeader.ViewTab = tpHeaderFolder;
                // Places the list 1 pixel inside pnlPackagePreview on every side.
                lvPreview.SetBounds(pnlPackagePreview.Left + 1, pnlPackagePreview.Top + 1, pnlPackagePreview.Width - 2, pnlPackagePreview.Height - 2);
            }
            UpdateSelectionPanel();
        }

        private void btnViewPDF_Click(object sender, EventArgs e)
        {
            ContentPackage p = currentRoot.Tag as ContentPackage;
            if (p == null)
            {
                return;
            }

            // Writes the package's embedded document to the temp folder and opens it with its
            // associated program. A null byte array gets its own message, separate from write or
            // launch failures.
            string fileName = p.GetDocumentName();
            byte[] f = p.GetDocumentFile();
            if (f != null)
            {
                try
                {
                    // The document name comes from the package, so the combined path is resolved
                    // and must stay under the temp "Torriro" folder; a name with ".." or a rooted
                    // path escapes it and is refused by the IOException below, which lands in the
                    // generic error message.
                    string baseDir = Path.GetFullPath(Path.Combine(Path.GetTempPath(), "Torriro")) + Path.DirectorySeparatorChar;
                    string filePath = Path.GetFullPath(Path.Combine(baseDir, fileName));
                    // The base directory ends with a separator so that a sibling folder whose name
                    // merely starts with "Torriro" does not pass the prefix check.
                    if (!filePath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase))
                    {
                        throw new IOException();
                    }
                    // Only a .pdf target is written and launched, so a package name with another
                    // extension never reaches Process.Start.
                    if (!string.Equals(Path.GetExtension(filePath), ".pdf", StringComparison.OrdinalIgnoreCase))
                    {
                        throw new IOException();
                    }
                    // The document name may contain subfolders, so the target's own directory is
                    // created, not just the base folder.
                    Directory.CreateDirectory(Path.GetDirectoryName(filePath));
                    File.WriteAllBytes(filePath, f);
                    Process.Start(filePath); 
                }
                catch
                {
                    MessageBox.Show(Localization.GetLocaleString(18890), Localization.GetLocaleString(18888));
                }
            }
            else
            {
                MessageBox.Show(Localization.GetLocaleString(18889), Localization.GetLocaleString(18888));
            }

        }

        #region Sorting
        private void sortByNameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ResortFolderItems(AssetComparer.SortType.Name);
        }

        private void sortByTypeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ResortFolderItems(AssetComparer.SortType.Type);
        }

        private void sortByDateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ResortFolderItems(AssetComparer.SortType.Date);
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 0x0219) // WM_DEVICECHANGE
            {
                // Reloads the computer drive roots so added or removed drives show up in the tree.
                LoadComputerRoots(false);
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Passes the current sort type, so ResortFolderItems only flips the direction when the
        /// folder is unchanged.
        /// </summary>
        private void btnSortFolder_MouseDown(object sender, MouseEventArgs e)
        {
            ResortFolderItems(sortComparer.SortBy);
        }

        /// <summary>
        /// Choosing a new sort type, or sorting in a different folder than last time, starts
        /// ascending; repeating the same type in the same folder flips direction. Example: Name
        /// ascending, click Name again gives Name descending, then clicking Date gives Date
        /// ascending. Does nothing while isLoading is set.
        /// </summary>
        private void ResortFolderItems(AssetComparer.SortType newSortBy)
        {
            if (isLoading) { return; }

            Cursor = Cursors.WaitCursor;
            try
            {
                if (sortComparer.SortBy != newSortBy || sortFolder != currentSubFolder)
                {
                    sortComparer.Ascending = true;
                    sortFolder = currentSubFolder;
                }
                else
                {
                    sortComparer.Ascending = sortComparer.Ascending ? false : true;
                }
                sortComparer.SortBy = newSortBy;
                // The choice is written to the designer defaults; saving them is not done here.
                DesignerGlobals.Defaults.BrowseSortBy = (int)sortComparer.SortBy;
                DesignerGlobals.Defaults.BrowseSortAscending = sortComparer.Ascending;

                if (workerImageLoader.IsBusy)
                {
                    // CancelAsync only requests a stop. IsBusy clears once the worker's completion
                    // has run on this thread, so the loop pumps messages with DoEvents; a plain
                    // spin would never see it clear.
                    workerImageLoader.CancelAsync();
                    while (workerImageLoader.IsBusy)
                    {
                        Application.DoEvents();
                    }
                }

                assets.Sort(sortComparer);

                LoadAssetPanel();

                // Waits again in case LoadAssetPanel left the worker running, because
                // RunWorkerAsync throws while the worker is busy.
                if (workerImageLoader.IsBusy)
                {
                    workerImageLoader.CancelAsync();
                    while (workerImageLoader.IsBusy)
                    {
                        Application.DoEvents();
                    }
                }

                workerImageLoader.RunWorkerAsync();

                // An ascending sort shows the descending glyph and the other way round, on both
                // the folder and package buttons.
                btnSortFolder.BtnGlyph = sortComparer.Ascending ? Properties.Resources.sort_descending1 : Properties.Resources.sort_ascending1;
                btnSortFolderPackage.BtnGlyph = sortComparer.Ascending ? Properties.Resources.sort_descending1 : Properties.Resources.sort_ascending1;

                sortByNameToolStripMenuItem.Checked = newSortBy == AssetComparer.SortType.Name;
                sortByTypeToolStripMenuItem.Checked = newSortBy == AssetComparer.SortType.Type;
                sortByDateToolStripMenuItem.Checked = newSortBy == AssetComparer.SortType.Date;
                DisplaySortType();
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Builds "prefix: field - direction" from localized strings and shows it in both the
        /// folder and package labels; an unknown SortBy leaves only the prefix.
        /// </summary>
        private void DisplaySortType()
        {
            string s = Localization.GetLocaleString(18308) + ": ";
            string dir = sortComparer.Ascending ? Localization.GetLocaleString(17479) : Localization.GetLocaleString(17480);
            switch (sortComparer.SortBy)
            {
                case AssetComparer.SortType.Name:
                    s += Localization.GetLocaleString(18002) + " - " + dir;
                    break;
                case AssetComparer.SortType.Type:
                    s += Localization.GetLocaleString(1493) + " - " + dir;
                    break;
                case AssetComparer.SortType.Date:
                    s += Localization.GetLocaleString(15498) + " - " + dir;
                    break;
            }
            lblSortType.Text = s;
            lblSortTypePackage.Text = s;
        }

        /// <summary>
        /// Without AutoSize the label may wrap, so preferred and actual areas are compared:
        /// preferred 150x13 = 1950 against 100x13 = 1300 reports truncation. An AutoSize label only
        /// compares widths.
        /// </summary>
        private static bool IsShowingEllipsis(Label label)
        {
            bool result = false;
            if (!label.AutoSize)
                result = ((label.PreferredWidth * label.PreferredHeight) > (label.Width * label.Height));
            else
                result = (label.PreferredWidth > label.Width);
            // Returns true if the text is truncated
            return result;
        }
        #endregion

        #region Filter
        /// <summary>
        /// Makes each filter menu behave like a radio group. Unchecking an item returns early, so
        /// the filter is only rebuilt when an item turns on.
        /// </summary>
        private void filterMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            if (isLoading) { return; }

            ToolStripMenuItem item = sender as ToolStripMenuItem;
            if (!item.Checked)
            {
                return;
            }

            foreach (ToolStripMenuItem i in item.GetCurrentParent().Items)
            {
                if (i != item && i.Checked)
                {
                    // Unchecking the other item raises this handler again; isLoading makes that
                    // nested call return at once. Only the first other checked item is cleared.
                    isLoading = true;
                    i.Checked = false;
                    isLoading = false;
                    break;
                }
            }

            SetFilterState();
        }
        private void btnFilterNone_Click(object sender, EventArgs e)
        {
            SetFilterState();
        }

        /// <summary>
        /// Recomputes the filter, clears the list and its thumbnails, reloads the current directory
        /// with the new filter and drops the selection.
        /// </summary>
        private void SetFilterState()
        {
            UpdateQuickFilter();

            lvPreview.Items.Clear();
            imageListPreview.Images.Clear();

            LoadSelectedDirectoryAssets();
            ClearSelection();
        }
        #endregion

        #region List View
        /// <summary>
        /// Saves the view mode right away. In search mode the current search text is run again
        /// before rebuilding the panel; otherwise the directory is reloaded.
        /// </summary>
        private void viewMode_Click(object sender, EventArgs e)
        {
            viewMode = btnModeDetail.TabDown ? Torriro.Designer.Business.BrowseViewMode.Detail : Torriro.Designer.Business.BrowseViewMode.Image;
            DesignerGlobals.Defaults.BrowseViewMode = viewMode;
            DesignerGlobals.Defaults.SaveDesignerSettings();

            if (searchMode)
            {
                LoadSearchedFiles(tbSearchBar.Text);
                LoadAssetPanel();
            }
            else
            {
                LoadSelectedDirectoryAssets();
            }
        }
        private void lvPreview_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {
            // Remembers the width per column index so columnWidths follows the user's changes.
            columnWidths[e.ColumnIndex] = lvPreview.Columns[e.ColumnIndex].Width;
        }
        #endregion

        private void ucBrowse_Resize(object sender, EventArgs e)
        {
            // Centers the two labels vertically as one block with an 8 pixel gap. Example:
            // container 300, labels 20 and 40 high gives top (300 - 68) / 2 = 116 and info top 116
            // + 20 + 8 = 144.
            lblBrowseMode.Top = (pnlPreviewContainer.Height - (lblBrowseMode.Height + lblBrowseModeInfo.Height + 8)) / 2;
            lblBrowseModeInfo.Top = lblBrowseMode.Top + lblBrowseMode.Height + 8;
        }

        #region ProgressBar
        /// <summary>
        /// The progress methods may be called from any thread; InvokeIfRequired runs their body on
        /// the UI thread. An InvalidOperationException from the controls is swallowed so progress
        /// updates never raise it to the caller.
        /// </summary>
        private void InitProgressBar(int maximum)
        {
            this.InvokeIfRequired(() =>
            {
                try
                {
                    progressBar.Visible = true;
                    progressBar.Maximum = maximum;
                    progressBar.Value = 0;
                    lblProgress.Visible = true;
                    lblProgress.Text = progressBar.Value.ToString() + " / " + progressBar.Maximum.ToString();
                }
                catch (InvalidOperationException) { }
            });
        }
        private void IncrementProgressBar()
        {
            this.InvokeIfRequired(() =>
            {
                try
                {
                    progressBar.Value++;
                    lblProgress.Text = progressBar.Value.ToString() + " / " + progressBar.Maximum.ToString();
                }
                catch (InvalidOperationException) { }
            });
        }
        private void FinishProgressBar()
        {
            this.InvokeIfRequired(() =>
            {
                try
                {
                    // Fills the bar to its maximum before hiding it, so the label's last text
                    // reads "n / n".
                    progressBar.Value = progressBar.Maximum;
                    lblProgress.Text = progressBar.Value.ToString() + " / " + progressBar.Maximum.ToString();
                    progressBar.Visible = false;
                    lblProgress.Visible = false;
                }
                catch (InvalidOperationException) { }
            });
        }
        #endregion

        private void lvPreview_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.A && e.Control)
            {
                lvPreview.SelectAll();
            }
        }

        /// <summary>
        /// F5 refreshes, and the key still goes to the base handler, so it is not consumed here.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.F5)
            {
                RefreshAssets();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Only works in the repositories view with a root, and inside a package only when a
        /// subfolder is open. The keyword is the subfolder with the root path removed, e.g. root
        /// "C:\Lib" and subfolder "C:\Lib\Frames" give "\Frames". Cached PNGs for the matching
        /// assets are deleted before the directory is reloaded.
        /// </summary>
        private void RefreshAssets()
        {
            if (!btnNav1.TabDown || currentRoot == null || (currentRoot.Type == Types.RepositoryType.Package.instance && string.IsNullOrEmpty(currentSubFolder))) { return; }

            foreach (AssetRec item in AssetList.LoadAssetsByRepositoryAndKeyword(currentRoot.Id, currentSubFolder.Replace(currentRoot.DirectoryPath, string.Empty)))
            {
                ImageRec rec = ImageRec.LoadByEntityID(item.ID.Value);
                if (rec != null)
                {
                    // The cached image is named by the image record's Id, not the asset's ID.
                    string fileName = Localization.GetWizPath() + "\\Images\\" + rec.Id.ToString() + ".png";
                    if (File.Exists(fileName))
                    {
                        File.Delete(fileName);
                    }
                }
            }

            LoadSelectedDirectoryAssets();
        }

        /// <summary>
        /// Lets owning code stop the thumbnail worker and wait until it is idle, using the same
        /// message pumping wait as ResortFolderItems; safe to call before the worker exists.
        /// </summary>
        internal void CancelWorkerThreads()
        {
            if (workerImageLoader == null) { return; }

            if (workerImageLoader.IsBusy)
            {
                workerImageLoader.CancelAsync();
                while (workerImageLoader.IsBusy)
                {
                    Application.DoEvents();
                }
            }
        }

        /// <summary>
        /// Writes one CSV line per asset in the current list: file name, asset ID, then two more
        /// values for one asset type and an empty third field otherwise.
        /// </summary>
        private void exportAssetDetailsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "CSV Files (*.csv)|*.csv|All Files (*.*)|*.*";
            dlg.DefaultExt = "csv";
            if (dlg.ShowDialog() != DialogResult.OK) { return; }

            StreamWriter sw = File.CreateText(dlg.FileName);

            foreach (AssetRec item in assets)
            {
                // The type is matched by comparing the GUID's string form with a fixed literal.
                if (item.AssetTypeID.ToString() == "415e3bd4-e547-41c2-9d84-073852742357")
                {
                    // Setting FileName comes before reading TotalCharacters and MinHeight, which
                    // are taken from that file.
                    LetterMatOpening lmo = new LetterMatOpening();
                    lmo.FileName = item.GetFullFilePath();
                    sw.WriteLine(Path.GetFileName(item.FilePath) + "," + item.ID.ToString() + "," + lmo.TotalCharacters.ToString() + "," + lmo.MinHeight.ToString());
                }
                else
                {
                    sw.WriteLine(Path.GetFileName(item.FilePath) + "," + item.ID.ToString() + ",");
                }
            }
            sw.Close();
        }

        /// <summary>
        /// Shared by labels that may truncate; the tooltip shows the full text only while it is cut
        /// off, and null removes it.
        /// </summary>
        private void lblEllipsable_TextChanged(object sender, EventArgs e)
        {
            if (!(sender is Label)) { return; }
            Label lbl = sender as Label;
            toolTip1.SetToolTip(lbl, IsShowingEllipsis(lbl) ? lbl.Text : null);
        }
        /// <summary>
        /// Renders every selected .wzx project to a PNG next to its file, using the options from
        /// the bulk output dialog. With nothing selected, the whole list is selected first.
        /// </summary>
        private void btnRender_Click(object sender, EventArgs e)
        {
            if (SelectedAssets.Count == 0)
            {
                lvPreview.SelectAll();
            }

            frmOutputImageBulk dlg = new frmOutputImageBulk();
            if (dlg.ShowDialog() == DialogResult.Cancel) { return; }

            // One viewer is reused for all assets; only its Design changes per project.
            ProjectViewer view = new ProjectViewer();
            view.Pens = DesignerGlobals.Defaults.Pens;
            view.ShowUncuttableRegion = false;
            view.BackColor = Color.Transparent;
            Image thumbnail;
            Color[] colors = dlg.LayerColors;
            foreach (AssetRec item in SelectedAssets)
            {
                // ToUpper makes the extension check case-insensitive; other asset kinds are
                // skipped without notice.
                if (Path.GetExtension(item.FilePath).ToUpper() != ".WZX") { continue; }

                TProjectRec project = AssetFactory.ResolveProjectFromAsset(item) as TProjectRec;
                if (project == null) { continue; }


                view.Design = project.Design;
                // Only the first four layers are recolored, and only those that are MatLayer,
                // using the first four dialog colors.
                for (int i = 0; i < 4; i++)
                    if (project.Design.GetMatLayer(i) is MatLayer)
                        (project.Design.GetMatLayer(i) as MatLayer).LayerColor = colors[i];

                thumbnail = OutputImageUtil.RenderOutput(view, project.Design, view.Pens, dlg.ConformToAspectRatio, dlg.MaxDimension, view.BackColor, dlg.BevelWidth, dlg.ShadowWidth);

                string fileName = string.Empty;
                try
                {
                    fileName = Path.ChangeExtension(item.GetFullFilePath(), ".png");
                    OutputImageUtil.SaveImage(thumbnail, Path.ChangeExtension(fileName, ".png"), 50);
                }
                catch (Exception ex)
                {
                    // A save failure is reported per file and the loop goes on with the next
                    // asset.
                    MessageBox.Show("Could not save image: \r\n" + fileName + "\r\n" + ex.Message);
                }
            }

            // Opens the folder of the first selected asset in the shell once all renders are done.
            if (SelectedAssets.Count > 0)
                Process.Start(Path.GetDirectoryName(SelectedAssets[0].GetFullFilePath()));
        }

        /// <summary>
        /// Hides every item, then shows exactly one: go-to when the clicked folder is already a
        /// repository, add otherwise. For the repository tree, or a click off any node, the menu
        /// opens with nothing visible.
        /// </summary>
        private void cmsComputerDirOptions_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            foreach (object item in cmsComputerDirOptions.Items)
            {
                (item as ToolStripMenuItem).Visible = false;
            }

            TreeView container = (sender as ContextMenuStrip).SourceControl as TreeView;
            if (container == null) { return; }

            if (container == tvDirectory) { return; }

            TreeNode clickedNode = container.GetNodeAt(container.PointToClient(Cursor.Position));
            if (clickedNode == null) { return; }

            string path = clickedNode.FullPath;
            if (string.IsNullOrEmpty(path)) { return; }
            // A drive node whose text already ends in a backslash makes FullPath hold a doubled
            // separator after the colon; collapsing it and adding a trailing backslash gives the
            // form checked by IsDuplicate.
            if (path.Contains(@":\\"))
            {
                path = path.Replace(@":\\", @":\");
            }
            if (!path.EndsWith(@"\")) { path += @"\"; }


            if (RepositoryList.IsDuplicate(path))
            {
                tsmiGoToShortcut.Visible = true;
            }
            else
            {
                tsmiAddShortcut.Visible = true;
            }
        }
        private void tsmiAddShortcut_Click(object sender, EventArgs e)
        {
            DirectoryInfo dir = null;

            // Get data from shared context menu
            TreeView container = ((sender as ToolStripMenuItem)?.GetCurrentParent() as ContextMenuStrip)?.SourceControl as TreeView;
            if (container == null) { return; }

            if (container == tvDirectory) { return; }

            // The node is found at the menu's own location in client coordinates, since the cursor
            // has moved on to the menu item by the time of the click.
            TreeNode node = container.GetNodeAt(container.PointToClient((sender as ToolStripMenuItem).Owner.Location));
            if (node == null) { return; }

            // The trailing backslash is added but a doubled separator after the drive colon is
            // kept as it is.
            dir = new DirectoryInfo(node.FullPath + @"\");

            AddRoot(dir);
        }
    }
}
