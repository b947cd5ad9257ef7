// frmNesting: the handlers its designer wires that its other pieces lack (layout, sheet, edit,
// cut order, zoom and help menus and buttons, the sheet rows), the property panels it switches
// between, and packing the designs onto the sheet for frmAutoNesting.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Torriro.Common;
using Torriro.Common.Business;
using Torriro.Common.Controls;
using Torriro.Common.Core;
using Torriro.Common.Products;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Common.Project.RenderEngine;
using Torriro.Common.UI;
using Torriro.CutEngine.Business;
using Torriro.CutEngine.UI;
using Torriro.Designer.Business;
using Torriro.Designer.Editor;

namespace Torriro.Designer.CutPreview
{
	public partial class frmNesting : frmWizBaseForm
	{
		#region Display
		/// <summary>
		/// An unsaved layout (empty FileName) shows a localized default name; a saved one shows its
		/// file name without folder or extension.
		/// </summary>
		private void UpdateLayoutName()
		{
			string fileName = sheetViewer.NestLayout.FileName;
			lblDesignName.Text = string.IsNullOrEmpty(fileName) ? Localization.GetLocaleString(16099) : Path.GetFileNameWithoutExtension(fileName);
		}

		private void DisplayStatus()
		{
			// The counter shows how many sheets the layout has, while the layer count is that of
			// the current sheet only; CurrentSheet -1 means no sheet is current, which shows 0.
			lblCounter.Text = Localization.GetLocaleString(17432) + ": " + sheetViewer.SheetCount.ToString();
			lblNumLayers.Text = sheetViewer.CurrentSheet > -1 ? sheetViewer.NestLayout[sheetViewer.CurrentSheet].Count.ToString() : "0";
		}

		private void SetAutoCutOrderState()
		{
			// The menu check, the override toggle and the cut order buttons all follow the
			// layout's AutoCutOrder flag: the toggle is pressed and reset is enabled only in
			// manual order. The move buttons also need a selected row, and move down copies move
			// up's state, so it must be set after it.
			bool auto = sheetViewer.NestLayout.AutoCutOrder;
			autoCutOrderToolStripMenuItem.Checked = auto;
			toggleCutOrderOverride.TabDown = !auto;
			btnCutOrderReset.Enabled = !auto;
			btnCutOrderMoveUp.Enabled = !auto && lbCutOrder.SelectedIndices.Count > 0;
			btnCutOrderMoveDown.Enabled = btnCutOrderMoveUp.Enabled;
		}

		/// <summary>
		/// Keeps the commands that need a selection, a design or a second sheet in step with the
		/// layout.
		/// </summary>
		private void LayoutChanged()
		{
			bool selected = sheetViewer.SelectionCount > 0;
			cutToolStripMenuItem.Enabled = selected;
			copyToolStripMenuItem.Enabled = selected;
			deleteToolStripMenuItem.Enabled = selected;
			rotateSelectionToolStripMenuItem.Enabled = selected;
			deleteCurrentSheetToolStripMenuItem.Enabled = sheetViewer.SheetCount > 1;
			// Sending to cut looks at every sheet, so an empty current sheet still allows it when
			// any other sheet holds a layer.
			btnSendToCMC.Enabled = sheetViewer.NestLayout.Sheets.Any(sheet => sheet.Count > 0);
		}

