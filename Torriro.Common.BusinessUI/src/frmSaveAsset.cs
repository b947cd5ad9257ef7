/*
 * Shows a modal save dialog where the user picks a file name, an asset type and a target folder,
 * and gives the chosen path back through AssetFileName and AssetTypeID. The constructor works in a
 * fixed order: it sets the default type and extension, fills the repository menu, suggests a
 * folder and name, builds a folder tree that loads on demand for the repository holding that
 * folder, and selects the matching node. The target folder lives only in lblSavePath's text. The
 * tree, the repository menu, the constructor and the standard file dialog all overwrite that
 * label, and the isLoading flag stops programmatic tree selection from replacing it. The extension
 * field follows the chosen type and decides the width of the extension button and the name box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Torriro.Common.Business;
using Torriro.Common.Controls;
using Torriro.Common.Core;
using static Torriro.Common.Core.Types;
using Torriro.Common.Products;
using Torriro.Common.UI;

namespace Torriro.Common.BusinessUI
{
    /// <summary>
    /// The caller builds the form, shows it modally and reads AssetFileName and AssetTypeID when
    /// the result is OK. Nothing in this class writes the asset file itself; it only makes sure the
    /// target folder exists.
    /// </summary>
    public class frmSaveAsset : frmWizBaseForm
    {
#region class members

        /// <summary>
        /// Characters refused while typing in edName. The constructor fills it from the invalid
        /// file-name set, minus the three keys that edName_KeyPress acts on.
        /// </summary>
        private List<char> badChars;
        /// <summary>
        /// All registered repositories, sorted by display name in LoadRepoList. Only file-system
        /// entries from it reach the menu.
        /// </summary>
        private RepositoryList roots;
        /// <summary>
        /// Set only inside SelectFolder. While it is true, tvDirectory_AfterSelect ignores
        /// selection changes.
        /// </summary>
        private bool isLoading = false;
        /// <summary>
        /// The chosen type. It starts as the constructor's default and changes only through the
        /// type menu, and extension is kept in step through SetCurrentExtension each time.
        /// </summary>
        private Guid assetTypeID = Guid.Empty;
        /// <summary>
        /// Extension without the dot, such as "WCX". It stays as it was when a type ID matches no
        /// case in SetCurrentExtension.
        /// </summary>
        private string extension = string.Empty;
        /// <summary>
        /// Text of the placeholder child that gives a folder node an expand glyph before its
        /// subfolders are read. tvDirectory_BeforeExpand compares against it.
        /// </summary>
        private const string dummyNodeName = "...";

#endregion

#region properties

        #region public properties

        /// <summary>
        /// For example, lblSavePath "C:\Work", name "Box 1" and extension "WBX" give "C:\Work\Box
        /// 1.WBX", provided SafeFileName leaves that name as it is.
        /// </summary>
        public string AssetFileName
        {
            // Built from the label text rather than the tree, so whatever last set lblSavePath
            // decides the target folder. Unsafe characters in the typed name are passed through
            // AssetUtil.SafeFileName.
            get { return Path.Combine(lblSavePath.Text, AssetUtil.SafeFileName(edName.Text) + @"." + extension); }
        }

        /// <summary>
        /// Changes only together with extension in AdditionalItem_Click, so it matches the
        /// extension used in AssetFileName.
        /// </summary>
        public Guid AssetTypeID
        {
            get { return assetTypeID; }
        }

        #endregion

#endregion

#region construction / destruction

        /// <summary>
        /// Uses "new file - " as the prefix of the generated name when fileName is empty.
        /// </summary>
        public frmSaveAsset(string fileName, Guid defaultAssetTypeID, Guid[] additionalTypes)
            : this(fileName, "new file - ", defaultAssetTypeID, additionalTypes)
        {
        }

        /// <summary>
        /// fileName may be empty, a bare name or a full path. A non-empty additionalTypes turns on
        /// the type menu, with the default type listed first.
        /// </summary>
        public frmSaveAsset(string fileName, string newFileTag, Guid defaultAssetTypeID, Guid[] additionalTypes)
        {
            // The default type fixes the extension, title and first menu entry, so an empty ID is
            // refused.
            if (defaultAssetTypeID == Guid.Empty)
                throw new ArgumentException("assetTypeID");

            // Must run first, since every later step writes to controls that it creates.
            InitializeComponent();
            // Replaces the designer's English captions with localized text before any control is
            // shown.
            LoadCaptions();

            // Characters the file system rejects in a name are refused in edName_KeyPress.
            // Backspace, Enter and Escape are control characters in that set but must still reach
            // the handler for editing, saving and cancelling.
            badChars = new List<char>(Path.GetInvalidFileNameChars());
            badChars.Remove('\b');
            badChars.Remove('\r');
            badChars.Remove('\x001B');

            // Assigned before BuildExtentionsPopup, which reads this field for the menu's first
            // item.
            assetTypeID = defaultAssetTypeID;
            // The extension must be known before a default name is generated below.
            SetCurrentExtension(defaultAssetTypeID);
            SetCurrentTitle(defaultAssetTypeID);

            // With no extra types the button only displays the extension. A null PopupMenu also
            // removes the 14-pixel glyph allowance in UpdateExtensionUI.
            if (additionalTypes == null || additionalTypes.Length == 0)
            {
                btnExtension.PopupMenu = null;
                btnExtension.Enabled = false;
            }
            else
                BuildExtentionsPopup(additionalTypes);

            // Fills the repository menu, and may create a root repository when none are
            // registered.
            LoadRepoList();

            //load the suggested file path into the screen UI
            if (string.IsNullOrEmpty(fileName) || Path.GetFileName(fileName) == fileName)
            {
                // A missing or bare name gets a suggested folder: the root repository path plus a
                // subfolder chosen by type. Type IDs with no case stay at the root. A full path
                // skips all of this and is used as given.
                string suggested = RepositoryRec.TorriroRootPath;
                switch (defaultAssetTypeID.ToString())
                {
                    case @"2b306c15-3061-42ed-8d2c-65a6a04a2448": //Torriro Path
                    case @"c5476796-a496-4db6-b5d5-e3726b4b9218": //CutArt
                        suggested = Path.Combine(suggested, @"CutArt");
                        break;
                    case @"415e3bd4-e547-41c2-9d84-073852742357": //LetterMat
                        suggested = Path.Combine(suggested, @"LetterMat");
                        break;
                    case @"86f0037c-5f6c-4865-b7b7-4df362419e2b": //Ornament
                        suggested = Path.Combine(suggested, @"Ornaments");
                        break;
                    case @"ecb7f12e-0f08-4a11-8a92-aaf2d3121336": //Ornament Outline
                        suggested = Path.Combine(suggested, @"Templates");
                        break;
                    case @"209b3ec7-809d-4cce-a9b9-ddb2ba0dee05": //Scaleable Vector Graphic
                    case @"69eda3d7-1aa2-4bbf-8fbf-140d77a5a512": //Design
                        suggested = Path.Combine(suggested, @"Mats");
                        break;
                    case @"73b57357-3053-4a9d-92e4-b796572a86c4": //Box Design
                        suggested = Path.Combine(suggested, @"Boxes");
                        break;
                    case @"b2acf559-513f-45f2-af7d-b0269d882e77": //Layout
                        suggested = Path.Combine(suggested, @"Layouts");
                        break;
                }
                // The generated name is the prefix, a timestamp to the second and the extension.
                // Two dialogs opened within the same second therefore suggest the same name.
                if (string.IsNullOrEmpty(fileName))
                    fileName = Path.Combine(suggested, newFileTag + DateTime.Now.ToString(@"yyyyMMdd-HHmmss") + @"." + extension);
                else
                    fileName = Path.Combine(suggested, fileName);
            }
            // For a bare or missing fileName, this is the suggested folder built above.
            string directory = Path.GetDirectoryName(fileName);
            // May return null when the folder is outside every repository; LoadRepoFolders then
            // shows "(other location)" and SelectFolder does nothing.
            RepositoryRec repo = RepositoryRec.FindRepositoryByPath(directory);
            // Must run before SelectFolder, which searches the nodes this builds, and before
            // UpdateNameUI, because LoadRepoFolders overwrites lblSavePath with the repository
            // folder.
            LoadRepoFolders(repo, directory);
            // Finds and selects the matching node, loading placeholder branches on the way down.
            // isLoading keeps that selection from replacing the label.
            SelectFolder(repo, directory);
            // Fills the name box and puts the exact directory back into lblSavePath after
            // LoadRepoFolders set it to the repository root. Setting edName.Text also fires
            // edName_TextChanged, which enables Save when a name is present.
            UpdateNameUI(fileName);
            // Sizes the extension button now that both the extension and the popup menu are
            // settled.
            UpdateExtensionUI();
        }

        /// <summary>
        /// Sets the caption to the localized save word, a space and a per-type name. An ID with no
        /// case leaves only the save word and the trailing space. The title is not updated when the
        /// type changes later.
        /// </summary>
        private void SetCurrentTitle(Guid typeID)
        {
            string titleEnd = string.Empty;
            switch (typeID.ToString())
            {
                case @"c5476796-a496-4db6-b5d5-e3726b4b9218":   //CutArt
                    titleEnd = Localization.GetLocaleString(1898);
                    break;
                case @"415e3bd4-e547-41c2-9d84-073852742357":   //LetterMat
                    titleEnd = Localization.GetLocaleString(20168);
                    break;
                case @"86f0037c-5f6c-4865-b7b7-4df362419e2b":   //Ornament
                    titleEnd = Localization.GetLocaleString(2271);
                    break;
                case @"ecb7f12e-0f08-4a11-8a92-aaf2d3121336":   //Ornament Outline
                    titleEnd = Localization.GetLocaleString(2272);
                    break;
                case @"69eda3d7-1aa2-4bbf-8fbf-140d77a5a512":   //Design
                    titleEnd = Localization.GetLocaleString(1968);
                    break;
                case @"73b57357-3053-4a9d-92e4-b796572a86c4":   //Box Design
                    titleEnd = Localization.GetLocaleString(17935);
                    break;
                case @"2b306c15-3061-42ed-8d2c-65a6a04a2448":   //Torriro Path
                    titleEnd = Localization.GetLocaleString(543);
                    break;
                case @"209b3ec7-809d-4cce-a9b9-ddb2ba0dee05":   //Scalable Vector Graphic
                    titleEnd = Localization.GetLocaleString(11191);
                    break;
                case @"b2acf559-513f-45f2-af7d-b0269d882e77":   //Layout
                    titleEnd = Localization.GetLocaleString(1396);
                    break;
                default:
                    break;
            }
            this.Text = Localization.GetLocaleString(1609) + @" " + titleEnd;
        }

        /// <summary>
        /// Maps a type ID to its extension without the dot. An ID with no case leaves the previous
        /// extension in place, which during construction is the empty initial value.
        /// </summary>
        private void SetCurrentExtension(Guid typeID)
        {
            switch (typeID.ToString())
            {
                case @"c5476796-a496-4db6-b5d5-e3726b4b9218":   //CutArt
                    extension = @"WCX";
                    break;
                case @"415e3bd4-e547-41c2-9d84-073852742357":   //LetterMat
                    extension = @"LMX";
                    break;
                case @"86f0037c-5f6c-4865-b7b7-4df362419e2b":   //Ornament
                    extension = @"ORN";
                    break;
                case @"ecb7f12e-0f08-4a11-8a92-aaf2d3121336":   //Ornament Outline
                    extension = @"WPO";
                    break;
                case @"69eda3d7-1aa2-4bbf-8fbf-140d77a5a512":   //Design
                    extension = @"WZX";
                    break;
                case @"73b57357-3053-4a9d-92e4-b796572a86c4":   //Box Design
                    extension = @"WBX";
                    break;
                case @"2b306c15-3061-42ed-8d2c-65a6a04a2448":   //Torriro Path
                    extension = @"WPX";
                    break;
                case @"209b3ec7-809d-4cce-a9b9-ddb2ba0dee05":   //SVG
                    extension = @"SVG";
                    break;
                case @"b2acf559-513f-45f2-af7d-b0269d882e77":   //Layout
                    extension = @"WLF";
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Each menu item is tagged with its Guid, which AdditionalItem_Click reads back. A type
        /// listed twice in additionalTypes, or equal to the default, appears twice in the menu.
        /// </summary>
        private void BuildExtentionsPopup(Guid[] additionalTypes)
        {
            if (additionalTypes == null)
                return;

            btnExtension.Enabled = true;
            btnExtension.PopupMenu = menuAdditionalTypes;
            // Replaces the designer's sample items. The default type comes first so the user can
            // switch back to it after picking another.
            menuAdditionalTypes.Items.Clear();

            //first add the default menu item
            ToolStripMenuItem mi = new ToolStripMenuItem(GetItemDisplayString(assetTypeID));
            mi.Tag = assetTypeID;
            mi.Click += AdditionalItem_Click;
            menuAdditionalTypes.Items.Add(mi);

            //now do the other types
            for (int i = 0; i < additionalTypes.Length; i++)
            {
                mi = new ToolStripMenuItem(GetItemDisplayString(additionalTypes[i]));
                mi.Tag = additionalTypes[i];
                mi.Click += AdditionalItem_Click;
                menuAdditionalTypes.Items.Add(mi);
            }
        }

        /// <summary>
        /// Returns fixed English captions, not localized ones. Any ID not listed here shows
        /// "(unknown type)".
        /// </summary>
        private string GetItemDisplayString(Guid typeID)
        {
            switch (typeID.ToString())
            {
                case @"c5476796-a496-4db6-b5d5-e3726b4b9218":   //CutArt
                    return "CutArt File (*.WCX)";
                case @"415e3bd4-e547-41c2-9d84-073852742357":   //LetterMat
                    return "LetterMat File (*.LMX)";
                case @"86f0037c-5f6c-4865-b7b7-4df362419e2b":   //Ornament
                    return "Ornament File (*.ORN)";
                case @"ecb7f12e-0f08-4a11-8a92-aaf2d3121336":   //Ornament Outline
                    return "Ornament Template (*.WPO)";
                case @"69eda3d7-1aa2-4bbf-8fbf-140d77a5a512":   //Design
                    return "Design File (*.WZX)";
                case @"73b57357-3053-4a9d-92e4-b796572a86c4":   //Box Design
                    return "Box Design File (*.WBX)";
                case @"2b306c15-3061-42ed-8d2c-65a6a04a2448":   //Torriro Path
                    return "Torriro Path File (*.WPX)";
                case @"209b3ec7-809d-4cce-a9b9-ddb2ba0dee05":   //SVG
                    return "Scaleable Vector Graphic (*.SVG)";
                default:
                    return "(unknown type)";
            }
        }

        /// <summary>
        /// Switches to the clicked type and resizes the extension button for its new text. The name
        /// and folder stay as they are, and AssetFileName picks up the new extension.
        /// </summary>
        private void AdditionalItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem mi = sender as ToolStripMenuItem;
            if (mi == null)
                return;

            // Tag always holds a Guid, set in BuildExtentionsPopup; the title is left as set for
            // the default type.
            assetTypeID = (Guid)mi.Tag;
            SetCurrentExtension(assetTypeID);
            UpdateExtensionUI();
        }

        /// <summary>
        /// Localized strings are looked up by number. Colons are appended here for the three field
        /// labels but not for the buttons.
        /// </summary>
        private void LoadCaptions()
        {
            lblName.Text = Localization.GetLocaleString(1376) + @":";
            lblPath.Text = Localization.GetLocaleString(543) + @":";
            lblAvailableLocations.Text = Localization.GetLocaleString(17700) + ":";
            btnOtherLocation.Text = Localization.GetLocaleString(17701);
            btnSave.Text = Localization.GetLocaleString(1609);
            btnCancel.Text = Localization.GetLocaleString(Localization.iCancel);
        }

        /// <summary>
        /// Splits a full path between the name box and the folder label. For example,
        /// "C:\A\B\x.WCX" gives "x" and "C:\A\B". The extension is dropped because btnExtension
        /// shows it.
        /// </summary>
        private void UpdateNameUI(string fileName)
        {
            edName.Text = Path.GetFileNameWithoutExtension(fileName);
            lblSavePath.Text = Path.GetDirectoryName(fileName);
        }

        /// <summary>
        /// Called whenever extension or the popup menu changes, so the name box never overlaps the
        /// button.
        /// </summary>
        private void UpdateExtensionUI()
        {
            // Button width is the measured bold extension text plus padding, and 14 more for the
            // dropdown glyph when there is a type menu; the name box then fills the space to its
            // left with an 8-pixel gap.
            btnExtension.Width = GetExtensionLength() + 12 + (btnExtension.PopupMenu != null ? 14 : 0);
            // For example, if the measured text is 40 wide and a menu exists, the button is
            // 40+12+14 = 66. If Width were 454, its left edge is 454-66-24 = 364, and edName
            // starting at 23 becomes 364-23-8 = 333 wide.
            btnExtension.Left = Width - btnExtension.Width - 24;
            edName.Width = btnExtension.Left - edName.Left - 8;
            btnExtension.Text = @"." + extension;
        }

        /// <summary>
        /// Measures the extension without the dot, in the bold form of lblName's font. The padding
        /// added in UpdateExtensionUI covers the dot and the margins.
        /// </summary>
        private int GetExtensionLength()
        {
            // The measuring font is created per call and disposed here, since only its metrics are
            // needed.
            using (Font f = new Font(lblName.Font, FontStyle.Bold))
            {
                Size s = TextRenderer.MeasureText(extension, f);
                return s.Width;
            }
        }

        /// <summary>
        /// Rebuilds roots and the repository menu from scratch. The Clear call also removes the
        /// designer's sample item.
        /// </summary>
        private void LoadRepoList()
        {
            roots = new RepositoryList();
            roots.LoadAllRepositories();
            // With no repositories registered, one is created and the list reloaded, so the menu
            // is not left empty on first run.
            if (roots.Count == 0)
            {
                RepositoryRec.FindOrCreateTorriroRoot();
                roots.LoadAllRepositories();
            }
            // Repositories are ordered by display name, case-sensitive per the current culture.
            roots.Sort(delegate(RepositoryRec rec1, RepositoryRec rec2)
                       {
                           return string.Compare(rec1.DirectoryName, rec2.DirectoryName);
                       });
            mnuRepos.Items.Clear();
            foreach (RepositoryRec rec in roots)
            {
                // Only file-system repositories go into the menu, because the tree reads folders
                // with DirectoryInfo.
                if (rec.Type == RepositoryType.FileSystem.instance)
                {
                    ToolStripMenuItem mi = new ToolStripMenuItem(rec.DirectoryName);
                    mi.Click += menuitemRepo_Click;
                    // The record rides in Tag so that menuitemRepo_Click can load its folders.
                    mi.Tag = rec;
                    mnuRepos.Items.Add(mi);
                }
            }
        }
#endregion

#region event handling

        /// <summary>
        /// Save is allowed only while the name box holds text. This also gates Enter in
        /// edName_KeyPress.
        /// </summary>
        private void edName_TextChanged(object sender, EventArgs e)
        {
            btnSave.Enabled = !string.IsNullOrEmpty(edName.Text);
        }

        /// <summary>
        /// Also called directly from edName_KeyPress and btnChangeLocation_Click, so it does not
        /// depend on sender or e.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Asks before overwriting; Cancel keeps the dialog open so another name can be chosen.
            if (File.Exists(AssetFileName) && MessageBox.Show(Localization.GetLocaleString(54), Localization.GetLocaleString(22170), MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                return;

            // Creates the whole folder chain, so a suggested default such as C:\Torriro\CutArt\
            // need not exist yet.
            if (!Directory.Exists(lblSavePath.Text))
                Directory.CreateDirectory(lblSavePath.Text);

            // OK is set only after the folder has been checked or created. A caller that sees OK
            // therefore has an existing target folder.
            DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Also reached from Escape in the name box.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Opens the standard save dialog, seeded with the current name, a type filter and the
        /// current folder.
        /// </summary>
        private void btnChangeLocation_Click(object sender, EventArgs e)
        {
            // Captured before the dialog so the initial folder reflects the current choice.
            string origFileName = AssetFileName;
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.FileName = edName.Text + "." + extension;
            dlg.DefaultExt = extension;
            // The filter is a localized string chosen by type. An ID with no case leaves it empty.
            string filter = string.Empty;
            switch (assetTypeID.ToString())
            {
                case @"c5476796-a496-4db6-b5d5-e3726b4b9218":   //CutArt
                    filter = Localization.GetLocaleString(22002);
                    break;
                case @"415e3bd4-e547-41c2-9d84-073852742357":   //LetterMat
                    filter = Localization.GetLocaleString(22130);
                    break;
                case @"86f0037c-5f6c-4865-b7b7-4df362419e2b":   //Ornament
                    filter = Localization.GetLocaleString(22173);
                    break;
                case @"ecb7f12e-0f08-4a11-8a92-aaf2d3121336":   //Ornament Outline
                    filter = Localization.GetLocaleString(22233);
                    break;
                case @"2b306c15-3061-42ed-8d2c-65a6a04a2448":   //Torriro Path
                    filter = Localization.GetLocaleString(22236);
                    break;
                case @"209b3ec7-809d-4cce-a9b9-ddb2ba0dee05":   //Scalable Vector Graphic
                    filter = Localization.GetLocaleString(22104);
                    break;
                case @"69eda3d7-1aa2-4bbf-8fbf-140d77a5a512":   //Design
                    filter = Localization.GetLocaleString(22230);
                    break;
                case @"73b57357-3053-4a9d-92e4-b796572a86c4":   //Box Design
                    filter = Localization.GetLocaleString(22231);
                    break;
                case @"b2acf559-513f-45f2-af7d-b0269d882e77":   //Layout
                    filter = Localization.GetLocaleString(22232);
                    break;
                default:
                    break;
            }
            dlg.Filter = filter;
            dlg.InitialDirectory = Path.GetDirectoryName(origFileName);
            // Cancelling the standard dialog leaves the name, folder and tree unchanged.
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // Any extension the user typed in the standard dialog is dropped here, because
                // AssetFileName appends the current type's extension. The tree and repository
                // button are not updated to match the new folder.
                UpdateNameUI(dlg.FileName);
                // A confirmed choice in the standard dialog saves at once through the same
                // overwrite and folder-creation path.
                btnSave_Click(btnSave, e);
            }
        }

        /// <summary>
        /// Rebuilds the tree for the chosen repository from its top level. Menu items without a
        /// RepositoryRec tag are ignored.
        /// </summary>
        private void menuitemRepo_Click(object sender, EventArgs e)
        {
            RepositoryRec repo = ((ToolStripMenuItem)sender).Tag as RepositoryRec;
            if (repo == null)
                return;

            // Switching repository clears the selection, and lblSavePath becomes the repository
            // folder until a folder is picked.
            this.LoadRepoFolders(repo, string.Empty);
        }

        #region folders treeview

#region folder tree control methods

        /// <summary>
        /// Makes the path relative to the repository, then tries each root node in turn.
        /// FindFolderNode descends from the first root whose text starts that relative path. A null
        /// repository does nothing.
        /// </summary>
        private void SelectFolder(RepositoryRec repo, string folder)
        {
            if (repo == null)
                return;

            // Suppresses tvDirectory_AfterSelect while the tree is driven programmatically, so
            // lblSavePath keeps the exact directory computed by the caller.
            isLoading = true;
            // Assumes folder begins with repo.DirectoryPath; Substring throws if folder is
            // shorter. The remainder is upper-cased so node matching ignores case, e.g. repo
            // "C:\Torriro" and folder "C:\Torriro\CutArt\Old" leave "\CUTART\OLD".
            string subDir = folder.Substring(repo.DirectoryPath.Length).ToUpper();
            foreach (TreeNode rootNode in tvDirectory.Nodes)
            {
                if (subDir.StartsWith(rootNode.Text.ToUpper()) && FindFolderNode(rootNode, subDir))
                    break;
            }
            tvDirectory.Focus();
            // Cleared before returning so that later user clicks update lblSavePath again.
            isLoading = false;
        }

        /// <summary>
        /// Compares upper-cased node text with the upper-cased remaining path. An exact match
        /// selects the node. A prefix match loads that node's children if needed and searches them
        /// with the node's name stripped from the path. A null node or empty path returns false.
        /// </summary>
        private bool FindFolderNode(TreeNode node, string folder)
        {
            if (node == null || string.IsNullOrEmpty(folder))
                return false;

            string nodeName = node.Text.ToUpper();
            if (nodeName == folder)
            {
                tvDirectory.SelectedNode = node;
                return true;
            }
            if (!folder.StartsWith(nodeName))
                return false;
            // A single child here is taken to be the "..." placeholder from BuildFolderNodes; it
            // is replaced by the real subfolders before searching them.
            if (node.Nodes.Count == 1)
            {
                //load the child nodes
                node.Nodes.Clear();
                node.Nodes.AddRange(BuildFolderNodes(node.Tag.ToString()).ToArray());
                // Drops this node's name plus one separator, so "CUTART\OLD" becomes "OLD" for
                // matching the children. If folder equals nodeName it was already matched above,
                // so the Substring never runs on a too-short string.
                folder = folder.Substring(nodeName.Length + 1);
                foreach (TreeNode tn in node.Nodes)
                {
                    if (folder.StartsWith(tn.Text.ToUpper()) && FindFolderNode(tn, folder))
                        return true;
                }
            }
            // True whenever the prefix matched, even if no exact child was selected, so
            // SelectFolder stops at the first root whose name is a prefix.
            return true;
        }

        /// <summary>
        /// Replaces the tree with the repository's top-level folders and points the label at the
        /// repository root. With no repository, the tree stays empty, the button shows "(other
        /// location)" and the label shows filePath unchanged.
        /// </summary>
        private void LoadRepoFolders(RepositoryRec repo, string filePath)
        {
            tvDirectory.Nodes.Clear();
            if (repo == null)
            {
                btnRepo.Text = @"(other location)";
                lblSavePath.Text = filePath;
                return;
            }
            // Only the top level is read now. Deeper levels load when a node is expanded or when
            // FindFolderNode walks into it.
            tvDirectory.Nodes.AddRange(BuildFolderNodes(repo.DirectoryPath).ToArray());
            btnRepo.Text = repo.DirectoryName;
            lblSavePath.Text = repo.DirectoryPath;
        }

        /// <summary>
        /// Returns one node per immediate subfolder of path, in enumeration order. Each node is
        /// tagged with its full path and gets one placeholder child if it has subfolders of its
        /// own, so the tree never reads more than two levels at a time.
        /// </summary>
        private List<TreeNode> BuildFolderNodes(string path)
        {
            DirectoryInfo di = new DirectoryInfo(path);
            IEnumerable<DirectoryInfo> dirList = di.EnumerateDirectories();
            List<TreeNode> nodes = new List<TreeNode>();
            foreach (DirectoryInfo dir in dirList)
            {
                TreeNode node = new TreeNode(dir.Name);
                node.Tag = dir.FullName;
                int subDirCount = 0;

                // Folders that cannot be listed (e.g. access denied) count as having no subfolders
                // and get no expand placeholder.
                try { subDirCount = dir.GetDirectories().Count(); }
                catch { }

                if (subDirCount > 0)
                    node.Nodes.Add(dummyNodeName);
                nodes.Add(node);
            }
            return nodes;
        }

        /// <summary>
        /// Replaces the placeholder with real subfolders the first time a node opens. On later
        /// expands the first child is a real folder, so the handler returns at once.
        /// </summary>
        private void tvDirectory_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            if (e.Node == null || e.Node.Nodes.Count == 0)
                return;
            // The placeholder "..." is always the only child added by BuildFolderNodes, so
            // checking the first node tells whether this branch was already expanded.
            TreeNode dummyNode = e.Node.Nodes[0];
            if (dummyNode.Text != dummyNodeName)
                return;

            e.Node.Nodes.AddRange(BuildFolderNodes(e.Node.Tag as string).ToArray());
            // Removed after the real children are added; removing it first would leave the node
            // empty and could cancel the expand.
            dummyNode.Parent.Nodes.Remove(dummyNode);
        }

        /// <summary>
        /// Only selections made by the user reach the label. Selections made in SelectFolder are
        /// filtered out by isLoading.
        /// </summary>
        private void tvDirectory_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (isLoading || tvDirectory.SelectedNode == null)
                return;
            
            // The folder's full path is kept in Tag by BuildFolderNodes.
            lblSavePath.Text = e.Node.Tag as string;
        }

#endregion

        #endregion

        /// <summary>
        /// Enter saves only while Save is enabled. Escape cancels whatever is in the box.
        /// </summary>
        private void edName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r' && btnSave.Enabled)
                btnSave_Click(sender, EventArgs.Empty);
            else if (e.KeyChar == '\x001B')
                btnCancel_Click(sender, EventArgs.Empty);

            // Runs after the Enter/Escape checks, which is why those keys were removed from
            // badChars; other invalid characters are swallowed.
            if (badChars.Contains(e.KeyChar))
                e.Handled = true;
        }

#endregion

#region windows form designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns the two context menus and the tooltip created in
            // InitializeComponent, so disposing it releases them.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSaveAsset));
            this.lblName = new System.Windows.Forms.Label();
            this.btnCancel = new WizButton();
            this.btnSave = new WizButton();
            this.edName = new WizTextBox();
            this.lblSavePath = new System.Windows.Forms.Label();
            this.btnOtherLocation = new WizButton();
            this.lblPath = new System.Windows.Forms.Label();
            this.lblAvailableLocations = new System.Windows.Forms.Label();
            this.tvDirectory = new BufferedTreeView();
            this.btnRepo = new WizButton();
            this.mnuRepos = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuitemRepo = new System.Windows.Forms.ToolStripMenuItem();
            this.btnExtension = new WizButton();
            this.menuAdditionalTypes = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.fileTypes1type1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileTypes2type2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.mnuRepos.SuspendLayout();
            this.menuAdditionalTypes.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSysClose
            // 
            this.btnSysClose.Location = new System.Drawing.Point(393, 6);
            // 
            // btnSysMin
            // 
            this.btnSysMin.Location = new System.Drawing.Point(364, 39);
            // 
            // btnSysMax
            // 
            this.btnSysMax.Location = new System.Drawing.Point(359, 39);
            // 
            // btnSysHelp
            // 
            this.btnSysHelp.Location = new System.Drawing.Point(299, 39);
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.BackColor = System.Drawing.Color.Transparent;
            this.lblName.Location = new System.Drawing.Point(20, 46);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(45, 16);
            this.lblName.TabIndex = 10;
            this.lblName.Text = "Name:";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.BtnGlyph = null;
            this.btnCancel.BtnImage = null;
            this.btnCancel.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCancel.Checked = false;
            this.btnCancel.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCancel.FillColor = System.Drawing.Color.White;
            this.btnCancel.GlyphAlignment = WizGlyphAlignment.Left;
            this.btnCancel.GlyphOffsetX = 0;
            this.btnCancel.GlyphOffsetY = 0;
            this.btnCancel.HoverColor = System.Drawing.Color.Blue;
            this.btnCancel.LabelOffsetX = 0;
            this.btnCancel.LabelOffsetY = 0;
            this.btnCancel.Location = new System.Drawing.Point(232, 388);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NumGlyphs = 1;
            this.btnCancel.PopupControl = null;
            this.btnCancel.PopupMenu = null;
            this.btnCancel.ShowCornerHighlight = false;
            this.btnCancel.SideTabCaption = "";
            this.btnCancel.Size = new System.Drawing.Size(143, 30);
            this.btnCancel.SplitPopupButton = false;
            this.btnCancel.SuppressPopupGlyph = false;
            this.btnCancel.TabDown = false;
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ToggleOffText = "Off";
            this.btnCancel.ToggleOnText = "On";
            this.btnCancel.Type = WizButtonType.Normal;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.BtnGlyph = null;
            this.btnSave.BtnImage = null;
            this.btnSave.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSave.Checked = false;
            this.btnSave.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSave.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSave.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(185)))), ((int)(((byte)(88)))));
            this.btnSave.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.GlyphAlignment = WizGlyphAlignment.Left;
            this.btnSave.GlyphOffsetX = 0;
            this.btnSave.GlyphOffsetY = 0;
            this.btnSave.HoverColor = System.Drawing.Color.Blue;
            this.btnSave.LabelOffsetX = 0;
            this.btnSave.LabelOffsetY = 0;
            this.btnSave.Location = new System.Drawing.Point(79, 388);
            this.btnSave.Name = "btnSave";
            this.btnSave.NumGlyphs = 1;
            this.btnSave.PopupControl = null;
            this.btnSave.PopupMenu = null;
            this.btnSave.ShowCornerHighlight = false;
            this.btnSave.SideTabCaption = "";
            this.btnSave.Size = new System.Drawing.Size(143, 30);
            this.btnSave.SplitPopupButton = false;
            this.btnSave.SuppressPopupGlyph = false;
            this.btnSave.TabDown = false;
            this.btnSave.TabIndex = 7;
            this.btnSave.Text = "Save";
            this.btnSave.ToggleOffText = "Off";
            this.btnSave.ToggleOnText = "On";
            this.btnSave.Type = WizButtonType.Normal;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // edName
            // 
            this.edName.AllowNonIndexedText = false;
            this.edName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.edName.CueText = null;
            this.edName.DataStorage = null;
            this.edName.HighlightColor = System.Drawing.Color.LemonChiffon;
            this.edName.Location = new System.Drawing.Point(23, 64);
            this.edName.Name = "edName";
            this.edName.SelectedIndex = -1;
            this.edName.Size = new System.Drawing.Size(335, 23);
            this.edName.TabIndex = 11;
            this.edName.TextChanged += new System.EventHandler(this.edName_TextChanged);
            this.edName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edName_KeyPress);
            // 
            // lblSavePath
            // 
            this.lblSavePath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSavePath.AutoEllipsis = true;
            this.lblSavePath.BackColor = System.Drawing.Color.Transparent;
            this.lblSavePath.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSavePath.Location = new System.Drawing.Point(20, 117);
            this.lblSavePath.Name = "lblSavePath";
            this.lblSavePath.Size = new System.Drawing.Size(410, 18);
            this.lblSavePath.TabIndex = 12;
            this.lblSavePath.Text = "C:\\Torriro\\CutArt\\Converted\\RealllyLong\\Directory\\Name\\Here";
            // 
            // btnOtherLocation
            // 
            this.btnOtherLocation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOtherLocation.BackColor = System.Drawing.Color.Transparent;
            this.btnOtherLocation.BtnGlyph = null;
            this.btnOtherLocation.BtnImage = null;
            this.btnOtherLocation.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnOtherLocation.Checked = false;
            this.btnOtherLocation.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnOtherLocation.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOtherLocation.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOtherLocation.FillColor = System.Drawing.Color.White;
            this.btnOtherLocation.GlyphAlignment = WizGlyphAlignment.Left;
            this.btnOtherLocation.GlyphOffsetX = 0;
            this.btnOtherLocation.GlyphOffsetY = 0;
            this.btnOtherLocation.HoverColor = System.Drawing.Color.Blue;
            this.btnOtherLocation.LabelOffsetX = 0;
            this.btnOtherLocation.LabelOffsetY = 0;
            this.btnOtherLocation.Location = new System.Drawing.Point(233, 335);
            this.btnOtherLocation.Name = "btnOtherLocation";
            this.btnOtherLocation.NumGlyphs = 1;
            this.btnOtherLocation.PopupControl = null;
            this.btnOtherLocation.PopupMenu = null;
            this.btnOtherLocation.ShowCornerHighlight = false;
            this.btnOtherLocation.SideTabCaption = "";
            this.btnOtherLocation.Size = new System.Drawing.Size(197, 24);
            this.btnOtherLocation.SplitPopupButton = false;
            this.btnOtherLocation.SuppressPopupGlyph = false;
            this.btnOtherLocation.TabDown = false;
            this.btnOtherLocation.TabIndex = 13;
            this.btnOtherLocation.Text = "Choose Other Location";
            this.btnOtherLocation.ToggleOffText = "Off";
            this.btnOtherLocation.ToggleOnText = "On";
            this.btnOtherLocation.Type = WizButtonType.Normal;
            this.btnOtherLocation.Click += new System.EventHandler(this.btnChangeLocation_Click);
            // 
            // lblPath
            // 
            this.lblPath.AutoSize = true;
            this.lblPath.BackColor = System.Drawing.Color.Transparent;
            this.lblPath.Location = new System.Drawing.Point(20, 100);
            this.lblPath.Name = "lblPath";
            this.lblPath.Size = new System.Drawing.Size(37, 16);
            this.lblPath.TabIndex = 14;
            this.lblPath.Text = "Path:";
            // 
            // lblAvailableLocations
            // 
            this.lblAvailableLocations.AutoSize = true;
            this.lblAvailableLocations.BackColor = System.Drawing.Color.Transparent;
            this.lblAvailableLocations.Location = new System.Drawing.Point(20, 143);
            this.lblAvailableLocations.Name = "lblAvailableLocations";
            this.lblAvailableLocations.Size = new System.Drawing.Size(120, 16);
            this.lblAvailableLocations.TabIndex = 25;
            this.lblAvailableLocations.Text = "Available Locations:";
            // 
            // tvDirectory
            // 
            this.tvDirectory.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tvDirectory.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tvDirectory.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.tvDirectory.FullRowSelect = true;
            this.tvDirectory.HideSelection = false;
            this.tvDirectory.ItemHeight = 22;
            this.tvDirectory.Location = new System.Drawing.Point(23, 191);
            this.tvDirectory.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.tvDirectory.Name = "tvDirectory";
            this.tvDirectory.Size = new System.Drawing.Size(406, 139);
            this.tvDirectory.TabIndex = 24;
            this.tvDirectory.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvDirectory_BeforeExpand);
            this.tvDirectory.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvDirectory_AfterSelect);
            // 
            // btnRepo
            // 
            this.btnRepo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRepo.BackColor = System.Drawing.Color.Transparent;
            this.btnRepo.BtnGlyph = null;
            this.btnRepo.BtnImage = null;
            this.btnRepo.CaptionAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRepo.Checked = false;
            this.btnRepo.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnRepo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRepo.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnRepo.FillColor = System.Drawing.Color.White;
            this.btnRepo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRepo.GlyphAlignment = WizGlyphAlignment.Left;
            this.btnRepo.GlyphOffsetX = 0;
            this.btnRepo.GlyphOffsetY = 0;
            this.btnRepo.HoverColor = System.Drawing.Color.Blue;
            this.btnRepo.LabelOffsetX = 0;
            this.btnRepo.LabelOffsetY = 0;
            this.btnRepo.Location = new System.Drawing.Point(23, 162);
            this.btnRepo.Name = "btnRepo";
            this.btnRepo.NumGlyphs = 1;
            this.btnRepo.PopupControl = null;
            this.btnRepo.PopupMenu = this.mnuRepos;
            this.btnRepo.ShowCornerHighlight = false;
            this.btnRepo.SideTabCaption = "";
            this.btnRepo.Size = new System.Drawing.Size(407, 29);
            this.btnRepo.SplitPopupButton = false;
            this.btnRepo.SuppressPopupGlyph = false;
            this.btnRepo.TabDown = false;
            this.btnRepo.TabIndex = 38;
            this.btnRepo.Text = "(choose repository)";
            this.btnRepo.ToggleOffText = "Off";
            this.btnRepo.ToggleOnText = "On";
            this.btnRepo.Type = WizButtonType.Normal;
            // 
            // mnuRepos
            // 
            this.mnuRepos.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuitemRepo});
            this.mnuRepos.Name = "mnuRepos";
            this.mnuRepos.Size = new System.Drawing.Size(130, 26);
            // 
            // menuitemRepo
            // 
            this.menuitemRepo.Name = "menuitemRepo";
            this.menuitemRepo.Size = new System.Drawing.Size(129, 22);
            this.menuitemRepo.Text = "items here";
            this.menuitemRepo.Click += new System.EventHandler(this.menuitemRepo_Click);
            // 
            // btnExtension
            // 
            this.btnExtension.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExtension.BackColor = System.Drawing.Color.Transparent;
            this.btnExtension.BtnGlyph = null;
            this.btnExtension.BtnImage = null;
            this.btnExtension.CaptionAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExtension.Checked = false;
            this.btnExtension.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnExtension.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExtension.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnExtension.Enabled = false;
            this.btnExtension.FillColor = System.Drawing.Color.White;
            this.btnExtension.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExtension.GlyphAlignment = WizGlyphAlignment.Left;
            this.btnExtension.GlyphOffsetX = 0;
            this.btnExtension.GlyphOffsetY = 0;
            this.btnExtension.HoverColor = System.Drawing.Color.Blue;
            this.btnExtension.LabelOffsetX = 0;
            this.btnExtension.LabelOffsetY = 0;
            this.btnExtension.Location = new System.Drawing.Point(360, 64);
            this.btnExtension.Name = "btnExtension";
            this.btnExtension.NumGlyphs = 1;
            this.btnExtension.PopupControl = null;
            this.btnExtension.PopupMenu = null;
            this.btnExtension.ShowCornerHighlight = false;
            this.btnExtension.SideTabCaption = "";
            this.btnExtension.Size = new System.Drawing.Size(87, 23);
            this.btnExtension.SplitPopupButton = false;
            this.btnExtension.SuppressPopupGlyph = false;
            this.btnExtension.TabDown = false;
            this.btnExtension.TabIndex = 39;
            this.btnExtension.Text = ".ORN";
            this.btnExtension.ToggleOffText = "Off";
            this.btnExtension.ToggleOnText = "On";
            this.btnExtension.Type = WizButtonType.DropdownIndicator;
            // 
            // menuAdditionalTypes
            // 
            this.menuAdditionalTypes.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileTypes1type1ToolStripMenuItem,
            this.fileTypes2type2ToolStripMenuItem});
            this.menuAdditionalTypes.Name = "contextMenuStrip1";
            this.menuAdditionalTypes.Size = new System.Drawing.Size(182, 48);
            // 
            // fileTypes1type1ToolStripMenuItem
            // 
            this.fileTypes1type1ToolStripMenuItem.Name = "fileTypes1type1ToolStripMenuItem";
            this.fileTypes1type1ToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.fileTypes1type1ToolStripMenuItem.Text = "File Types 1 (*.type1)";
            // 
            // fileTypes2type2ToolStripMenuItem
            // 
            this.fileTypes2type2ToolStripMenuItem.Name = "fileTypes2type2ToolStripMenuItem";
            this.fileTypes2type2ToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.fileTypes2type2ToolStripMenuItem.Text = "File Types 2 (*.type2)";
            // 
            // frmSaveAsset
            // 
            this.AllowAutoMaximize = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundType = Torriro.Common.UI.IFSBaseFormBackground.Greyed;
            this.ClientSize = new System.Drawing.Size(454, 440);
            this.Controls.Add(this.btnRepo);
            this.Controls.Add(this.lblAvailableLocations);
            this.Controls.Add(this.tvDirectory);
            this.Controls.Add(this.lblPath);
            this.Controls.Add(this.btnOtherLocation);
            this.Controls.Add(this.lblSavePath);
            this.Controls.Add(this.edName);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.btnExtension);
            this.IsShort = true;
            this.Name = "frmSaveAsset";
            this.Padding = new System.Windows.Forms.Padding(2, 33, 2, 2);
            this.Text = "Save";
            this.UseStatus = false;
            this.Controls.SetChildIndex(this.btnExtension, 0);
            this.Controls.SetChildIndex(this.lblName, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.edName, 0);
            this.Controls.SetChildIndex(this.lblSavePath, 0);
            this.Controls.SetChildIndex(this.btnOtherLocation, 0);
            this.Controls.SetChildIndex(this.lblPath, 0);
            this.Controls.SetChildIndex(this.tvDirectory, 0);
            this.Controls.SetChildIndex(this.lblAvailableLocations, 0);
            this.Controls.SetChildIndex(this.btnSysClose, 0);
            this.Controls.SetChildIndex(this.btnSysMin, 0);
            this.Controls.SetChildIndex(this.btnSysMax, 0);
            this.Controls.SetChildIndex(this.btnSysHelp, 0);
            this.Controls.SetChildIndex(this.btnRepo, 0);
            this.mnuRepos.ResumeLayout(false);
            this.menuAdditionalTypes.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Container passed to the context menus and the tooltip, so Dispose releases them
        /// together.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblName;
        private WizButton btnCancel;
        private WizButton btnSave;
        private WizTextBox edName;
        /// <summary>
        /// Holds the target folder as well as showing it. AssetFileName and btnSave_Click both read
        /// its text.
        /// </summary>
        private System.Windows.Forms.Label lblSavePath;
        private WizButton btnOtherLocation;
        private System.Windows.Forms.Label lblPath;
        private System.Windows.Forms.Label lblAvailableLocations;
        /// <summary>
        /// Folder tree whose BeforeExpand and AfterSelect events are wired to the loading and
        /// selection handlers above.
        /// </summary>
        private BufferedTreeView tvDirectory;
        private WizButton btnRepo;
        /// <summary>
        /// Shows the extension with its dot. It starts disabled and becomes enabled only when
        /// BuildExtentionsPopup attaches the type menu.
        /// </summary>
        private WizButton btnExtension;
        private System.Windows.Forms.ContextMenuStrip menuAdditionalTypes;
        /// <summary>
        /// Designer sample entry. BuildExtentionsPopup clears it when extra types are given;
        /// otherwise the menu is never attached.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem fileTypes1type1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fileTypes2type2ToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip mnuRepos;
        /// <summary>
        /// Designer sample entry, removed by the Clear call in LoadRepoList before the real
        /// repositories are added.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem menuitemRepo;
        private System.Windows.Forms.ToolTip toolTip;

#endregion
    }
}
