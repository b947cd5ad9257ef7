/*
 * Runs the nesting layout editor, a window where designs, box projects and path files are placed
 * onto one or more sheets shown in a NestViewer, with menus, alignment and zoom buttons, a
 * cut-order list and a status area around it. CreateSingleton keeps one open instance by closing
 * any existing form before building a new one, which may start from a clone of another viewer's
 * layout. Adding content follows one path: a NestSource is registered with the viewer, a layer is
 * placed on the current sheet at the rail minimum, then the layer panels, cut-order list and
 * status are refreshed. Viewer events for selection, sheet and layer-count changes call the same
 * refresh methods so the side panels track the viewer.
 */
using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Torriro.Common;
using Torriro.Common.Core;
using Torriro.Common.UI;
using Torriro.Common.Business;
using Torriro.Common.Project.Drawing;
using Torriro.Common.Project.RenderEngine;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Designer.Business;
using Torriro.CutEngine.Business;
using Torriro.CutEngine.UI;
using Torriro.CameraCapture.Business;

namespace Torriro.Designer.CutPreview
{
	public partial class frmNesting : frmWizBaseForm
	{
		#region Private variables

		/// <summary>
		/// Holds the one open instance; CreateSingleton closes the previous form and replaces it
		/// here.
		/// </summary>
		private static frmNesting singleton;
		private ucNestPropertiesBase propPanel;
		private NestPropPanel currentPanel;
		/// <summary>
		/// True only while DisplayCutOrder clears and refills the cut-order list and reapplies its
		/// selection.
		/// </summary>
		private bool isLoading;
		private bool isTopDown = true;
		private int optimalDesignCount = 14;
		private frmAutoNesting AutoControl;
		#endregion Private variables