		/// <summary>
		/// The sheets are listed six rows at a time; the scroll bar's value is the first row's
		/// sheet number.
		/// </summary>
		private void SetLayersVisible()
		{
			int count = sheetViewer.SheetCount;
			for (int x = 1; x <= 6; x++)
			{
				// Each row shows only when the layout has at least that many sheets; with more
				// than six sheets all six rows stay visible and scrolling changes what they hold.
				bool visible = x <= count;
				pnlLayerControls.Controls["lblLayer" + x].Visible = visible;
				pnlLayerControls.Controls["msLayer" + x].Visible = visible;
				pnlLayerControls.Controls["lblThickness" + x].Visible = visible;
				pnlLayerControls.Controls["lblSKU" + x].Visible = visible;
			}

			// With the first row showing sheet number Value, a Maximum of count - 5 lets the last
			// row reach the last sheet: 8 sheets give Maximum 3, and Value 3 fills the rows with
			// sheets 3 to 8. Math.Max keeps the Maximum at least 1 for small layouts, where the
			// bar is hidden anyway.
			vsbSheetScroll.Maximum = Math.Max(count - 5, 1);
			vsbSheetScroll.Visible = count > 6;
			// The box layer panel shows only when the current sheet holds a BoxMat layer; no
			// current sheet hides it.
			pnlBoxLayer.Visible = sheetViewer.CurrentSheet > -1 && sheetViewer.NestLayout[sheetViewer.CurrentSheet].Any(layer => layer.Type == LayerType.BoxMat);
		}

		private void SetLayerInfo()
		{
			for (int x = 1; x <= 6; x++)
			{
				// Row x shows sheet index Value + x - 2, so with Value 1 row 1 is index 0. Rows
				// past the last sheet are skipped and left as they are.
				int sheetIndex = vsbSheetScroll.Value + x - 2;
				if (sheetIndex >= sheetViewer.SheetCount)
					continue;

				Sheet sheet = sheetViewer.NestLayout[sheetIndex];
				// When no product is found for the sheet's ProductID, the row shows a localized
				// placeholder SKU, the sheet's own thickness and a white swatch.
				TProductRec product = ProductGlobals.GetProduct(sheet.ProductID);
				pnlLayerControls.Controls["lblLayer" + x].Text = (sheetIndex + 1).ToString();
				pnlLayerControls.Controls["lblSKU" + x].Text = product != null ? product.PrimarySKU : Localization.GetLocaleString(17423);
				pnlLayerControls.Controls["lblThickness" + x].Text = (product != null ? product.Thickness : sheet.Thickness).ToString();
				(pnlLayerControls.Controls["msLayer" + x] as WizMatSample).SwatchTexture = (product != null ? product.Rgb : Color.White).BitmapFromColor(10);
			}
		}

		private void HighlightCurrentLayer()
		{
			for (int x = 1; x <= 6; x++)
			{
				// The current sheet's row gets white text and the default cursor; every other row
				// gets black text and a hand cursor, since clicking it picks that sheet.
				bool current = vsbSheetScroll.Value + x - 2 == sheetViewer.CurrentSheet;
				foreach (string name in new[] { "lblLayer", "lblSKU", "lblThickness" })
				{
					Control label = pnlLayerControls.Controls[name + x];
					label.ForeColor = current ? Color.White : Color.Black;
					label.Cursor = current ? Cursors.Default : Cursors.Hand;
				}
				pnlLayerControls.Controls["msLayer" + x].Cursor = current ? Cursors.Default : Cursors.Hand;
			}
			// Invalidating makes pnlLayerControls_Paint draw the highlight band behind the new
			// current row.
			pnlLayerControls.Invalidate();
		}

		private void pnlLayerControls_Paint(object sender, PaintEventArgs e)
		{
			// This reverses the row mapping of SetLayerInfo: with Value 3 and current index 4, row
			// = 4 - 3 + 2 = 3. A current sheet scrolled outside the six rows, or -1, draws no
			// band.
			int row = sheetViewer.CurrentSheet - vsbSheetScroll.Value + 2;
			if (row < 1 || row > 6)
				return;

			Control ms = pnlLayerControls.Controls["msLayer" + row];
			// The band spans the panel's width and is inset from the swatch: 5 pixels below its
			// top and 11 pixels shorter.
			using (SolidBrush brush = new SolidBrush(ThemeSupport.CutPreviewHightlightColor))
				e.Graphics.FillRectangle(brush, new Rectangle(0, ms.Top + 5, pnlLayerControls.Width, ms.Height - 11));
		}

