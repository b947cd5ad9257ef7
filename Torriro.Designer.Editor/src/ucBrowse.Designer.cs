// The designer half of ucBrowse: the controls the browser's code uses,
// laid out as folder trees on the left, the folder or package header and the thumbnails in the
// middle, and the selection with its actions on the right.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Torriro.Common.Business;
using Torriro.Common.Controls;
using Torriro.Designer.Business;

namespace Torriro.Designer.Editor
{
	public partial class ucBrowse
	{
		private const int WM_DEVICECHANGE = 0x0219;

		/// <summary>
		/// Where the picked assets go, set by the action that closed the browser.
		/// </summary>
		public BrowseDestination Destination;

		/// <summary>
		/// The last asset of the selection when the browser closed with a pick; null without one.
		/// </summary>
		public AssetRec SelectedAsset;

		private static bool isClosing;
		private BrowseMode mode;
		private string targetName;
		private int targetIndex = -1;
		private int[] columnWidths = new int[] { 220, 140, 120, 160 };
		private AssetComparer sortComparer;
		private string sortFolder;
		private bool isLoading;
		private bool selectedFromHistory;
		private TreeNode prevNode;
		private Dictionary<Guid, int> duplicateAssets = new Dictionary<Guid, int>();

		private System.ComponentModel.IContainer components;
		private System.ComponentModel.BackgroundWorker workerImageLoader;
		private ToolTip toolTip1;
		private Panel pnlNav;
		private WizButton btnNav1;
		private WizButton btnNav2;
		private TabPage tpComputer;
		private WizButton btnRemove;
		private ToolStripMenuItem deleteToolStripMenuItem;
		private ToolStripMenuItem tsmiAddShortcut;
		private ToolStripMenuItem tsmiGoToShortcut;
		private Panel pnlCenter;
		private WizTab tabHeader;
		private TabPage tpHeaderFolder;
		private TabPage tpHeaderPackage;
		private WizButton btnBack;
		private WizButton btnForward;
		private WizButton btnUpFolder;
		private Label lblCurrentPath;
		private WizButton btnNewFolder;
		private WizButton btnSortFolder;
		private Label lblSortType;
		private TextBox tbSearchBar;
		private WizButton btnSearch;
		private WizButton btnClearSearchBar;
		private Panel pnlFilter;
		private WizButton btnFilterNone;
		private WizButton btnFilterProjects;
		private WizButton btnFilterElements;
		private ContextMenuStrip cmsFilterProjects;
		private ContextMenuStrip cmsFilterElements;
		private Panel pnlViewMode;
		private WizButton btnModePreview;
		private WizButton btnModeDetail;
		private WizButton btnBackPacakge;
		private WizButton btnForwardPacakge;
		private WizButton btnUpFolderPackage;
		private Label lblPackageName;
		private Label lblPackageShort;
		private Label lblSortTypePackage;
		private WizButton btnViewPDF;
		private Panel pnlPreviewContainer;
		private Panel pnlPackagePreview;
		private PictureBox pbPackageHero;
		private Label lblPackageTitle;
		private Label lblPackageTitle2;
		private Label lblPackageVersion;
		private Label lblPackageDetail;
		private Label lblBrowseMode;
		private Label lblBrowseModeInfo;
		private ContextMenuStrip cmsPreview;
		private ToolStripMenuItem cutToolStripMenuItem;
		private ToolStripMenuItem editToolStripMenuItem;
		private ToolStripMenuItem sortByNameToolStripMenuItem;
		private ToolStripMenuItem sortByTypeToolStripMenuItem;
		private ToolStripMenuItem sortByDateToolStripMenuItem;
		private ToolStripMenuItem exportAssetDetailsToolStripMenuItem;
		private Panel pnlStatus;
		private Label lblAssetCount;
		private ProgressBar progressBar;
		private Label lblProgress;
		private Panel pnlSelection;
		private PictureBox pbSelected;
		private Label lblSelectionName;
		private Label lblSelectedDate;
		private Label lblSelectedSize;
		private Label lblSelectedType;
		private Label lblSelectedAssetID;
		private Label lblSelectedAssetSize;
		private ContextMenuStrip cmsView;
		private ToolStripMenuItem editToolStripMenuItem1;
		private ToolStripMenuItem nestingToolStripMenuItem;
		private ToolStripMenuItem traceToolStripMenuItem;
		private ContextMenuStrip cmsSendToCMC;
		private ToolStripMenuItem singleZoneToolStripMenuItem;
		private ToolStripMenuItem dualZoneToolStripMenuItem;
		private WizButton btnRender;