		#region Designer Variables
		private Torriro.Common.Controls.WizPanel pnlMain;
		private NestViewer sheetViewer;
		private Torriro.Common.Controls.WizPanel pnlSheets;
		private Panel pnlLayerControls;
		private Panel pnlBoxLayer;
		private Label lblSKU6;
		private Torriro.Common.Controls.WizMatSample msLayer1;
		private Label lblSKU5;
		private Torriro.Common.Controls.WizMatSample msLayer2;
		private Label lblSKU4;
		private Torriro.Common.Controls.WizMatSample msLayer3;
		private Label lblSKU3;
		private Torriro.Common.Controls.WizMatSample msLayer4;
		private Label lblSKU2;
		private Torriro.Common.Controls.WizMatSample msLayer5;
		private Label lblSKU1;
		private Torriro.Common.Controls.WizMatSample msLayer6;
		private Label lblLayer1;
		private Label lblLayer2;
		private Label lblLayer3;
		private Label lblLayer4;
		private Label lblLayer5;
		private Label lblLayer6;
		private Label lblThickness6;
		private Label lblThickness5;
		private Label lblThickness4;
		private Label lblThickness3;
		private Label lblThickness2;
		private Label lblThickness1;
		private Torriro.Common.Controls.WizPanel pnlOptions;
		private Torriro.Common.Controls.WizButton btnSendToCMC;
		private Torriro.Common.Controls.WizButton btnAddDesign;
		private Torriro.Common.Controls.WizButton btnDeleteSelectedLayers;
		private Torriro.Common.Controls.WizButton btnRotate;
		private Torriro.Common.Controls.WizButton btnAlignT;
		private Torriro.Common.Controls.WizButton btnAlignR;
		private Torriro.Common.Controls.WizButton btnAlignL;
		private Torriro.Common.Controls.WizButton btnAlignB;
		private Torriro.Common.Controls.WizButton btnUndo;
		private Torriro.Common.Controls.WizButton btnZoomRect;
		private ProjectZoomView sheetZoomView;
		private Torriro.Common.Controls.WizButton btnZoonIn;
		private Torriro.Common.Controls.WizButton btnZoonOut;
		private Torriro.Common.Controls.WizButton btnZoomHome;
		private Torriro.Common.Controls.WizMainMenu menuMain;
		private ToolStripMenuItem layoutToolStripMenuItem;
		private ToolStripMenuItem newSheetToolStripMenuItem;
		private ToolStripMenuItem deleteCurrentSheetToolStripMenuItem;
		private ToolStripMenuItem deleteAllSheetsToolStripMenuItem;
		private ToolStripMenuItem designsToolStripMenuItem;
		private ToolStripMenuItem addDesignToolStripMenuItem;
		private ToolStripMenuItem editToolStripMenuItem;
		private ToolStripMenuItem selectAllToolStripMenuItem;
		private ToolStripMenuItem selectNoneToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripMenuItem copyToolStripMenuItem;
		private ToolStripMenuItem pasteToolStripMenuItem;
		private ToolStripMenuItem deleteToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripMenuItem rotateSelectionToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripMenuItem undoToolStripMenuItem;
		private ToolStripMenuItem helpToolStripMenuItem;
		private ToolStripMenuItem manualToolStripMenuItem;
		private ToolStripMenuItem cutToolStripMenuItem;
		private ToolStripMenuItem saveLayoutToolStripMenuItem;
		private ToolStripMenuItem loadLayoutToolStripMenuItem;
		private ToolStripMenuItem syncLayersAcrossSheetsToolStripMenuItem;
		private ToolStripMenuItem showCutOrderToolStripMenuItem;
		private Label lblCutOrder;
		private ListBox lbCutOrder;
		private ToolStripMenuItem autoCutOrderToolStripMenuItem;
		private Torriro.Common.Controls.WizButton btnCutOrderMoveUp;
		private Torriro.Common.Controls.WizButton btnCutOrderMoveDown;
		private Torriro.Common.Controls.WizButton btnCutOrderReset;
		private ToolStripSeparator toolStripSeparator4;
		private ToolStripSeparator toolStripSeparator5;
		private ToolStripSeparator toolStripSeparator6;
		private Panel pnlStatus;
		private Label lblStatus;
		private Label lblNumLayers;
		private Label lblXPos;
		private Label lblYPos;
		private ToolStripMenuItem saveLayoutAsToolStripMenuItem;
		private ToolStripMenuItem deleteLayoutToolStripMenuItem1;
		private ToolStripMenuItem newLayoutToolStripMenuItem;
		private Torriro.Common.Controls.WizGroupBox wgbZoom;
		private Torriro.Common.Controls.WizButton toggleCutOrderOverride;
		private ToolTip toolTip;
		private ContextMenuStrip msCutOptionsFlex;
		private ToolStripMenuItem singleZoneToolStripMenuItem;
		private ToolStripMenuItem dualZoneToolStripMenuItem;
		private ToolStripMenuItem addNewDesignToolStripMenuItem;
		private ToolStripMenuItem packDesignsToolStripMenuItem;
		private VScrollBar vsbSheetScroll;
		private Torriro.Common.Controls.WizPanel wizPanel1;
		private Label lblCounter;
		private Torriro.Common.Controls.WizGroupBox wgbCutOrder;
		private Torriro.Common.Controls.WizCaptionLabel lblDesignName;
		private ToolStripMenuItem frameshopHelpToolStripMenuItem;
		private ToolStripMenuItem torriroKnowledgeBaseToolStripMenuItem;
		private ToolStripMenuItem torriroWebToolStripMenuItem;
		#endregion Designer Variables

		#region Constructors
		/// <summary>
		/// Builds a form with a single empty sheet, after closing any form created earlier through
		/// either overload.
		/// </summary>
		public static frmNesting CreateSingleton()
		{
			frmNesting.CloseSingleton();
			frmNesting.singleton = new frmNesting();
			return frmNesting.singleton;
		}

		/// <summary>
		/// Builds a form that edits a copy of the given viewer's layout rather than starting empty.
		/// </summary>
		public static frmNesting CreateSingleton(NestViewer cutViewer)
		{
			frmNesting.CloseSingleton();
			frmNesting.singleton = new frmNesting(cutViewer);
			return frmNesting.singleton;
		}

		/// <summary>
		/// The field is cleared after Close, so a later call finds no instance and builds a fresh
		/// one.
		/// </summary>
		private static void CloseSingleton()
		{
			// Close the current singleton if we are opening a new one.
			if (frmNesting.singleton != null)
			{
				frmNesting.singleton.Close();
				frmNesting.singleton = null;
			}

		}