		/// <summary>
		/// A click on a sheet row (its number, swatch, SKU or thickness) shows that sheet.
		/// </summary>
		private void LayerControl_Click(object sender, EventArgs e)
		{
			// Each row control's Tag holds its row number, mapped to a sheet index as in
			// SetLayerInfo; a click on a row with no sheet behind it is ignored.
			int sheetIndex = vsbSheetScroll.Value + Framework.ToInt((sender as Control).Tag) - 2;
			if (sheetIndex >= 0 && sheetIndex < sheetViewer.SheetCount)
				sheetViewer.CurrentSheet = sheetIndex;
		}

		private void vsbSheetScroll_ValueChanged(object sender, EventArgs e)
		{
			// Scrolling only changes which sheets the six rows hold, so their texts and highlight
			// are redone while their visibility stays.
			SetLayerInfo();
			HighlightCurrentLayer();
		}

		/// <summary>
		/// No selection shows the sheet's panel, one layer the layer's, more the layers' panel.
		/// </summary>
		private void ChangePropPanel(NestPropPanel panel)
		{
			// Asking again for the panel kind already shown refreshes it in place instead of
			// rebuilding it.
			if (propPanel != null && currentPanel == panel)
			{
				propPanel.UpdatePanel();
				return;
			}

			// The old panel is removed and disposed before the new one is made, so wizPanel1 only
			// ever holds one property panel.
			if (propPanel != null)
			{
				wizPanel1.Controls.Remove(propPanel);
				propPanel.Dispose();
			}

			switch (panel)
			{
				case NestPropPanel.Layer:
					propPanel = new ucNestPropertiesLayer();
					break;
				case NestPropPanel.Layers:
					propPanel = new ucNestPropertiesLayers();
					break;
				// Any value other than Layer or Layers, Sheet included, gets the sheet panel.
				default:
					propPanel = new ucNestPropertiesSheet();
					break;
			}
			currentPanel = panel;
			propPanel.Dock = DockStyle.Fill;
			wizPanel1.Controls.Add(propPanel);
			// InitPanel runs after the panel is docked and added, handing it the viewer it reads
			// and edits.
			propPanel.InitPanel(sheetViewer);
		}

		private void AfterLayoutChange()
		{
			// Redoes every display after the layout or current sheet changes. The rows are shown
			// and the scroll range set before their texts and highlight are filled, and the
			// preview is refreshed last.
			SetLayersVisible();
			SetLayerInfo();
			HighlightCurrentLayer();
			DisplayProperties();
			DisplayCutOrder();
			DisplayStatus();
			SetAutoCutOrderState();
			UpdateLayoutName();
			LayoutChanged();
			RefreshPreview();
		}
		#endregion

		#region Form
		private void frmNesting_Shown(object sender, EventArgs e)
		{
			// Focus is given once the form is on screen, so keys go to the viewer from the start.
			sheetViewer.Focus();
		}

		private void frmNesting_FormClosing(object sender, FormClosingEventArgs e)
		{
			ControllerGlobals.CMC.LeftZone.Configs.BoundsErrorsReset();
		}

		private void frmNesting_FormClosed(object sender, FormClosedEventArgs e)
		{
			// The shared reference is cleared only while it still points at this form, so a newer
			// instance is not dropped.
			if (singleton == this)
				singleton = null;
		}

		private void sheetViewer_ZoomChanged(object sender, EventArgs e)
		{
			// Keeps the overview pane in step with the viewer however the zoom changed, by button
			// or by rectangle drag.
			sheetZoomView.UpdateView();
		}
		#endregion

		#region Layout menu
		private void newLayoutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// A new layout gets one sheet with an empty product ID, as the layout always keeps at
			// least one sheet.
			sheetViewer.SetNestLayout(new NestingLayout());
			sheetViewer.AddSheet(Guid.Empty);
			AfterLayoutChange();
		}