		private static WizButton NewButton(string name, WizButtonType type, Rectangle bounds, string text)
		{
			WizButton button = new WizButton();
			button.Name = name;
			button.Type = type;
			button.Bounds = bounds;
			button.Text = text;
			return button;
		}

		private static Label NewLabel(string name, Rectangle bounds)
		{
			Label label = new Label();
			label.Name = name;
			label.Bounds = bounds;
			label.AutoEllipsis = true;
			return label;
		}

		private static ToolStripMenuItem NewItem(string name, string text, EventHandler onClick)
		{
			ToolStripMenuItem item = new ToolStripMenuItem(text, null, onClick);
			item.Name = name;
			return item;
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.workerImageLoader = new System.ComponentModel.BackgroundWorker();
			this.toolTip1 = new ToolTip(this.components);
			this.imageListPreview = new ImageList(this.components);
			this.imageListPreviewSm = new ImageList(this.components);
			this.cmsDirectory = new ContextMenuStrip(this.components);
			this.cmsComputerDirOptions = new ContextMenuStrip(this.components);
			this.cmsFilterProjects = new ContextMenuStrip(this.components);
			this.cmsFilterElements = new ContextMenuStrip(this.components);
			this.cmsPreview = new ContextMenuStrip(this.components);
			this.cmsView = new ContextMenuStrip(this.components);
			this.cmsSendToCMC = new ContextMenuStrip(this.components);
			this.SuspendLayout();
			// 
			// workerImageLoader
			// 
			this.workerImageLoader.WorkerReportsProgress = true;
			this.workerImageLoader.WorkerSupportsCancellation = true;
			this.workerImageLoader.DoWork += new System.ComponentModel.DoWorkEventHandler(this.workerImageLoader_DoWork);
			this.workerImageLoader.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.workerImageLoader_ProgressChanged);
			this.workerImageLoader.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.workerImageLoader_RunWorkerCompleted);
			// 
			// imageListPreview, imageListPreviewSm
			// 
			this.imageListPreview.ColorDepth = ColorDepth.Depth32Bit;
			this.imageListPreview.ImageSize = new Size(150, 150);
			this.imageListPreviewSm.ColorDepth = ColorDepth.Depth32Bit;
			this.imageListPreviewSm.ImageSize = new Size(16, 16);
			// 
			// context menus
			// 
			this.deleteToolStripMenuItem = NewItem("deleteToolStripMenuItem", "Remove", this.deleteToolStripMenuItem_Click);
			this.cmsDirectory.Items.Add(this.deleteToolStripMenuItem);
			this.tsmiAddShortcut = NewItem("tsmiAddShortcut", "Add Shortcut", this.tsmiAddShortcut_Click);
			this.tsmiGoToShortcut = NewItem("tsmiGoToShortcut", "Go To Shortcut", this.tsmiGoToShortcut_Click);
			this.cmsComputerDirOptions.Items.AddRange(new ToolStripItem[] { this.tsmiAddShortcut, this.tsmiGoToShortcut });
			this.cmsComputerDirOptions.Opening += new System.ComponentModel.CancelEventHandler(this.cmsComputerDirOptions_Opening);
			foreach (string text in new[] { "Projects", "Mat Designs", "Box Designs", "Path Files", "Nest Layouts" })
				this.cmsFilterProjects.Items.Add(NewFilterItem(text, this.cmsFilterProjects.Items.Count == 0));
			foreach (string text in new[] { "Elements", "CutArt", "LetterMat", "Ornaments", "Templates", "Box Templates", "Nest Layouts" })
				this.cmsFilterElements.Items.Add(NewFilterItem(text, this.cmsFilterElements.Items.Count == 0));
			this.cutToolStripMenuItem = NewItem("cutToolStripMenuItem", "Cut", this.cutToolStripMenuItem_Click);
			this.editToolStripMenuItem = NewItem("editToolStripMenuItem", "Edit", this.editToolStripMenuItem_Click);
			this.sortByNameToolStripMenuItem = NewItem("sortByNameToolStripMenuItem", "Name", this.sortByNameToolStripMenuItem_Click);
			this.sortByTypeToolStripMenuItem = NewItem("sortByTypeToolStripMenuItem", "Type", this.sortByTypeToolStripMenuItem_Click);
			this.sortByDateToolStripMenuItem = NewItem("sortByDateToolStripMenuItem", "Date", this.sortByDateToolStripMenuItem_Click);
			this.exportAssetDetailsToolStripMenuItem = NewItem("exportAssetDetailsToolStripMenuItem", "Export Asset Details", this.exportAssetDetailsToolStripMenuItem_Click);
			this.cmsPreview.Items.AddRange(new ToolStripItem[] { this.cutToolStripMenuItem, this.editToolStripMenuItem, new ToolStripSeparator(),
				this.sortByNameToolStripMenuItem, this.sortByTypeToolStripMenuItem, this.sortByDateToolStripMenuItem, new ToolStripSeparator(),
				this.exportAssetDetailsToolStripMenuItem });
			this.editToolStripMenuItem1 = NewItem("editToolStripMenuItem1", "Edit", this.editToolStripMenuItem_Click);
			this.nestingToolStripMenuItem = NewItem("nestingToolStripMenuItem", "Nesting", this.nestingToolStripMenuItem_Click);
			this.traceToolStripMenuItem = NewItem("traceToolStripMenuItem", "Trace", this.traceToolStripMenuItem_Click);
			this.cmsView.Items.AddRange(new ToolStripItem[] { this.editToolStripMenuItem1, this.nestingToolStripMenuItem, this.traceToolStripMenuItem });
			this.singleZoneToolStripMenuItem = NewItem("singleZoneToolStripMenuItem", "Single Zone", this.singleZoneToolStripMenuItem_Click);
			this.dualZoneToolStripMenuItem = NewItem("dualZoneToolStripMenuItem", "Dual Zone", this.dualZoneToolStripMenuItem_Click);
			this.cmsSendToCMC.Items.AddRange(new ToolStripItem[] { this.singleZoneToolStripMenuItem, this.dualZoneToolStripMenuItem });
			// 
			// pnlNav: the two trees and their tabs
			// 
			this.pnlNav = new Panel();
			this.pnlNav.Dock = DockStyle.Left;
			this.pnlNav.Width = 250;
			this.btnNav1 = NewButton("btnNav1", WizButtonType.Tab, new Rectangle(3, 3, 120, 23), "Locations");
			this.btnNav1.Click += new EventHandler(this.btnNav_Click);
			this.btnNav2 = NewButton("btnNav2", WizButtonType.Tab, new Rectangle(125, 3, 120, 23), "Computer");
			this.btnNav2.Click += new EventHandler(this.btnNav_Click);
			this.tvDirectory = NewTree("tvDirectory", this.cmsDirectory);
			this.tvDirectory.AfterSelect += new TreeViewEventHandler(this.tvDirectory_AfterSelect);
			this.tvDirectory.BeforeSelect += new TreeViewCancelEventHandler(this.tvDirectory_BeforeSelect);
			this.tvDirectory.BeforeCollapse += new TreeViewCancelEventHandler(this.tvDirectory_BeforeCollapse);
			this.tvComputer = NewTree("tvComputer", this.cmsComputerDirOptions);
			this.tvComputer.PathSeparator = System.IO.Path.DirectorySeparatorChar.ToString();
			this.tvComputer.AfterSelect += new TreeViewEventHandler(this.tvComputer_AfterSelect);
			this.tvComputer.VisibleChanged += new EventHandler(this.tvComputer_VisibleChanged);
			this.tpRepositories = new TabPage();
			this.tpRepositories.Name = "tpRepositories";
			this.tpRepositories.Controls.Add(this.tvDirectory);
			this.tpComputer = new TabPage();
			this.tpComputer.Name = "tpComputer";
			this.tpComputer.Controls.Add(this.tvComputer);
			this.tabTreeViews = new WizTab();
			this.tabTreeViews.Name = "tabTreeViews";
			this.tabTreeViews.ShowTabHeaders = false;
			this.tabTreeViews.Bounds = new Rectangle(3, 29, 244, 640);
			this.tabTreeViews.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.tabTreeViews.TabPages.AddRange(new TabPage[] { this.tpRepositories, this.tpComputer });
			this.btnRemove = NewButton("btnRemove", WizButtonType.Medium, new Rectangle(3, 675, 120, 28), "Remove");
			this.btnRemove.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.btnRemove.Enabled = false;
			this.btnRemove.Click += new EventHandler(this.deleteToolStripMenuItem_Click);
			this.pnlNav.Controls.AddRange(new Control[] { this.btnNav1, this.btnNav2, this.tabTreeViews, this.btnRemove });
			this.btnNav1.TabDown = true;
			// 
			// tabHeader: the folder header (path, search, filters, view) and the package header
			// 
			this.btnBack = NewButton("btnBack", WizButtonType.Medium, new Rectangle(3, 4, 32, 26), "<");
			this.btnBack.MouseDown += new MouseEventHandler(this.btnBack_MouseDown);
			this.btnForward = NewButton("btnForward", WizButtonType.Medium, new Rectangle(37, 4, 32, 26), ">");
			this.btnForward.MouseDown += new MouseEventHandler(this.btnForward_MouseDown);
			this.btnUpFolder = NewButton("btnUpFolder", WizButtonType.Medium, new Rectangle(71, 4, 40, 26), "Up");
			this.btnUpFolder.Click += new EventHandler(this.btnUpFolder_Click);
			this.lblCurrentPath = NewLabel("lblCurrentPath", new Rectangle(116, 9, 300, 20));
			this.lblCurrentPath.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.lblCurrentPath.TextChanged += new EventHandler(this.lblEllipsable_TextChanged);
			this.btnNewFolder = NewButton("btnNewFolder", WizButtonType.Medium, new Rectangle(420, 4, 100, 26), "New Folder");
			this.btnNewFolder.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.btnNewFolder.Click += new EventHandler(this.btnNewFolder_Click);
			this.btnSortFolder = NewButton("btnSortFolder", WizButtonType.Medium, new Rectangle(524, 4, 32, 26), string.Empty);
			this.btnSortFolder.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.btnSortFolder.MouseDown += new MouseEventHandler(this.btnSortFolder_MouseDown);
			this.lblSortType = NewLabel("lblSortType", new Rectangle(400, 40, 156, 20));
			this.lblSortType.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.tbSearchBar = new TextBox();
			this.tbSearchBar.Name = "tbSearchBar";
			this.tbSearchBar.Bounds = new Rectangle(3, 38, 140, 23);
			this.tbSearchBar.KeyDown += new KeyEventHandler(this.tbSearchBar_KeyDown);
			this.btnSearch = NewButton("btnSearch", WizButtonType.Medium, new Rectangle(146, 36, 60, 26), "Search");
			this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
			this.btnClearSearchBar = NewButton("btnClearSearchBar", WizButtonType.Medium, new Rectangle(208, 36, 26, 26), "X");
			this.btnClearSearchBar.Click += new EventHandler(this.btnClearSearchBar_Click);
			this.btnFilterNone = NewButton("btnFilterNone", WizButtonType.Tab, new Rectangle(0, 0, 40, 26), "All");
			this.btnFilterNone.Click += new EventHandler(this.btnFilterNone_Click);
			this.btnFilterProjects = NewButton("btnFilterProjects", WizButtonType.RadioDropDown, new Rectangle(42, 0, 76, 26), "Projects");
			this.btnFilterProjects.PopupMenu = this.cmsFilterProjects;
			this.btnFilterProjects.Click += new EventHandler(this.btnFilterNone_Click);
			this.btnFilterElements = NewButton("btnFilterElements", WizButtonType.RadioDropDown, new Rectangle(120, 0, 76, 26), "Elements");
			this.btnFilterElements.PopupMenu = this.cmsFilterElements;
			this.btnFilterElements.Click += new EventHandler(this.btnFilterNone_Click);
			this.pnlFilter = new Panel();
			this.pnlFilter.Bounds = new Rectangle(238, 36, 198, 26);
			this.pnlFilter.Controls.AddRange(new Control[] { this.btnFilterNone, this.btnFilterProjects, this.btnFilterElements });
			this.btnFilterNone.TabDown = true;
			this.btnModePreview = NewButton("btnModePreview", WizButtonType.Tab, new Rectangle(0, 0, 40, 26), "Icons");
			this.btnModePreview.Click += new EventHandler(this.viewMode_Click);
			this.btnModeDetail = NewButton("btnModeDetail", WizButtonType.Tab, new Rectangle(42, 0, 40, 26), "List");
			this.btnModeDetail.Click += new EventHandler(this.viewMode_Click);
			this.pnlViewMode = new Panel();
			this.pnlViewMode.Bounds = new Rectangle(440, 36, 84, 26);
			this.pnlViewMode.Controls.AddRange(new Control[] { this.btnModePreview, this.btnModeDetail });
			this.tpHeaderFolder = new TabPage();
			this.tpHeaderFolder.Name = "tpHeaderFolder";
			// The page's size in the layout above (the browser's middle), so the controls anchored to
			// its right keep their places instead of lying beyond its edge.
			this.tpHeaderFolder.Size = new Size(566, 68);
			this.tpHeaderFolder.Controls.AddRange(new Control[] { this.btnBack, this.btnForward, this.btnUpFolder, this.lblCurrentPath,
				this.btnNewFolder, this.btnSortFolder, this.lblSortType, this.tbSearchBar, this.btnSearch, this.btnClearSearchBar,
				this.pnlFilter, this.pnlViewMode });
			this.btnBackPacakge = NewButton("btnBackPacakge", WizButtonType.Medium, new Rectangle(3, 4, 32, 26), "<");
			this.btnBackPacakge.MouseDown += new MouseEventHandler(this.btnBack_MouseDown);
			this.btnForwardPacakge = NewButton("btnForwardPacakge", WizButtonType.Medium, new Rectangle(37, 4, 32, 26), ">");
			this.btnForwardPacakge.MouseDown += new MouseEventHandler(this.btnForward_MouseDown);
			this.btnUpFolderPackage = NewButton("btnUpFolderPackage", WizButtonType.Medium, new Rectangle(71, 4, 40, 26), "Up");
			this.btnUpFolderPackage.Click += new EventHandler(this.btnUpFolder_Click);
			this.lblPackageName = NewLabel("lblPackageName", new Rectangle(116, 9, 200, 20));
			this.lblPackageName.AutoSize = true;
			this.lblPackageShort = NewLabel("lblPackageShort", new Rectangle(320, 9, 200, 20));
			this.lblSortTypePackage = NewLabel("lblSortTypePackage", new Rectangle(116, 40, 200, 20));
			this.btnViewPDF = NewButton("btnViewPDF", WizButtonType.Medium, new Rectangle(420, 36, 100, 26), "PDF");
			this.btnViewPDF.Click += new EventHandler(this.btnViewPDF_Click);
			this.tpHeaderPackage = new TabPage();
			this.tpHeaderPackage.Name = "tpHeaderPackage";
			this.tpHeaderPackage.Controls.AddRange(new Control[] { this.btnBackPacakge, this.btnForwardPacakge, this.btnUpFolderPackage,
				this.lblPackageName, this.lblPackageShort, this.lblSortTypePackage, this.btnViewPDF });
			this.tabHeader = new WizTab();
			this.tabHeader.Name = "tabHeader";
			this.tabHeader.ShowTabHeaders = false;
			this.tabHeader.Dock = DockStyle.Top;
			this.tabHeader.Height = 68;
			this.tabHeader.TabPages.AddRange(new TabPage[] { this.tpHeaderFolder, this.tpHeaderPackage });
			// 
			// pnlPreviewContainer: the thumbnails over the package details
			// 
			this.lvPreview = new WizListView();
			this.lvPreview.Name = "lvPreview";
			this.lvPreview.VirtualMode = true;
			this.lvPreview.HideSelection = false;
			this.lvPreview.LargeImageList = this.imageListPreview;
			this.lvPreview.SmallImageList = this.imageListPreview;
			this.lvPreview.ContextMenuStrip = this.cmsPreview;
			this.lvPreview.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.lvPreview.RetrieveVirtualItem += new RetrieveVirtualItemEventHandler(this.lvPreview_RetrieveVirtualItem);
			this.lvPreview.SelectedIndexChanged += new EventHandler(this.lvPreview_SelectedIndexChanged);
			this.lvPreview.VirtualItemsSelectionRangeChanged += new ListViewVirtualItemsSelectionRangeChangedEventHandler(this.lvPreview_VirtualItemsSelectionRangeChanged);
			this.lvPreview.MouseDoubleClick += new MouseEventHandler(this.lvPreview_MouseDoubleClick);
			this.lvPreview.ColumnClick += new ColumnClickEventHandler(this.lvPreview_ColumnClick);
			this.lvPreview.ColumnWidthChanged += new ColumnWidthChangedEventHandler(this.lvPreview_ColumnWidthChanged);
			this.lvPreview.KeyDown += new KeyEventHandler(this.lvPreview_KeyDown);
			this.pbPackageHero = new PictureBox();
			this.pbPackageHero.Name = "pbPackageHero";
			this.pbPackageHero.Bounds = new Rectangle(8, 8, 220, 220);
			this.pbPackageHero.SizeMode = PictureBoxSizeMode.Zoom;
			this.lblPackageTitle = NewLabel("lblPackageTitle", new Rectangle(236, 8, 400, 24));
			this.lblPackageTitle.Font = new Font(this.Font.FontFamily, 12F, FontStyle.Bold);
			this.lblPackageTitle2 = NewLabel("lblPackageTitle2", new Rectangle(236, 36, 400, 20));
			this.lblPackageVersion = NewLabel("lblPackageVersion", new Rectangle(236, 60, 400, 20));
			this.lblPackageDetail = NewLabel("lblPackageDetail", new Rectangle(236, 84, 400, 144));
			this.pnlPackagePreview = new Panel();
			this.pnlPackagePreview.Name = "pnlPackagePreview";
			this.pnlPackagePreview.Dock = DockStyle.Fill;
			this.pnlPackagePreview.Controls.AddRange(new Control[] { this.pbPackageHero, this.lblPackageTitle, this.lblPackageTitle2,
				this.lblPackageVersion, this.lblPackageDetail });
			this.lblBrowseMode = NewLabel("lblBrowseMode", new Rectangle(0, 0, 500, 24));
			this.lblBrowseMode.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.lblBrowseMode.TextAlign = ContentAlignment.MiddleCenter;
			this.lblBrowseMode.Visible = false;
			this.lblBrowseModeInfo = NewLabel("lblBrowseModeInfo", new Rectangle(0, 32, 500, 24));
			this.lblBrowseModeInfo.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.lblBrowseModeInfo.TextAlign = ContentAlignment.MiddleCenter;
			this.lblBrowseModeInfo.Visible = false;
			this.pnlPreviewContainer = new Panel();
			this.pnlPreviewContainer.Name = "pnlPreviewContainer";
			this.pnlPreviewContainer.Dock = DockStyle.Fill;
			this.pnlPreviewContainer.Controls.AddRange(new Control[] { this.lblBrowseMode, this.lblBrowseModeInfo, this.lvPreview, this.pnlPackagePreview });
			// 
			// pnlStatus: the count and the progress of the thumbnails
			// 
			this.lblAssetCount = NewLabel("lblAssetCount", new Rectangle(3, 4, 120, 20));
			this.progressBar = new ProgressBar();
			this.progressBar.Name = "progressBar";
			this.progressBar.Bounds = new Rectangle(130, 4, 200, 18);
			this.progressBar.Visible = false;
			this.lblProgress = NewLabel("lblProgress", new Rectangle(336, 4, 120, 20));
			this.lblProgress.Visible = false;
			this.pnlStatus = new Panel();
			this.pnlStatus.Dock = DockStyle.Bottom;
			this.pnlStatus.Height = 26;
			this.pnlStatus.Controls.AddRange(new Control[] { this.lblAssetCount, this.progressBar, this.lblProgress });
			this.pnlCenter = new Panel();
			this.pnlCenter.Dock = DockStyle.Fill;
			this.pnlCenter.Controls.AddRange(new Control[] { this.pnlPreviewContainer, this.pnlStatus, this.tabHeader });
			// 
			// pnlSelection: the picked asset and what can be done with it
			// 
			this.pbSelected = new PictureBox();
			this.pbSelected.Name = "pbSelected";
			this.pbSelected.Bounds = new Rectangle(10, 8, 180, 180);
			this.pbSelected.SizeMode = PictureBoxSizeMode.Zoom;
			this.lblSelectionName = NewLabel("lblSelectionName", new Rectangle(10, 196, 180, 20));
			this.lblSelectionName.Font = new Font(this.Font, FontStyle.Bold);
			this.lblSelectionName.TextChanged += new EventHandler(this.lblEllipsable_TextChanged);
			this.lblSelectedType = NewLabel("lblSelectedType", new Rectangle(10, 220, 180, 20));
			this.lblSelectedDate = NewLabel("lblSelectedDate", new Rectangle(10, 244, 180, 20));
			this.lblSelectedSize = NewLabel("lblSelectedSize", new Rectangle(10, 268, 180, 20));
			this.lblSelectedAssetSize = NewLabel("lblSelectedAssetSize", new Rectangle(10, 292, 180, 20));
			this.lblSelectedAssetID = NewLabel("lblSelectedAssetID", new Rectangle(10, 316, 180, 20));
			this.lblSelectedAssetID.TextChanged += new EventHandler(this.lblEllipsable_TextChanged);
			this.btnView = NewButton("btnView", WizButtonType.Large, new Rectangle(10, 350, 180, 31), "Edit");
			this.btnView.PopupMenu = this.cmsView;
			this.btnView.SplitPopupButton = true;
			this.btnView.Enabled = false;
			this.btnSendToCMC = NewButton("btnSendToCMC", WizButtonType.Large, new Rectangle(10, 386, 180, 31), "Cut");
			this.btnSendToCMC.PopupMenu = this.cmsSendToCMC;
			this.btnSendToCMC.SplitPopupButton = true;
			this.btnSendToCMC.Enabled = false;
			this.btnSendToCMC.Click += new EventHandler(this.btnSendToCMC_Click);
			this.btnRenameElement = NewButton("btnRenameElement", WizButtonType.Medium, new Rectangle(10, 430, 88, 28), "Rename");
			this.btnRenameElement.Enabled = false;
			this.btnRenameElement.Click += new EventHandler(this.btnRenameElement_Click);
			this.btnMoveElement = NewButton("btnMoveElement", WizButtonType.Medium, new Rectangle(102, 430, 88, 28), "Move");
			this.btnMoveElement.Enabled = false;
			this.btnMoveElement.Click += new EventHandler(this.btnMoveElement_Click);
			this.btnDeleteElement = NewButton("btnDeleteElement", WizButtonType.Medium, new Rectangle(10, 462, 88, 28), "Delete");
			this.btnDeleteElement.Enabled = false;
			this.btnDeleteElement.Click += new EventHandler(this.btnDeleteElement_Click);
			this.btnRender = NewButton("btnRender", WizButtonType.Medium, new Rectangle(102, 462, 88, 28), "Render");
			this.btnRender.Click += new EventHandler(this.btnRender_Click);
			this.pnlSelection = new Panel();
			this.pnlSelection.Dock = DockStyle.Right;
			this.pnlSelection.Width = 200;
			this.pnlSelection.Controls.AddRange(new Control[] { this.pbSelected, this.lblSelectionName, this.lblSelectedType, this.lblSelectedDate,
				this.lblSelectedSize, this.lblSelectedAssetSize, this.lblSelectedAssetID, this.btnView, this.btnSendToCMC,
				this.btnRenameElement, this.btnMoveElement, this.btnDeleteElement, this.btnRender });
			// 
			// ucBrowse
			// 
			this.Controls.AddRange(new Control[] { this.pnlCenter, this.pnlSelection, this.pnlNav });
			this.MinimumSize = new Size(800, 500);
			this.Name = "ucBrowse";
			this.Size = new Size(1016, 709);
			this.Resize += new EventHandler(this.ucBrowse_Resize);
			this.ResumeLayout(false);
		}

		private ToolStripMenuItem NewFilterItem(string text, bool isChecked)
		{
			ToolStripMenuItem item = new ToolStripMenuItem(text);
			item.CheckOnClick = true;
			item.Checked = isChecked;
			item.CheckedChanged += new EventHandler(this.filterMenuItem_CheckedChanged);
			return item;
		}

		private BufferedTreeView NewTree(string name, ContextMenuStrip menu)
		{
			BufferedTreeView tree = new BufferedTreeView();
			tree.Name = name;
			tree.Dock = DockStyle.Fill;
			tree.HideSelection = false;
			tree.ContextMenuStrip = menu;
			tree.BeforeExpand += new TreeViewCancelEventHandler(this.tv_BeforeExpand);
			tree.DrawNode += new DrawTreeNodeEventHandler(this.tv_DrawNode);
			return tree;
		}
	}
}