		/// <summary>
		/// InitializeComponent must run first because InitializeForm and LoadCaptions work on the
		/// controls it creates; InitializeForm also adds the first empty sheet that LoadCaptions
		/// counts.
		/// </summary>
		private frmNesting()
		{
			//
			// Required for Windows Form Designer support
			//
			this.InitializeComponent();

			//
			// Custom form initialization
			//
			this.InitializeForm();
			this.LoadCaptions();
			this.sheetViewer.ContextMenuItemSelected += new MenuFunctionEventHandler(this.sheetViewer_ContextMenuItemSelected);
			// The viewer is bound to the left zone, the same zone whose sheet size InitializeForm
			// overwrites and whose bounds errors are reset below.
			this.sheetViewer.Zone = ControllerGlobals.CMC.LeftZone;
			this.sheetZoomView.Editor = this.sheetViewer;
			this.UpdateLayoutName();

			// The send button gets the zone popup menu only on this hardware flavor when the
			// cutter reports dual zones; otherwise it has no popup.
			if (ControllerGlobals.Spooler.HardwareFlavor == WizHardwareFlavor.TorriroDX4 && ControllerGlobals.CMC.IsDualZone)
			{
				this.btnSendToCMC.PopupMenu = this.msCutOptionsFlex;
			}

			this.SetAutoCutOrderState();
			this.DisplayStatus();
			ControllerGlobals.CMC.LeftZone.Configs.BoundsErrorsReset();
		}

		/// <summary>
		/// Chaining to the default constructor first creates the form with one empty sheet;
		/// SetNestLayout then replaces that layout with a clone, so edits here do not touch the
		/// source viewer's layout object.
		/// </summary>
		private frmNesting(NestViewer cutViewer) : this()
		{
			// if editing existing layout

			// load sheets
			this.sheetViewer.SetNestLayout(cutViewer.NestLayout.Clone(), new PointF(0, 0), cutViewer.SheetSize);
			// Each sheet's Parent is pointed at the cloned layout now held by this viewer.
			foreach (Sheet sheet in sheetViewer.NestLayout.Sheets)
			{
				sheet.Parent = sheetViewer.NestLayout;
			}

			// Sprites are rebuilt for the new layout, the selection is cleared and the first sheet
			// is shown before the preview is redrawn.
			sheetViewer.RefreshSprites();
			sheetViewer.SelectNone();
			sheetViewer.CurrentSheet = 0;
			this.RefreshPreview();
		}
		#endregion Constructors

