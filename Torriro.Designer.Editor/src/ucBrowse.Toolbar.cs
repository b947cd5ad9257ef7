/*
 * Handles the browse control's toolbar, tree and list-view events: drawing selected tree nodes,
 * moving up, back and forward between folders, deleting locations, creating folders, sorting and
 * filtering the asset list, switching between the repository and computer trees, and opening a
 * package's PDF document. Most actions that change what is shown follow one order: update shared
 * state (the filter dictionary, the sort comparer or the selected tree node), rebuild the assets
 * list or the virtual list view, then cancel and restart the background image loader. The
 * isLoading flag makes sorting and filter changes return early while it is set.
 * selectedFromHistory is true only while a back/forward target is being selected. Handle
 * destruction disposes cached images and removes the temporary image folder.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Windows.Forms;
using Torriro.Common.Business;
using Torriro.Common.Core;
using static Torriro.Common.Core.Types;
using Torriro.Common.Project;
using Torriro.Common.Project.Drawing;
using Torriro.Common.Project.RenderEngine;
using Torriro.Common.Products;
using Torriro.Common.UI;
using Torriro.Designer.Business;
using Torriro.Designer.Browse;
using Resources = Torriro.Designer.Editor.Properties.Resources;
using System.Linq;
using System.Diagnostics;

namespace Torriro.Designer.Editor
{
    public partial class ucBrowse : UserControl
    {
        /// <summary>
        /// When a selected node's tree has lost focus, the node is painted by hand with the focused
        /// highlight colours instead of the default unfocused look; every other state is left to
        /// default drawing.
        /// </summary>
        private void tv_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            // A null node has nothing to draw, so the handler returns without asking for default
            // drawing either.
            if (e.Node == null) return;

            // Draw the background of the node.
            if ((e.State & TreeNodeStates.Selected) == TreeNodeStates.Selected
                    && !e.Node.TreeView.Focused)
            {
                // A node without its own font uses the tree's font, the same choice default
                // drawing makes.
                Font nodeFont = (e.Node.NodeFont ?? e.Node.TreeView.Font);
                e.Graphics.FillRectangle(SystemBrushes.Highlight, e.Bounds);
                TextRenderer.DrawText(e.Graphics, e.Node.Text, nodeFont,
                                        e.Bounds, SystemColors.HighlightText, TextFormatFlags.Default);
            }
            else
                e.DrawDefault = true;
        }

        /// <summary>
        /// Images of assets that are still in SelectedAssets are kept; only the others are
        /// disposed.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            //unload images so the file(s) can be deleted
            foreach (AssetRec asset in assets)
            {
                if (asset.Image != null && !SelectedAssets.Contains(asset))
                {
                    asset.Image.Dispose();
                    // Clearing the reference after Dispose keeps later code from reaching a
                    // disposed image.
                    asset.Image = null;
                }
            }

            // delete temp dir (non-critical err, safe to eat exception)
            try
            {
                // The recursive delete removes the folder together with everything in it, and any
                // failure is ignored.
                if (Directory.Exists(TempImageDir))
                    Directory.Delete(TempImageDir, true);
            }
            catch (Exception exc)
            {
            }

            // The base call comes after the cleanup above.
            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// Deletes the repository location selected in the directory tree after a yes/no
        /// confirmation. The record goes first, and if that fails nothing else is touched; then the
        /// image record of each asset under the location, then the location's asset-file records,
        /// and last the tree node and the roots entry. Nodes whose Tag is not a RepositoryRec are
        /// ignored.
        /// </summary>
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (tvDirectory.SelectedNode == null) return;

            RepositoryRec repRec = tvDirectory.SelectedNode.Tag as RepositoryRec;
            if (repRec == null)
                return;
            if (MessageBox.Show(Localization.GetLocaleString(StringTable.STR_FILE_LOCATION_DELETE_WARNING), Localization.GetLocaleString(StringTable.STR_FILE_LOCATION_DELETE_QUESTION), MessageBoxButtons.YesNo) == DialogResult.No)
                return;

            // The id is read before Delete and is what the asset cleanup below works from.
            Guid id = repRec.Id;
            if (!repRec.Delete())
            {
                MessageBox.Show("Problem removing the Location from the list, Remove aborted.");
                return;
            }

            // delete all the associated asset files
            List<AssetRec> recs = AssetList.LoadAssetFiles(id);
            foreach (AssetRec assetRec in recs)
            {
                // Image records are looked up by the asset's ID; assets that have none are
                // skipped.
                ImageRec imgRec = ImageRec.LoadByEntityID(assetRec.ID.Value);
                if (imgRec != null)
                    imgRec.Delete();
            }
            // The asset-file rows are removed in one call only after every image record has been
            // handled from the list loaded above.
            AssetList.DeleteAssetFiles(id);

            // remove it from the lists in memory
            tvDirectory.SelectedNode.Remove();
            // The record is also dropped from roots so the in-memory list matches the tree after
            // the node is gone.
            roots.Remove(repRec);
        }

        /// <summary>
        /// An asset whose type id is Guid.Empty is handled as a folder: the active tree moves into
        /// the child node with the same name. Any other asset is opened through the edit handler.
        /// </summary>
        private void lvPreview_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ListViewItem item = lvPreview.GetItemAt(e.X, e.Y);
            if (item == null) return;

            if (assets[item.Index].AssetTypeID == Guid.Empty)
            {
                TreeView tv = (tabTreeViews.ViewTab == tpRepositories ? tvDirectory : tvComputer);
                // Children are added under the selected node first, so a node that was never
                // expanded still has children to match against.
                BrowseUtil.AddNodeChildren(tv.SelectedNode, null);
                string dir = Path.GetDirectoryName(assets[item.Index].FilePath);
                // Example: for "C:\Art\Shapes" the directory is "C:\Art", removing it leaves
                // "\Shapes", and trimming plus GetFileName gives "Shapes". With an empty directory
                // the whole path is used.
                string folder = (dir != string.Empty ? assets[item.Index].FilePath.Replace(dir, string.Empty) : assets[item.Index].FilePath);
                folder = Path.GetFileName(folder.TrimStart('\\'));

                foreach (TreeNode node in tv.SelectedNode.Nodes)
                {
                    // The match ignores case and the first matching child wins; if none matches,
                    // the selection stays where it is.
                    if (string.Compare(folder, node.Text, true) == 0)
                    {
                        tv.SelectedNode.Expand();
                        tv.SelectedNode = node;
                        tv.Refresh();
                        // The list selection is cleared because the list now shows the entered
                        // folder's contents.
                        lvPreview.SelectedIndices.Clear();
                        return;
                    }
                }
            }
            else
            {
                editToolStripMenuItem_Click(sender, EventArgs.Empty);
            }

        }

        private void lvPreview_ColumnClick(Object sender, ColumnClickEventArgs e)
        {
            // Columns 0 to 3 map to name, date, type and location; any other column is ignored.
            // Clicking the current column again reverses the direction inside ResortFolderItems.
            switch (e.Column)
            {
                case 0: ResortFolderItems(AssetComparer.SortType.Name); break;
                case 1: ResortFolderItems(AssetComparer.SortType.Date); break;
                case 2: ResortFolderItems(AssetComparer.SortType.Type); break;
                case 3: ResortFolderItems(AssetComparer.SortType.Location); break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Assumes the active tree has a selected node, since its Parent is read without a check.
        /// The folder-header and package-header buttons are always set to the same state.
        /// </summary>
        private void UpdateFolderNavButtonStates()
        {
            TreeView tv = (tabTreeViews.ViewTab == tpRepositories ? tvDirectory : tvComputer);
            btnUpFolder.Enabled = tv.SelectedNode.Parent != null;
            btnUpFolderPackage.Enabled = tv.SelectedNode.Parent != null;

            btnBack.Enabled = BrowseUtil.PreviousAvailable();
            btnBackPacakge.Enabled = BrowseUtil.PreviousAvailable();
            btnForward.Enabled = BrowseUtil.NextAvailable();
            btnForwardPacakge.Enabled = BrowseUtil.NextAvailable();
        }

        private void btnUpFolder_Click(object sender, EventArgs e)
        {
            // The tree is the repository tree when that tab is shown, otherwise the computer tree.
            TreeView tv = (tabTreeViews.ViewTab == tpRepositories ? tvDirectory : tvComputer);

            // A missing selection or a root node leaves nothing to go up to.
            if (tv.SelectedNode == null || tv.SelectedNode.Parent == null) return;

            // Setting SelectedNode raises the tree's AfterSelect, which drives the reload of the
            // list.
            tv.SelectedNode = tv.SelectedNode.Parent;
            tv.Refresh();
            lvPreview.SelectedIndices.Clear();
        }

        private void btnBack_MouseDown(object sender, MouseEventArgs e)
        {
            // The target node comes from BrowseUtil's history; a null node is handled in
            // NavToNodeItem.
            NavToNodeItem(BrowseUtil.PreviousPath());
        }

        private void btnForward_MouseDown(object sender, MouseEventArgs e)
        {
            NavToNodeItem(BrowseUtil.NextPath());
        }

        /// <summary>
        /// A non-null repository id means the node belongs to the repository tree, a null id means
        /// the computer tree. A null node only clears the path label and leaves history untouched.
        /// </summary>
        private void NavToNodeItem((Guid? repId, TreeNode n) item)
        {
            if(item.n == null)
            {
                // couldn't find next, clear current path (but don't update history)
                lblCurrentPath.Text = string.Empty;
                return;
            }

            try
            {
                // The flag is set only while the history node is being selected; the finally
                // resets it even if a selection handler throws, so later selections are not marked
                // as coming from history.
                selectedFromHistory = true;
                if (item.repId != null)
                {
                    // The nav tab button is pressed to match the tree that is about to be shown.
                    btnNav1.TabDown = true;
                    tabTreeViews.ViewTab = tpRepositories;
                    tvDirectory.SelectedNode = item.n;
                }
                else
                {
                    btnNav2.TabDown = true;
                    tabTreeViews.ViewTab = tpComputer;
                    tvComputer.SelectedNode = item.n;
                }
            }
            finally
            {
                selectedFromHistory = false;
            }
        }

        /// <summary>
        /// In the repository tab a folder can only be made under a selected root of the file-system
        /// type; no root or any other type shows a message and stops. The computer tab skips these
        /// checks. After the name prompt, the folder is created on disk, a tree node is added, a
        /// folder asset is inserted, the list is rebuilt and the image loader restarted; any
        /// exception shows the failure message.
        /// </summary>
        private void btnNewFolder_Click(object sender, EventArgs e)
        {
            // confirm allow in repos
            if (tabTreeViews.SelectedTab == tpRepositories)
            {
                if (currentRoot == null)
                {
                    MessageBox.Show(Localization.GetLocaleString(StringTable.STR_ADDFOLDER_NOSELECTION), Localization.GetLocaleString(StringTable.STR_NEWFOLDER));
                    return;
                }
                else if (currentRoot.Type != RepositoryType.FileSystem.instance)
                {
                    MessageBox.Show(Localization.GetLocaleString(StringTable.STR_ADDFOLDER_WEBREPO), Localization.GetLocaleString(StringTable.STR_NEWFOLDER));
                    return;
                }
            }

            string curDir = currentSubFolder;
            // "%1" in the localized format is replaced with the current folder path to give the
            // default name.
            string defaultFolderName = Localization.GetLocaleString(StringTable.STR_NEWFOLDER_NAME_FORMAT)
                .Replace("%1", curDir);
            frmInputBox inputBox = new frmInputBox(Localization.GetLocaleString(StringTable.STR_NEWFOLDER), defaultFolderName, Localization.GetLocaleString(StringTable.STR_DEFAULT_FOLDERNAME), false);

            if (inputBox.ShowDialog() != DialogResult.OK) return;

            try
            {
                // create new folder in current directory
                string newDir = Path.Combine(curDir, inputBox.Input);
                // An existing folder with that name is reported and nothing is created.
                if (Directory.Exists(newDir))
                {
                    MessageBox.Show(Localization.GetLocaleString(StringTable.STR_NEWFOLDER_EXISTS), Localization.GetLocaleString(StringTable.STR_NEWFOLDER));
                    return;
                }

                Directory.CreateDirectory(newDir);

                BrowseUtil.GetNewFolderNode(newDir,
                    tabTreeViews.ViewTab == tpRepositories ? tvDirectory : tvComputer,
                    currentRoot);

                // add to assets, following any folders (and in its own folder as needed)
                int newIndex = 0;
                // The new folder goes before the first entry that is a non-folder asset or a
                // folder whose path sorts after it. Example: folders "C:\A\apple" and "C:\A\cat"
                // followed by files, new "C:\A\bird" gives index 1. If no entry qualifies,
                // newIndex stays 0 and the folder goes first.
                for (int i = 0; i < assets.Count; i++)
                    if (assets[i].AssetTypeID != Guid.Empty
                        || assets[i].FilePath.CompareTo(newDir) > 0)
                    {
                        newIndex = i;
                        break;
                    }
                AddFolderAsset(newDir, newIndex, Resources.folderImage);
                LoadAssetPanel();
                // RunWorkerAsync throws while the worker is busy, so a running load is cancelled
                // and waited out. DoEvents lets this thread process the worker's completion;
                // without it IsBusy would not turn false.
                if (workerImageLoader.IsBusy)
                {
                    workerImageLoader.CancelAsync();
                    while (workerImageLoader.IsBusy)
                        Application.DoEvents();
                }
                workerImageLoader.RunWorkerAsync();
            }
            catch (Exception exc)
            {
                Console.WriteLine(exc.Message);
                MessageBox.Show(Localization.GetLocaleString(StringTable.STR_NEWFOLDER_CREATE_FAILURE), Localization.GetLocaleString(StringTable.STR_NEWFOLDER));
            }
        }

        private void lvPreview_VirtualItemsSelectionRangeChanged(object sender, ListViewVirtualItemsSelectionRangeChangedEventArgs e)
        {
            // Only ranges that become selected are handled; the indices are added one by one and
            // the usual selection handler then runs once.
            if (!e.IsSelected) return;

            for (int i = e.StartIndex; i <= e.EndIndex; i++)
            {
                lvPreview.SelectedIndices.Add(i);
            }
            lvPreview_SelectedIndexChanged(sender, e);
        }

        private void tbSearchBar_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the search box runs the same search as the search button.
            if (e.KeyCode == Keys.Return)
                btnSearch_Click(sender, System.EventArgs.Empty);
        }

        /// <summary>
        /// Rebuilds filter as a map from file extension to asset type guid. With the projects
        /// button checked, the first checked entry of its menu decides the types; with the elements
        /// button checked, its menu decides; with neither, every known extension is used. If a
        /// button is checked but no entry qualifies, the filter stays empty and the button text is
        /// unchanged.
        /// </summary>
        private void UpdateQuickFilter()
        {
            // A new dictionary replaces the previous filter on every call.
            filter = new Dictionary<string, Guid>();
            if (btnFilterProjects.Checked)
            {
                // Entry 0 combines designs, nest layouts and path files, plus box designs when
                // BrowseUtil.HasBoxLicense is true.
                if (IsItemChecked(cmsFilterProjects.Items[0]))
                {
                    foreach (var kv in AssetUtil.AssetFileExtensions.Where(
                        t => t.Value == Torriro.Common.Core.Types.Project.Design.guid
                        || (BrowseUtil.HasBoxLicense && t.Value == Torriro.Common.Core.Types.Project.Box.guid)
                        || t.Value == Torriro.Common.Core.Types.Project.NestLayout.guid
                        || t.Value == Torriro.Common.Core.Types.Project.Path.guid))
                    {
                        filter.Add(kv.Key, kv.Value);
                    }
                    // The button caption names the filter that is active.
                    btnFilterProjects.Text = $"Projects";
                }
                else if (IsItemChecked(cmsFilterProjects.Items[1]))
                {
                    foreach (var kv in AssetUtil.AssetFileExtensions.Where(
                        t => t.Value == Torriro.Common.Core.Types.Project.Design.guid))
                    {
                        filter.Add(kv.Key, kv.Value);
                    }
                    btnFilterProjects.Text = $"Mat Designs";
                }
                else if (IsItemChecked(cmsFilterProjects.Items[2]) && BrowseUtil.HasBoxLicense)
                {
                    foreach (var kv in AssetUtil.AssetFileExtensions.Where(
                        t => t.Value == Torriro.Common.Core.Types.Project.Box.guid))
                    {
                        filter.Add(kv.Key, kv.Value);
                    }
                    btnFilterProjects.Text = $"Box Designs";
                }
                else if (IsItemChecked(cmsFilterProjects.Items[3]))
                {
                    foreach (var kv in AssetUtil.AssetFileExtensions.Where(
                        t => t.Value == Torriro.Common.Core.Types.Project.Path.guid))
                    {
                        filter.Add(kv.Key, kv.Value);
                    }
                    btnFilterProjects.Text = $"Path Files";
                }
                else if (IsItemChecked(cmsFilterProjects.Items[4]))
                {
                    foreach (var kv in AssetUtil.AssetFileExtensions.Where(
                        t => t.Value == Torriro.Common.Core.Types.Project.NestLayout.guid))
                    {
                        filter.Add(kv.Key, kv.Value);
                    }
                    btnFilterProjects.Text = $"Nest Layouts";
                }
            }
            else if (btnFilterElements.Checked)
            {
                // Entry 0 combines cut art, letter mats, both ornament types and templates, plus
                // box templates with a box licence.
                if (IsItemChecked(cmsFilterElements.Items[0]))
                {
                    foreach (var kv in AssetUtil.AssetFileExtensions.Where(
                        t => t.Value == CutContent.CutArt.guid
                        || t.Value == CutContent.LetterMat.guid
                        || t.Value == CutContent.Ornament.guid
                        || t.Value == CutContent.Ornaments.guid
                        || t.Value == CutContent.Template.guid
                        || (BrowseUtil.HasBoxLicense && t.Value == CutContent.Box.guid)))
                    {
                        filter.Add(kv.Key, kv.Value);
                    }
                    btnFilterElements.Text = $"Elements";
                }
                else if (IsItemChecked(cmsFilterElements.Items[1]))
                {
                    foreach (var kv in AssetUtil.AssetFileExtensions.Where(
                        t => t.Value == CutContent.CutArt.guid))
                    {
                        filter.Add(kv.Key, kv.Value);
                    }
                    btnFilterElements.Text = $"CutArt";
                }
                else if (IsItemChecked(cmsFilterElements.Items[2]))
                {
                    foreach (var kv in AssetUtil.AssetFileExtensions.Where(
                        t => t.Value == CutContent.LetterMat.guid))
                    {
                        filter.Add(kv.Key, kv.Value);
                    }
                    btnFilterElements.Text = $"LetterMat";
                }
                else if (IsItemChecked(cmsFilterElements.Items[3]))
                {
                    // Both ornament type guids feed the single ornaments choice.
                    foreach (var kv in AssetUtil.AssetFileExtensions.Where(
                        t => t.Value == CutContent.Ornament.guid
                        || t.Value == CutContent.Ornaments.guid))
                    {
                        filter.Add(kv.Key, kv.Value);
                    }
                    btnFilterElements.Text = $"Ornaments";
                }
                else if (IsItemChecked(cmsFilterElements.Items[4]))
                {
                    foreach (var kv in AssetUtil.AssetFileExtensions.Where(
                        t => t.Value == CutContent.Template.guid))
                    {
                        filter.Add(kv.Key, kv.Value);
                    }
                    btnFilterElements.Text = $"Templates";
                }
                else if (IsItemChecked(cmsFilterElements.Items[5]) && BrowseUtil.HasBoxLicense)
                {
                    foreach (var kv in AssetUtil.AssetFileExtensions.Where(
                        t => t.Value == CutContent.Box.guid))
                    {
                        filter.Add(kv.Key, kv.Value);
                    }
                    btnFilterElements.Text = $"Box Templates";
                }
                else if (IsItemChecked(cmsFilterElements.Items[6]))
                {
                    foreach (var kv in AssetUtil.AssetFileExtensions.Where(
                        t => t.Value == Torriro.Common.Core.Types.Project.NestLayout.guid))
                    {
                        filter.Add(kv.Key, kv.Value);
                    }
                    btnFilterElements.Text = $"Nest Layouts";
                }
            }
            else
            {
                // The dictionary is copied so the removals below do not change
                // AssetUtil.AssetFileExtensions.
                filter = new Dictionary<string, Guid>(AssetUtil.AssetFileExtensions);
                if (!BrowseUtil.HasBoxLicense)
                {
                    // Without a box licence these two extensions are dropped from the unfiltered
                    // view.
                    filter.Remove(".wbx");
                    filter.Remove(".wpb");
                }
            }
        }

        private bool IsItemChecked(ToolStripItem item)
        {
            // Only a ToolStripMenuItem can report a check state; any other item counts as
            // unchecked.
            var t = item as ToolStripMenuItem;
            return t != null && t.Checked;
        }

        private void traceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The destination is set before FinalizeSelected runs. The parent form must be a
            // frmControlPage, since the cast result is used without a null check.
            Destination = BrowseDestination.Trace;
            FinalizeSelected();
            (ParentForm as frmControlPage).SetDialogResult(DialogResult.OK);
        }

        private void btnNav_Click(object sender, EventArgs e)
        {
            // The pressed nav button picks the tree. The current node's AfterSelect handler is run
            // by hand so the list and path follow the tree that is now shown.
            if (btnNav1.TabDown)
            {
                tabTreeViews.ViewTab = tpRepositories;
                tvDirectory_AfterSelect(tvDirectory, new TreeViewEventArgs(tvDirectory.SelectedNode));
                // currentRoot is read after the AfterSelect call above; the package header is
                // shown only for a package root, otherwise the folder header.
                tabHeader.ViewTab = (currentRoot?.Type == RepositoryType.Package.instance) ? tpHeaderPackage : tpHeaderFolder;
            }
            else
            {
                tabTreeViews.ViewTab = tpComputer;
                tvComputer_AfterSelect(tvComputer, new TreeViewEventArgs(tvComputer.SelectedNode));
                tabHeader.ViewTab = tpHeaderFolder;
                // The list is placed inside pnlPackagePreview with a 1-pixel inset on each side:
                // left and top move by 1 while width and height shrink by 2.
                lvPreview.SetBounds(pnlPackagePreview.Left + 1, pnlPackagePreview.Top + 1, pnlPackagePreview.Width - 2, pnlPackagePreview.Height - 2);
            }
            UpdateSelectionPanel();
        }

        private void btnViewPDF_Click(object sender, EventArgs e)
        {
            // currentRoot is used without a null check; a root whose Tag is not a ContentPackage
            // does nothing.
            ContentPackage cp = currentRoot.Tag as ContentPackage;

            if (cp == null)
                return;

            string fileName = cp.GetDocumentName();
            byte[] fileData = cp.GetDocumentFile();

            if (fileData != null)
            {
                try
                {
                    // The base folder is resolved to a full path so the prefix check below
                    // compares absolute paths.
                    string baseDir = Path.GetFullPath(Path.Combine(Path.GetTempPath(), "Torriro"));
                    // The file is written only if its resolved path lies inside the temp "Torriro"
                    // folder. Comparing against the folder plus a trailing separator keeps a
                    // sibling such as "TorriroX" from passing. A name like "..\x.pdf" resolves
                    // outside the folder and is refused with the cannot-view message, as is a
                    // document that is not a .pdf.
                    string filePath = Path.GetFullPath(Path.Combine(baseDir, fileName));
                    if (!filePath.StartsWith(baseDir.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase)
                        || !string.Equals(Path.GetExtension(filePath), ".pdf", StringComparison.OrdinalIgnoreCase))
                    {
                        MessageBox.Show(Localization.GetLocaleString(18890), Localization.GetLocaleString(18888));
                        return;
                    }
                    // The folder, plus any subfolder in the name, is created before writing; an
                    // existing file with the same path is overwritten.
                    Directory.CreateDirectory(Path.GetDirectoryName(filePath));
                    File.WriteAllBytes(filePath, fileData);
                    // Process.Start is given the written file's path.
                    Process.Start(filePath);
                }
                catch
                {
                    MessageBox.Show(Localization.GetLocaleString(18890), Localization.GetLocaleString(18888)); // document can't be view at this time, please try again
                }
            }
            else
                MessageBox.Show(Localization.GetLocaleString(18889), Localization.GetLocaleString(18888)); // no document was found
        }

        private void sortByNameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Choosing the sort key already in use reverses the direction, as with a column click.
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

        /// <summary>
        /// Windows sends WM_DEVICECHANGE when devices arrive or are removed; the computer roots are
        /// reloaded and the message still goes on to the base handler.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // reload computer list contents when devices are added/removed
            if (m.Msg == WM_DEVICECHANGE)
            {
                LoadComputerRoots(false);
            }

            base.WndProc(ref m);
        }

        private void btnSortFolder_MouseDown(object sender, MouseEventArgs e)
        {
            // The current key is passed back, so this toggles the direction when the folder has
            // not changed.
            ResortFolderItems(sortComparer.SortBy);
        }

        /// <summary>
        /// A new key or a different folder starts ascending; the same key in the same folder
        /// toggles direction. Example: Name ascending in folder X, Name again gives descending,
        /// then Date gives Date ascending. The choice is saved to the defaults each time, and
        /// nothing happens while loading. The finally restores the cursor even if sorting fails.
        /// </summary>
        private void ResortFolderItems(AssetComparer.SortType newSortBy)
        {
            if (isLoading)
                return;

            this.Cursor = Cursors.WaitCursor;
            try
            {
                // Change sort order direction.
                if (sortComparer.SortBy != newSortBy
                    || sortFolder != currentSubFolder)
                {
                    sortComparer.Ascending = true;
                    sortFolder = currentSubFolder;
                }
                else
                {
                    sortComparer.Ascending = sortComparer.Ascending ? false : true;
                }

                sortComparer.SortBy = newSortBy;

                // store defaults each change
                DesignerGlobals.Defaults.BrowseSortBy = (int)sortComparer.SortBy;
                DesignerGlobals.Defaults.BrowseSortAscending = sortComparer.Ascending;

                // Cancellation is asked for before sorting; the wait further down makes sure the
                // worker has stopped before it is restarted.
                if (workerImageLoader.IsBusy)
                    workerImageLoader.CancelAsync();

                assets.Sort(sortComparer);
                LoadAssetPanel();
                if (workerImageLoader.IsBusy)
                {
                    workerImageLoader.CancelAsync();
                    while (workerImageLoader.IsBusy)
                        Application.DoEvents();
                }
                workerImageLoader.RunWorkerAsync();

                // The glyph shows the opposite of the current order, the direction the next click
                // switches to.
                btnSortFolder.BtnGlyph = sortComparer.Ascending ? Resources.sort_descending : Resources.sort_ascending;
                // Only three menu items exist, so sorting by location leaves all of them
                // unchecked.
                sortByNameToolStripMenuItem.Checked = newSortBy == AssetComparer.SortType.Name;
                sortByTypeToolStripMenuItem.Checked = newSortBy == AssetComparer.SortType.Type;
                sortByDateToolStripMenuItem.Checked = newSortBy == AssetComparer.SortType.Date;
                DisplaySortType();
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void DisplaySortType()
        {
            // The text is the localized prefix, then the key and direction. Location has no case,
            // so only the prefix is shown for it. Both header labels get the same text.
            string msg = Localization.GetLocaleString(18308) + ": ";
            string direction = sortComparer.Ascending ? Localization.GetLocaleString(17479) 
                : Localization.GetLocaleString(17480);
            switch (sortComparer.SortBy)
            {
                case AssetComparer.SortType.Name:
                    msg += Localization.GetLocaleString(18002) + " - " + direction;
                    break;
                case AssetComparer.SortType.Type:
                    msg += Localization.GetLocaleString(1493) + " - " + direction;
                    break;
                case AssetComparer.SortType.Date:
                    msg += Localization.GetLocaleString(15498) + " - " + direction;
                    break;
            }
            lblSortType.Text = msg;
            lblSortTypePackage.Text = msg;
        }

        /// <summary>
        /// A fixed-size label counts as truncated when its preferred area exceeds its actual area,
        /// an auto-size label when its preferred width exceeds its width. Example: preferred 120x15
        /// against 100x30 gives 1800 against 3000, so it counts as not truncated even though it is
        /// wider.
        /// </summary>
        private static bool IsShowingEllipsis(Label label)
        {
            bool ellipsised = false;
            if (!label.AutoSize)
            {
                ellipsised = ((label.PreferredWidth * label.PreferredHeight) > (label.Width * label.Height));
            }
            else
            {
                ellipsised = (label.PreferredWidth > label.Width);
            }

            return ellipsised;


        }

        /// <summary>
        /// Makes each filter menu act as a radio group. Unchecking does nothing; checking an item
        /// clears the first other checked sibling with isLoading raised, so that sibling's own
        /// CheckedChanged returns early instead of refreshing twice. The filter is then reapplied
        /// once.
        /// </summary>
        private void filterMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            if (isLoading)
                return;

            var filterMenuItem = sender as ToolStripMenuItem;
            if (!filterMenuItem.Checked)
                return;

            foreach (ToolStripMenuItem item in filterMenuItem.GetCurrentParent().Items)
            {
                if (item != filterMenuItem && item.Checked == true)
                {
                    isLoading = true;
                    item.Checked = false;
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
        /// The order matters: the filter is rebuilt first, the virtual list and its images are
        /// emptied, the selected folder is reloaded with the new filter, and the selection is
        /// cleared last.
        /// </summary>
        private void SetFilterState()
        {
            UpdateQuickFilter();

            lvPreview.VirtualListSize = 0;
            imageListPreview.Images.Clear();

            LoadSelectedDirectoryAssets();

            ClearSelection();
        }

        private void viewMode_Click(object sender, System.EventArgs e)
        {
            // The view mode is saved to the settings right away. In search mode the search results
            // are reloaded, otherwise the selected folder's assets.
            viewMode = btnModeDetail.TabDown ? BrowseViewMode.Details : BrowseViewMode.Thumbnails;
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

        private void lvPreview_ColumnWidthChanged(object sender, System.Windows.Forms.ColumnWidthChangedEventArgs e)
        {
            // The width is stored under the column's index in columnWidths.
            columnWidths[e.ColumnIndex] = lvPreview.Columns[e.ColumnIndex].Width;
        }

        private void ucBrowse_Resize(object sender, EventArgs e)
        {
            // The mode label and its info label are centred as one block with an 8-pixel gap.
            // Example: panel height 200 and label heights 20 and 30 give a block of 58, so the top
            // label sits at 71 and the info label at 99.
            lblBrowseMode.Top = (pnlPreviewContainer.Height - (lblBrowseMode.Height + lblBrowseModeInfo.Height + 8)) / 2;
            lblBrowseModeInfo.Top = lblBrowseMode.Top + lblBrowseMode.Height + 8;
        }
    }
}