		/// <summary>
		/// A layout file is loaded through its asset record, as the browser hands it on.
		/// </summary>
		private void loadLayoutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Each layout extension becomes one filter entry whose label is "*" plus the extension
			// and whose pattern lists the lower- and upper-case forms, so ".ext" gives
			// "*.ext|*.ext;*.EXT".
			using (OpenFileDialog open = new OpenFileDialog())
			{
				// Saved files carry their extension in capitals, and Mono's dialog matches its case.
				open.Filter = string.Join("|", AssetUtil.AssetFileExtensions.Where(t => t.Value == Types.Project.NestLayout.guid).Select(t => "*" + t.Key + "|*" + t.Key + ";*" + t.Key.ToUpper()));
				if (open.ShowDialog(this) != DialogResult.OK)
					return;

				// A file with no asset record gets a new record holding its path and the nest
				// layout type, so AddDesignObjects takes both cases alike.
				AssetRec asset = AssetRec.LoadAssetByFileName(open.FileName) ?? new AssetRec { FilePath = open.FileName, AssetTypeID = Types.Project.NestLayout.guid };
				AddDesignObjects(new AssetList { asset });
			}
			// Reached only after a file was picked; cancelling returns inside the using block and
			// leaves the displays as they were.
			AfterLayoutChange();
		}

		private void saveLayoutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			LayoutUtil.SaveLayout(sheetViewer);
			// The name is redisplayed because it is read from the layout's FileName, which saving
			// can set.
			UpdateLayoutName();
		}

		private void saveLayoutAsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			LayoutUtil.SaveLayout(sheetViewer, true);
			UpdateLayoutName();
		}

		/// <summary>
		/// Removes the layout's file and record after asking, and starts a new layout.
		/// </summary>
		private void deleteLayoutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			string fileName = sheetViewer.NestLayout.FileName;
			// Only a layout saved to a file that still exists can be deleted; otherwise it returns
			// without asking.
			if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName))
				return;
			if (MessageBox.Show(Localization.GetLocaleString(1192) + " " + Path.GetFileName(fileName) + "?", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				return;

			// The asset record, if there is one, goes before the file; the new-layout handler then
			// replaces the layout with an empty one-sheet layout and redisplays.
			AssetRec.LoadAssetByFileName(fileName)?.Delete();
			File.Delete(fileName);
			newLayoutToolStripMenuItem_Click(sender, e);
		}

		private void addSheetToolStripMenuItem_Click(object sender, EventArgs e)
		{
			sheetViewer.AddSheet(Guid.Empty);
			AfterLayoutChange();
		}

		private void deleteCurrentSheetToolStripMenuItem_Click(object sender, EventArgs e)
		{
			int index = sheetViewer.CurrentSheet;
			// The last remaining sheet is kept; LayoutChanged also disables this item then.
			if (index < 0 || sheetViewer.SheetCount < 2)
				return;

			sheetViewer.NestLayout.RemoveAt(index);
			sheetViewer.NestLayout.RemoveOrphanedProjects();
			// The current index stays put, moving back one when the last sheet was deleted: with 3
			// sheets, deleting index 2 leaves 2 and makes index 1 current.
			sheetViewer.CurrentSheet = Math.Min(index, sheetViewer.SheetCount - 1);
			AfterLayoutChange();
		}

		/// <summary>
		/// The layout always keeps one sheet, so an empty one replaces them.
		/// </summary>
		private void deleteAllSheetsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			sheetViewer.RemoveAllSheets();
			sheetViewer.NestLayout.RemoveOrphanedProjects();
			sheetViewer.AddSheet(Guid.Empty);
			AfterLayoutChange();
		}

		private void syncLayersAcrossSheetsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			sheetViewer.SyncLayers();
		}

		private void showCutOrderToolStripMenuItem_Click(object sender, EventArgs e)
		{
			showCutOrderToolStripMenuItem.Checked = !showCutOrderToolStripMenuItem.Checked;
			// The check mark is flipped here and decides whether the cut order group is shown.
			wgbCutOrder.Visible = showCutOrderToolStripMenuItem.Checked;
		}

		/// <summary>
		/// Also the override toggle's click: pressed, the user sets the cut order by hand.
		/// </summary>
		private void autoCutOrderToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The menu item flips the layout's flag, while the toggle's TabDown is read as the new
			// state, pressed meaning manual order.
			bool auto = sender == toggleCutOrderOverride ? !toggleCutOrderOverride.TabDown : !sheetViewer.NestLayout.AutoCutOrder;
			sheetViewer.NestLayout.AutoCutOrder = auto;
			// Turning auto order back on recomputes every sheet's cut order; turning it off keeps
			// each sheet's present order as the start for editing by hand.
			if (auto)
				sheetViewer.NestLayout.Sheets.ForEach(sheet => sheet.UpdateCutOrder());
			sheetViewer.RefreshSprites();
			SetAutoCutOrderState();
			DisplayCutOrder();
		}
		#endregion

		#region Designs
		/// <summary>
		/// Design, box and path files picked from disk are added through their asset records.
		/// </summary>
		private void btnAddDesign_Click(object sender, EventArgs e)
		{
			using (OpenFileDialog open = new OpenFileDialog())
			{
				var types = AssetUtil.AssetFileExtensions.Where(t => t.Value == Types.Project.Design.guid || t.Value == Types.Project.Box.guid || t.Value == Types.Project.Path.guid);
				// Saved files carry their extension in capitals, and Mono's dialog matches its case.
				open.Filter = string.Join("|", types.Select(t => "*" + t.Key + "|*" + t.Key + ";*" + t.Key.ToUpper()));
				open.Multiselect = true;
				if (open.ShowDialog(this) != DialogResult.OK)
					return;

				AssetList assets = new AssetList();
				foreach (string fileName in open.FileNames)
				{
					// A file with no record is typed by looking up its lower-cased extension in
					// the same table the filter came from, so an upper-case extension still finds
					// its type.
					assets.Add(AssetRec.LoadAssetByFileName(fileName) ?? new AssetRec { FilePath = fileName, AssetTypeID = AssetUtil.AssetFileExtensions[Path.GetExtension(fileName).ToLower()] });
				}
				AddDesignObjects(assets);
			}
			AfterLayoutChange();
		}

		private void addNewDesignToolStripMenuItem_Click(object sender, EventArgs e)
		{
			using (frmNewDesign newDesign = new frmNewDesign())
			{
				if (newDesign.ShowDialog(this) != DialogResult.OK)
					return;

				// All copies share one new project record with a fresh ID, and each is added as
				// its own copy; a Copies value below 1 still adds one.
				TProjectRec project = new TProjectRec { ID = Guid.NewGuid(), Design = newDesign.Design };
				for (int i = 0; i < Math.Max(newDesign.Copies, 1); i++)
					AddDesign(newDesign.Design, project, Localization.GetLocaleString(16099));
			}
			AfterLayoutChange();
		}

		private void packDesignsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			using (frmAutoNesting autoNesting = new frmAutoNesting(this))
			{
				if (autoNesting.ShowDialog(this) == DialogResult.OK)
				{
					// Only an accepted packing clears the selection and shows the first sheet; the
					// displays are redone either way.
					sheetViewer.Selection.Clear();
					sheetViewer.CurrentSheet = 0;
				}
			}
			AfterLayoutChange();
		}

		/// <summary>
		/// Packs the designs onto the sheet: each design copy (all its mat layers, one per sheet)
		/// gets the place, and a quarter turn when packed turned, of its first layer in the
		/// packing. Designs the packing leaves over keep their places. allDesigns packs the
		/// copies of every sheet, not only the current sheet's; useDrops lets smaller designs go
		/// into the openings of larger ones; syncLayers moves a copy's other layers with it.
		/// </summary>
		public async Task PackDesignsAsync(bool allDesigns, bool useDrops, bool syncLayers, float threshold, float padding, bool checkAllRotations, frmAutoNesting progress, CancellationToken ct)
		{
			NestingLayout layout = sheetViewer.NestLayout;
			// With no current sheet nothing is packed.
			if (sheetViewer.CurrentSheet < 0)
				return;

			IEnumerable<NestLayer> layers = allDesigns ? layout.Sheets.SelectMany(sheet => sheet) : layout[sheetViewer.CurrentSheet];
			// One entry per design copy: layers are grouped by project and copy index, and the
			// lowest LayerNum stands for the copy. A copy with mat layers 1 and 2 packs once, as
			// layer 1; packed images refer back to this list by index.
			List<NestLayer> designs = layers.GroupBy(layer => new { layer.ProjectID, layer.CopyIndex }).Select(copy => copy.OrderBy(layer => layer.LayerNum).First()).ToList();
			if (designs.Count == 0)
				return;

			float railMin = sheetViewer.RailMin;
			// The packing area is the sheet less the rail on each axis, and packed positions are
			// later offset by railMin to land inside the rail.
			SizeF sheetSize = sheetViewer.GetCurrentSheetSize();
			// The padding is set on NestMapper before the images are built and packed.
			NestMapper.MasterPad = padding;
			List<ImageInfo> images = ZipLists(designs, useDrops);
			progress.UpdateProgress(10);

			// Packing runs off the UI thread. The token can stop it before it starts, and the
			// check after it throws OperationCanceledException to the caller, so a cancel during
			// packing discards the result.
			List<NestingSprite> packed = await Task.Run(() => DesignPacker.PackDesigns(checkAllRotations, sheetSize.Width - railMin, sheetSize.Height - railMin, images, threshold), ct);
			ct.ThrowIfCancellationRequested();
			progress.UpdateProgress(80);
			// With no result, no layer moves. Only the first result, packed[0], is used, and
			// designs missing from its MappedImages keep their places.
			if (packed == null || packed.Count == 0)
				return;

			foreach (MappedImageInfo mapped in packed[0].MappedImages)
			{
				NestLayer design = designs[mapped.ImageInfo.id];
				// A copy counts as turned when its packed width differs from its outside width by
				// more than 0.001: a 10 by 6 design packed 6 wide is turned. A square design never
				// counts as turned.
				bool turned = Math.Abs(mapped.ImageInfo.Width - design.OutsideSize.Width) > 0.001f;
				// Without syncLayers only the standing layer moves, and the copy's layers on other
				// sheets stay where they were.
				var copy = syncLayers ? layout.GetLayersByProjectID(design.ProjectID, design.CopyIndex) : new List<NestLayer> { design };
				foreach (NestLayer layer in copy)
				{
					// Rotation is in radians and is replaced, not added to: a quarter turn or
					// none.
					layer.Rotation = turned ? (float)(Math.PI / 2) : 0;
					layer.RotatedLocation = new PointF(railMin + mapped.X, railMin + mapped.Y);
				}
			}

			// Only sheets in auto cut order get a new order; sheets ordered by hand keep theirs.
			layout.Sheets.Where(sheet => sheet.AutoCutOrder).ToList().ForEach(sheet => sheet.UpdateCutOrder());
			sheetViewer.UpdateViewer(true);
			progress.UpdateProgress(10);
		}
		#endregion

		#region Edit
		private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
		{
			sheetViewer.SelectAll();
		}

		private void selectNoneToolStripMenuItem_Click(object sender, EventArgs e)
		{
			sheetViewer.SelectNone();
		}

		private void cutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Copying must come first; removing first would leave nothing selected to copy.
			sheetViewer.CopySelectedLayers();
			sheetViewer.RemoveSelectedLayers();
		}

		private void copyToolStripMenuItem_Click(object sender, EventArgs e)
		{
			sheetViewer.CopySelectedLayers();
		}

		/// <summary>
		/// Pasted layers go where new designs go: at the rail.
		/// </summary>
		private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
		{
			sheetViewer.PasteLayers(new PointF(sheetViewer.RailMin, sheetViewer.RailMin));
		}

		private void btnDeleteSelectedLayers_Click(object sender, EventArgs e)
		{
			sheetViewer.RemoveSelectedLayers();
		}

		private void btnRotate_Click(object sender, EventArgs e)
		{
			sheetViewer.RotateSelectedLayers();
		}

		private void btnUndo_Click(object sender, EventArgs e)
		{
			// Undo reports whether anything was undone, and only then are the displays redone.
			if (sheetViewer.Undo())
				AfterLayoutChange();
		}

		/// <summary>
		/// Lines the selected layers up on the edge the button's Tag names (L, R, T or B) of the
		/// outermost of them; a layer's Y runs up from its bottom edge.
		/// </summary>
		private void AlignLayers_Click(object sender, EventArgs e)
		{
			NestLayers layers = sheetViewer.GetSelectedLayers();
			if (layers.Count < 2)
				return;

			string edge = (sender as Control).Tag as string;
			// Because Y runs up, RotatedBounds.Top is a layer's lowest Y and Bottom its highest.
			// Layers spanning Y 2 to 5 and 4 to 9 give bottom 2 and top 9, so "T" moves the first
			// layer to 9 - 3 = 6.
			float left = layers.Min(layer => layer.RotatedBounds.Left);
			float right = layers.Max(layer => layer.RotatedBounds.Right);
			float bottom = layers.Min(layer => layer.RotatedBounds.Top);
			float top = layers.Max(layer => layer.RotatedBounds.Bottom);
			foreach (NestLayer layer in layers)
			{
				RectangleF bounds = layer.RotatedBounds;
				PointF location = bounds.Location;
				// A Tag other than the four letters leaves each location as it was.
				switch (edge)
				{
					case "L": location.X = left; break;
					case "R": location.X = right - bounds.Width; break;
					case "B": location.Y = bottom; break;
					case "T": location.Y = top - bounds.Height; break;
				}
				layer.RotatedLocation = location;
			}
			sheetViewer.UpdateViewer(false);
			// The selection handler runs again so the property panel shows the moved positions.
			sheetViewer_SelectedLayerChanged(sheetViewer, e);
		}
		#endregion

		#region Cut order
		private void lbCutOrder_SelectedIndexChanged(object sender, EventArgs e)
		{
			// While isLoading is set, selection changes made while the list is filled do not feed
			// back into the viewer.
			if (isLoading)
				return;

			// List rows match SheetSprites by index; each picked row selects its whole design copy
			// by project ID and copy index.
			List<NestLayer> picked = lbCutOrder.SelectedIndices.Cast<int>().Select(i => sheetViewer.SheetSprites[i].Layer).ToList();
			sheetViewer.Selection.Clear();
			foreach (NestLayer layer in picked)
				sheetViewer.SelectByID(layer.ProjectID, layer.CopyIndex);
		}

		private void btnCutOrderMoveUp_MouseDown(object sender, MouseEventArgs e)
		{
			MoveInCutOrder(-1);
		}

		private void btnCutOrderMoveDown_MouseDown(object sender, MouseEventArgs e)
		{
			MoveInCutOrder(1);
		}

		private void MoveInCutOrder(int step)
		{
			if (lbCutOrder.SelectedIndices.Count == 0 || sheetViewer.CurrentSheet < 0)
				return;

			Sheet sheet = sheetViewer.NestLayout[sheetViewer.CurrentSheet];
			// Only the first selected row moves, one place from its position in the sheet: a step
			// of -1 moves it up, +1 down.
			int index = sheet.IndexOf(sheetViewer.SheetSprites[lbCutOrder.SelectedIndices[0]].Layer);
			sheet.ChangeCutOrder(index, index + step);
			sheetViewer.RefreshSprites();
			DisplayCutOrder();
		}

		private void btnCutOrderReset_Click(object sender, EventArgs e)
		{
			if (sheetViewer.CurrentSheet < 0)
				return;

			// Only the current sheet's order is recomputed, and the list is then rebuilt to match.
			sheetViewer.NestLayout[sheetViewer.CurrentSheet].UpdateCutOrder();
			sheetViewer.RefreshSprites();
			DisplayCutOrder();
		}
		#endregion

		#region Cut
		/// <summary>
		/// Hands a copy of the layout to the cut screen; the nesting screen waits hidden until
		/// the cut screen closes.
		/// </summary>
		private void btnSendToCMC_Click(object sender, EventArgs e)
		{
			// The cut screen works on a clone of the layout, so its changes do not reach this one.
			// This form stays hidden while the modal cut screen is open, and is shown again unless
			// it was disposed meanwhile.
			frmCutPreview cutPreview = frmCutPreview.CreateSingleton(sheetViewer.NestLayout.Clone());
			Hide();
			cutPreview.ShowDialog();
			if (!IsDisposed)
				Show();
		}

		private void singleZoneToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Both zone items open the same cut screen, as the handler does not use its sender.
			btnSendToCMC_Click(sender, e);
		}

		private void dualZoneToolStripMenuItem_Click(object sender, EventArgs e)
		{
			btnSendToCMC_Click(sender, e);
		}
		#endregion

		#region Zoom
		private void btnZoomHome_Click(object sender, EventArgs e)
		{
			// A zoom factor of 1 is the home view, and 1 is also the floor that zooming out stops
			// at.
			sheetViewer.ZoomFactor = 1;
			sheetZoomView.UpdateView();
		}

		private void btnZoomRect_Click(object sender, EventArgs e)
		{
			// The next drag on the viewer zooms to the dragged rectangle instead of selecting.
			sheetViewer.DragMode = DesignEditor.DragSelectionMode.Zoom;
		}

		private void btnZoonIn_Click(object sender, EventArgs e)
		{
			// Zoom goes up one whole step per click with no upper limit here.
			sheetViewer.ZoomFactor += 1.0f;
			sheetZoomView.UpdateView();
		}

		private void btnZoonOut_Click(object sender, EventArgs e)
		{
			sheetViewer.ZoomFactor = Math.Max(sheetViewer.ZoomFactor - 1.0f, 1.0f);
			sheetZoomView.UpdateView();
		}
		#endregion

		#region Help
		private void frmNesting_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			HelpSystem.LaunchHelpConsole(string.Empty);
		}

		private void pnlOptions_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			// Each panel's help request opens the same help console as the form's own.
			frmNesting_HelpRequested(sender, hlpevent);
		}

		private void pnlSheets_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			frmNesting_HelpRequested(sender, hlpevent);
		}

		private void pnlStatus_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			frmNesting_HelpRequested(sender, hlpevent);
		}

		private void wgbCutOrder_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			frmNesting_HelpRequested(sender, hlpevent);
		}

		private void wgbZoom_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			frmNesting_HelpRequested(sender, hlpevent);
		}

		private void manualToolStripMenuItem_Click(object sender, EventArgs e)
		{
			HelpSystem.LaunchHelpConsole(string.Empty);
		}

		private void frameshopHelpToolStripMenuItem_Click(object sender, EventArgs e)
		{
			HelpSystem.LaunchHelpConsole(string.Empty);
		}

		private void torriroKnowledgeBaseToolStripMenuItem_Click(object sender, EventArgs e)
		{
			HelpSystem.LaunchKnowledgeBase();
		}

		private void torriroWebToolStripMenuItem_Click(object sender, EventArgs e)
		{
			System.Diagnostics.Process.Start("http://" + Localization.GetLocaleString(1999));
		}
		#endregion
	}
}