		#region Form Load
		/// <summary>
		/// Every caption comes from Localization by numeric ID. The sheet counter is read once
		/// here; for the copying constructor this runs before SetNestLayout, so it shows the count
		/// from the default single-sheet state, 1.
		/// </summary>
		private void LoadCaptions()
		{			
			this.Text = Localization.GetLocaleString(15023);
			this.layoutToolStripMenuItem.Text = Localization.GetLocaleString(1396);
			newLayoutToolStripMenuItem.Text = Localization.GetLocaleString(1853);
			loadLayoutToolStripMenuItem.Text = Localization.GetLocaleString(1591);
			saveLayoutToolStripMenuItem.Text = Localization.GetLocaleString(1609);
			newSheetToolStripMenuItem.Text = Localization.GetLocaleString(1738);
			deleteCurrentSheetToolStripMenuItem.Text = Localization.GetLocaleString(1741);
			deleteAllSheetsToolStripMenuItem.Text = Localization.GetLocaleString(1743);
			syncLayersAcrossSheetsToolStripMenuItem.Text = Localization.GetLocaleString(18150);
			showCutOrderToolStripMenuItem.Text = Localization.GetLocaleString(18151);
            autoCutOrderToolStripMenuItem.Text = Localization.GetLocaleString(18157);
			this.designsToolStripMenuItem.Text = Localization.GetLocaleString(16575);
			this.addDesignToolStripMenuItem.Text = Localization.GetLocaleString(2218);
			this.addNewDesignToolStripMenuItem.Text = Localization.GetLocaleString(11043);
			this.editToolStripMenuItem.Text = Localization.GetLocaleString(5015);
			this.selectAllToolStripMenuItem.Text = Localization.GetLocaleString(5020);
			this.selectNoneToolStripMenuItem.Text = Localization.GetLocaleString(1732);
			this.cutToolStripMenuItem.Text = Localization.GetLocaleString(5017);
			this.copyToolStripMenuItem.Text = Localization.GetLocaleString(5018);
			this.pasteToolStripMenuItem.Text = Localization.GetLocaleString(5019);
			this.deleteToolStripMenuItem.Text = Localization.GetLocaleString(1192);
			this.rotateSelectionToolStripMenuItem.Text = Localization.GetLocaleString(1733);
			this.undoToolStripMenuItem.Text = Localization.GetLocaleString(5016);
			this.helpToolStripMenuItem.Text = Localization.GetLocaleString(6518);
			manualToolStripMenuItem.Text = Localization.GetLocaleString(3043);
            frameshopHelpToolStripMenuItem.Text = Localization.GetLocaleString(18924);
            torriroWebToolStripMenuItem.Text = Localization.GetLocaleString(1999);
            torriroKnowledgeBaseToolStripMenuItem.Text = Localization.GetLocaleString(18748);
			this.pnlSheets.Caption = Localization.GetLocaleString(16903) + ":";
			this.pnlOptions.Caption = Localization.GetLocaleString(13008) + ":";
			this.lblCutOrder.Text = Localization.GetLocaleString(248) + ":";			// Cut Order

			toolTip.SetToolTip(btnSendToCMC, Localization.GetLocaleString(18829));			// 'Send to the Cutter
			toolTip.SetToolTip(btnAddDesign, Localization.GetLocaleString(16904));			// 'Add a Design to the Layout
			toolTip.SetToolTip(btnUndo, Localization.GetLocaleString(22023));				// 'Undo the last change
			toolTip.SetToolTip(btnAlignL, Localization.GetLocaleString(1389));				// 'Align Design(s) to the Left
			toolTip.SetToolTip(btnAlignR, Localization.GetLocaleString(1391));				// 'Align Design(s) to the Right
			toolTip.SetToolTip(btnAlignB, Localization.GetLocaleString(1392));				// 'Align Designs(s) to the Bottom
			toolTip.SetToolTip(btnAlignT, Localization.GetLocaleString(1394));				// 'Align Designs(s) to the Top
			toolTip.SetToolTip(btnDeleteSelectedLayers, Localization.GetLocaleString(18830));	// 'Delete selected designs from the layout
			toolTip.SetToolTip(btnRotate, Localization.GetLocaleString(18639));				// 'Rotate staged designs
			toolTip.SetToolTip(toggleCutOrderOverride, Localization.GetLocaleString(18831));// 'Allow user to define the cut order
			toolTip.SetToolTip(btnCutOrderMoveUp, Localization.GetLocaleString(18832));		// 'Advance the selected design's position in the cut order
			toolTip.SetToolTip(btnCutOrderMoveDown, Localization.GetLocaleString(18833));	// 'Move the selected design down in the cut order
			toolTip.SetToolTip(btnCutOrderReset, Localization.GetLocaleString(18834));		// 'Auto generate the suggested cut order
			toolTip.SetToolTip(btnZoomRect, Localization.GetLocaleString(10557));			// 'Double-click to fit to window
			toolTip.SetToolTip(btnZoonIn, Localization.GetLocaleString(10558));				// 'Click to zoom in
			toolTip.SetToolTip(btnZoonOut, Localization.GetLocaleString(10559));			// 'Click to zoom out
			toolTip.SetToolTip(btnZoomHome, Localization.GetLocaleString(10560));			// 'Double-click to fit to window

			this.lblStatus.Text = Localization.GetLocaleString(15550);						// Status
			this.lblCounter.Text = Localization.GetLocaleString(17432) + ": " + this.sheetViewer.SheetCount.ToString();
		}

		/// <summary>
		/// Runs after construction, when the layout is in place, to sync the layer panels,
		/// highlight, property panel and preview with it.
		/// </summary>
		private void frmNesting_Load(object sender, EventArgs e)
		{
			this.SetLayersVisible();
			this.SetLayerInfo();
			this.HighlightCurrentLayer();
			this.DisplayProperties();
			this.RefreshPreview();
		}
		#endregion Form Load

		#region Methods
		/// <summary>
		/// The zoom view is updated after the viewer redraws so that its overview matches the main
		/// view.
		/// </summary>
		public void RefreshPreview()
		{
			this.sheetViewer.UpdateViewer(true);
			this.sheetZoomView.UpdateView();
		}

		/// <summary>
		/// Converts the board limits from the spooler's board settings, which are in steps, into
		/// the current unit. For example, a RailMin of 2000 steps at 1000 steps per inch is 2
		/// inches; that is multiplied by the unit adjustment and snapped with RoundToNearest to the
		/// current unit increment.
		/// </summary>
		private void InitializeForm()
		{
			CMCSpooler spooler = ControllerGlobals.Spooler;
			double stepsPerInch = spooler.BoardIni.StepsPerInch;
			float toInchMultiplier = CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;

			this.sheetViewer.RailMin = MathUtil.RoundToNearest((spooler.BoardIni.RailMin / stepsPerInch).ToFloat() * toInchMultiplier, CoreGlobals.CurrentUnitOfMeasureIncrement);
			this.sheetViewer.MoveIncrement = CoreGlobals.CurrentUnitOfMeasureIncrement;

			Zone zone = ControllerGlobals.CMC.LeftZone;
			// The left zone's sheet size is reset to the default board dimensions every time the
			// form is built, so earlier changes to it do not carry over.
			zone.State.SheetSize = new SizeF(DesignerGlobals.Defaults.BoardWidth, DesignerGlobals.Defaults.BoardHeight);

			this.sheetViewer.BoardSize = new SizeF((spooler.BoardIni.BoardWidth / stepsPerInch).ToFloat() * toInchMultiplier, (spooler.BoardIni.BoardHeight / stepsPerInch).ToFloat() * toInchMultiplier);
			// The sheet size is rounded to one decimal place, so a width of 32.04 becomes 32.0.
			this.sheetViewer.SheetSize = new SizeF(Math.Round(zone.State.SheetSize.Width, 1).ToFloat(), Math.Round(zone.State.SheetSize.Height, 1).ToFloat());

			// Every layout starts with one sheet, so the viewer always has a current sheet to add
			// designs to.
			this.sheetViewer.AddSheet(Guid.Empty);
		}

		/// <summary>
		///		Determine which buttons are enabled at a given time.
		/// </summary>
		private void EnableButtons()
		{
			// Delete and rotate need at least one selected layer; the four align buttons are
			// enabled only when two or more layers are selected.
			this.btnDeleteSelectedLayers.Enabled = this.sheetViewer.SelectionCount > 0;
			this.btnRotate.Enabled = this.sheetViewer.SelectionCount > 0;

			bool multiSelection = this.sheetViewer.SelectionCount > 1;

			this.btnAlignL.Enabled = multiSelection;
			this.btnAlignT.Enabled = multiSelection;
			this.btnAlignR.Enabled = multiSelection;
			this.btnAlignB.Enabled = multiSelection;
		}
		#endregion Methods

		#region Preview Events
		/// <summary>
		/// Converts the cursor position to sheet coordinates and shows X and Y with a precision and
		/// unit symbol that depend on the current unit of measure.
		/// </summary>
		private void sheetViewer_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
            // determine the location of the mouse
            PointF point = sheetViewer.ScreenToWorld(new PointF(e.X, e.Y));

            // check the current unit of measure
            MasterType um = CoreGlobals.CurrentUnitOfMeasure;
            string format = "N3";
            string symbol = Localization.GetLocaleString(536);

            // The default is three decimals with symbol 536; each of the two unit GUIDs listed
            // below switches to two or one decimals with its own symbol, and any other unit keeps
            // the default.
            switch (um.GuidString)
            {
                case "a4d820bb-5476-4c56-99c4-9b36f32e0ae8":
                    format = "N2";
                    symbol = Localization.GetLocaleString(537);
                    break;

                case "c07874db-81c8-4489-849c-85ea3a6daf41":
                    format = "N1";
                    symbol = Localization.GetLocaleString(538);
                    break;
            }

            // display the mouse location
            lblXPos.Text = point.X.ToString(format) + symbol;
            lblYPos.Text = point.Y.ToString(format) + symbol;
		}

		/// <summary>
		/// The refresh order rebuilds the cut-order list before the move buttons are set, so their
		/// state follows the list selection that DisplayCutOrder just copied from the viewer.
		/// </summary>
		private void sheetViewer_SelectedLayerChanged(object sender, EventArgs e)
		{
			this.HighlightCurrentLayer();
			this.DisplayProperties();
			this.DisplayCutOrder();
			this.sheetZoomView.UpdateView();
			this.EnableButtons();
			this.LayoutChanged();

			// With automatic cut order on, the method returns here and the move buttons keep
			// whatever state they already had.
			if (sheetViewer.NestLayout.AutoCutOrder) // If on automatic, don't allow user to change the order
			{
				return;
			}

			this.btnCutOrderMoveUp.Enabled = lbCutOrder.SelectedIndices.Count > 0;
			this.btnCutOrderMoveDown.Enabled = lbCutOrder.SelectedIndices.Count > 0;
		}

		/// <summary>
		/// A sheet change refreshes every dependent panel, because layers, selection and cut order
		/// all belong to the current sheet.
		/// </summary>
		private void sheetViewer_CurrentSheetChanged(object sender, EventArgs e)
		{
			this.DisplayProperties();
			this.DisplayCutOrder();
			this.DisplayStatus();
			this.RefreshPreview();
			this.SetLayersVisible();
			this.SetLayerInfo();
			this.HighlightCurrentLayer();
			this.EnableButtons();
			this.LayoutChanged();
		}

		private void sheetViewer_SheetSizeChanged(object sender, EventArgs e)
		{
			this.sheetZoomView.UpdateView();
		}

		/// <summary>
		/// Context menu commands act on the viewer's current selection.
		/// </summary>
		private void sheetViewer_ContextMenuItemSelected(object sender, MenuFunctionEventArgs e)
		{
			switch (e.Function)
			{
				case MenuFunction.Cut:
					// Cut copies before removing; with the order reversed, the selection would
					// already be gone when the copy is made.
					this.sheetViewer.CopySelectedLayers();
					this.sheetViewer.RemoveSelectedLayers();
					break;
					
				case MenuFunction.Copy:
					this.sheetViewer.CopySelectedLayers();
					break;
					
				case MenuFunction.Paste:
					// Paste places the layers at the clicked point, converted from screen to sheet
					// coordinates.
					this.sheetViewer.PasteLayers(this.sheetViewer.ScreenToWorld(e.Location));
					break;
					
				case MenuFunction.Delete:
					this.sheetViewer.RemoveSelectedLayers();
					break;
					
				case MenuFunction.Rotate90:
					// Rotation is followed by SyncLayers so the rotated layers are synced after
					// the change.
					this.sheetViewer.RotateSelectedLayers();
					this.sheetViewer.SyncLayers();
					break;
			}
		}

		private void sheetViewer_NumLayersChanged(object sender, System.EventArgs e)
		{
			this.DisplayCutOrder();
			this.DisplayStatus();
			this.LayoutChanged();
		}

		private void sheetViewer_ObjectHover(object sender, ObjectHoverEventArgs e)
		{
            // The hovered object's description replaces the status label text until the next
            // hover.
            this.lblStatus.Text = e.Description;
		}
		#endregion Preview Events

		#region Diplay methods
		/// <summary>
		/// Returns without touching the list when the viewer has no sprites for the current sheet.
		/// </summary>
		private void DisplayCutOrder()
		{
			if (sheetViewer.SheetSprites == null)
			{
				return;
			}

			isLoading = true;
			// Rebuilds the list in SheetSprites order, labeling each entry with the 1-based layer
			// number, so layer 0 named Frame appears as 1 - Frame. Entries for sprites in the
			// viewer selection are selected as they are added.
			lbCutOrder.Items.Clear();
			foreach (NestLayerSprite sprite in sheetViewer.SheetSprites)
			{
				lbCutOrder.Items.Add((sprite.Layer.LayerNum + 1) + " - " + sprite.Layer.Description);

				if (sheetViewer.Selection.Sprites.Contains(sprite))
				{
					lbCutOrder.SelectedIndices.Add(lbCutOrder.Items.Count - 1);
				}
			}
			isLoading = false;
		}

		/// <summary>
		/// Picks the property panel from the selection count: none shows sheet properties, one
		/// shows layer properties, and two or more show the multi-layer panel.
		/// </summary>
		private void DisplayProperties()
		{
			if (sheetViewer.SelectionCount == 0)
			{
				ChangePropPanel(NestPropPanel.Sheet);
			}
			else if (sheetViewer.SelectionCount == 1)
			{
				ChangePropPanel(NestPropPanel.Layer);
			}
			else
			{
				ChangePropPanel(NestPropPanel.Layers);
			}
		}
		#endregion Display Methods

		#region Layer management methods

		/// <summary>
		/// Only design is checked for null; asset.ID must hold a value because its Value is read.
		/// The new layer is placed at (RailMin, RailMin) on the current sheet, and then the layer
		/// panels, cut order and status are refreshed.
		/// </summary>
		public void AddDesign(DesignProject design, AssetRec asset, string description)
		{
			if (design == null)
			{
				throw new ArgumentNullException("design");
			}

			this.sheetViewer.AddProjectSource(new NestSource(asset, design));
			this.sheetViewer.AddDesignToSheet(asset.ID.Value, description, new PointF(this.sheetViewer.RailMin, this.sheetViewer.RailMin));

			this.SetLayersVisible();
			this.SetLayerInfo();
			this.DisplayCutOrder();
			this.DisplayStatus();
		}

		/// <summary>
		/// Places the box at the rail-minimum corner, the same default position used for designs
		/// and paths.
		/// </summary>
		public void AddBox(TBoxProjectRec boxProject, AssetRec asset, string description)
		{
			this.AddBox(boxProject, asset, description, new PointF(this.sheetViewer.RailMin, this.sheetViewer.RailMin));
		}

		/// <summary>
		/// The crease tool is chosen from the board thickness before the source is built, and it is
		/// written into the passed record's SetupInfo: a thickness equal to or above
		/// BoxCreaseThreshold gets tool group 3, and anything thinner gets group 0.
		/// </summary>
		public void AddBox(TBoxProjectRec boxProject, AssetRec asset, string description, PointF location)
		{
			if (boxProject == null)
			{
				throw new ArgumentNullException("boxProject");
			}
			boxProject.SetupInfo.CreaseTool = boxProject.SetupInfo.Thickness >= DesignerGlobals.Defaults.BoxCreaseThreshold ? Torriro.Plugins.Boxes.BoxCreaseToolType.IndToolGroup3 : Torriro.Plugins.Boxes.BoxCreaseToolType.IndToolGroup0;

			this.sheetViewer.AddProjectSource(new NestSource(asset, boxProject.SetupInfo));
			this.sheetViewer.AddBoxToSheet(asset.ID.Value, description, location);

			this.SetLayersVisible();
			this.SetLayerInfo();
			this.DisplayCutOrder();
			this.DisplayStatus();
		}

		/// <summary>
		/// Same flow as AddDesign, but the source is a raw path string; no null check is made on
		/// pathData.
		/// </summary>
		public void AddPaths(string pathData, AssetRec asset, string description)
		{
			this.sheetViewer.AddProjectSource(new NestSource(asset, pathData));
			this.sheetViewer.AddPathsToSheet(asset.ID.Value, description, new PointF(this.sheetViewer.RailMin, this.sheetViewer.RailMin));

			this.SetLayersVisible();
			this.SetLayerInfo();
			this.DisplayCutOrder();
			this.DisplayStatus();
		}

		/// <summary>
		/// Null or empty input returns at once.
		/// </summary>
		public void AddDesignObjects(AssetList assets)
		{
			if (assets == null || assets.Count == 0)
			{
				return;
			}

			// When the first asset is a nest layout, the current layout is replaced by that file
			// and the method returns, so any other assets in the list are ignored and no
			// auto-nesting dialog appears.
			if (assets[0].AssetTypeID == Types.Project.NestLayout.guid)
			{
				// replace current layout with asset layout

				this.sheetViewer.NestLayout.Load(assets[0].GetFullFilePath());
				// The loaded layout is converted to the current unit of measure before sprites are
				// rebuilt and the first sheet is selected.
				this.sheetViewer.NestLayout.ConvertToCurrentUOM();
				
				this.sheetViewer.RefreshSprites();
				this.sheetViewer.SelectNone();
				this.sheetViewer.CurrentSheet = 0;
				this.UpdateLayoutName();
				return;
			}
			else
			{
				foreach (AssetRec asset in assets)
				{
					// Each asset is dispatched on its type GUID; assets of any type not listed
					// below are skipped.
					switch (asset.AssetTypeID.ToString())
					{
						case "69eda3d7-1aa2-4bbf-8fbf-140d77a5a512":
							// The asset is used directly if it is already the record type,
							// otherwise it is resolved through AssetFactory; its file path becomes
							// the layer description.
							TProjectRec project = asset as TProjectRec ?? AssetFactory.ResolveProjectFromAsset(asset) as TProjectRec;
							this.AddDesign(project.Design, project, project.FilePath);
							this.sheetViewer.NestLayout.ConvertToCurrentUOM();
							break;

						case "73b57357-3053-4a9d-92e4-b796572a86c4":
							TBoxProjectRec project1 = asset as TBoxProjectRec ?? AssetFactory.ResolveProjectFromAsset(asset) as TBoxProjectRec;
							// A box shown as Both is split into two layers. The record is switched
							// to Base, given a new ID and cloned, then switched to Lid, given
							// another new ID and cloned again, so the two layers have distinct IDs
							// and the suffixes _Base and _Lid.
							if(project1.SetupInfo.DisplayType == Torriro.Plugins.Boxes.BoxDisplayType.Both)
							{
								project1.SetupInfo.DisplayType = Torriro.Plugins.Boxes.BoxDisplayType.Base;
								project1.ID = Guid.NewGuid();
								float offset = 0;

								this.AddBox(project1.Clone(), project1.Clone(), Path.GetFileNameWithoutExtension(project1.FilePath) + "_Base");
								project1.SetupInfo.DisplayType = Torriro.Plugins.Boxes.BoxDisplayType.Lid;
								project1.ID = Guid.NewGuid();
								this.AddBox(project1.Clone(), project1.Clone(), Path.GetFileNameWithoutExtension(project1.FilePath) + "_Lid", 
									new PointF(this.sheetViewer.RailMin + offset, this.sheetViewer.RailMin));
							}
							else
							{
								// Other display types add a single layer named after the file
								// without its extension.
								this.AddBox(project1.Clone(), project1.Clone(), Path.GetFileNameWithoutExtension(project1.FilePath));
							}
							this.sheetViewer.NestLayout.ConvertToCurrentUOM();
							break;

						case "2b306c15-3061-42ed-8d2c-65a6a04a2448":
							string file = asset.GetFullFilePath();
							string pathData = string.Empty;

							// Path data comes from the record itself when it is a PathProjectRec.
							// Otherwise, if the file exists, a .wpx file (matched
							// case-insensitively) is read through PathFile and any other file is
							// read as plain text. If neither source applies, the data stays empty
							// and the asset is skipped.
							if (asset is PathProjectRec)
							{
								pathData = (asset as PathProjectRec).PathData;
							}
							else if (File.Exists(file))
							{
								if (Path.GetExtension(file).ToLower() == ".wpx")
								{
									// Load the path file
									PathFile pathFile = new PathFile();
									pathFile.LoadWPX(file);
									pathData = pathFile.PathStr;
								}
								else
								{
									pathData = File.ReadAllText(file);
								}
							}

							if (pathData != string.Empty)
							{
								// The data is split on '*' with empty pieces dropped. Each piece
								// is scaled from its own SPI to the current unit, its scale
								// markers are set to 1, and it is rejoined with a trailing '*', so
								// "A*B*" becomes "A'*B'*".
								string[] paths = pathData.Split("*".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
								string newPathStr = string.Empty;

                                for (int i = 0; i < paths.Length; i++)
                                {
                                    float filePathDPI = PathStringUtil.ReadPathSPI(paths[i], 1f);
                                    paths[i] = PathStringUtil.ScalePathString(paths[i], filePathDPI, CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches);
                                    paths[i] = PathStringUtil.ReplacePathScales(paths[i], 1f);
                                    newPathStr += paths[i] + "*";
                                }

								this.AddPaths(newPathStr, asset, Path.GetFileNameWithoutExtension(file));
							}
							break;
					}
				}
			}

			// Sprites are rebuilt once after all assets are added, not once per asset.
			this.sheetViewer.RefreshSprites();

			// With more than one asset, the auto-nesting dialog opens modally. On OK the selection
			// is cleared and the first sheet is shown; on cancel the added layers stay where they
			// were placed.
			if (assets.Count > 1)
			{
				frmAutoNesting autoNesting = new frmAutoNesting(this);

				if (autoNesting.ShowDialog() == DialogResult.OK)
				{
					this.sheetViewer.Selection.Clear();
					this.sheetViewer.CurrentSheet = 0;
				}
			}
		}
		#endregion Layer management methods
	}
}
