using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using Torriro.Common;
using Torriro.Common.Core;
using Torriro.Common.Products;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Common.Project.RenderEngine;
using Torriro.CutEngine.Business;
using Torriro.Plugins.Boxes;

namespace Torriro.CutEngine.UI
{
	/// <summary>
	/// The nesting canvas of the cut preview and nesting screens. It shows the current sheet of a
	/// nesting layout with its layers as sprites (world Y grows upward from the sheet's bottom
	/// left), places the layout's designs, boxes and paths on sheets, lets layers be selected,
	/// dragged, positioned, rotated, copied, pasted and removed with undo, and gives each sheet's
	/// cut path.
	/// </summary>
	public class NestViewer : DesignEditor
	{
		/// <summary>
		/// Pixels. The ruler sits along the left and bottom of the sheet, and SetDesignScale leaves
		/// room for it.
		/// </summary>
		private const int RulerSize = 16;

		private NestingLayout nestLayout = new NestingLayout();
		private int currentSheet = -1;
		private readonly LayerSprites sheetSprites = new LayerSprites();
		private readonly LayerSelectionControl selection = new LayerSelectionControl();
		private readonly NestUndoStack undoStack = new NestUndoStack();
		private readonly NestLayers clipboard = new NestLayers();
		private SizeF sheetSize = SizeF.Empty;
		private SizeF boardSize = SizeF.Empty;
		private float railMin;
		private float moveIncrement = 0.0625f;
		private int displayMargin = 10;
		private bool showCurrentLayerOnly;
		private bool showPreviousCuts;
		private bool showMoves;
		private bool showRuler;
		private bool showUncuttableRegion;
		/// <summary>
		/// -1 shows no progress.
		/// </summary>
		private int waypointIndex = -1;
		private Circuits waypoints;
		private Zone zone;

		private bool draggingLayers;
		private bool draggingBand;
		private PointF dragStart;
		private List<RectangleF> dragStartPositions;
		private NestUndoLayer dragUndo;
		private RectangleF dragRectangle = RectangleF.Empty;
		private NestLayerSprite hoverSprite;
		private readonly ContextMenuStrip contextMenu = new ContextMenuStrip();
		private Point contextMenuLocation;

		public event EventHandler SelectedLayerChanged;
		public event EventHandler SelectedLayerMoved;
		public event EventHandler CurrentSheetChanged;
		public event EventHandler SheetSizeChanged;
		public event EventHandler NumLayersChanged;
		public event EventHandler LayerNeedsUpdate;
		public event EventHandler LayerPasted;
		public event EventHandler ZoomChanged;
		public event EventHandler ConfigHintClicked;
		public event ObjectHoverEventHandler ObjectHover;
		public event MenuFunctionEventHandler ContextMenuItemSelected;

		/// <summary>
		/// ContextMenu_Click reads each item's Tag as its MenuFunction.
		/// </summary>
		public NestViewer()
		{
			selection.Container = this;
			AddMenuItem(contextMenu, Localization.GetLocaleString(5017), MenuFunction.Cut, false, ContextMenu_Click);
			AddMenuItem(contextMenu, Localization.GetLocaleString(5018), MenuFunction.Copy, false, ContextMenu_Click);
			AddMenuItem(contextMenu, Localization.GetLocaleString(5019), MenuFunction.Paste, false, ContextMenu_Click);
			AddMenuItem(contextMenu, Localization.GetLocaleString(1192), MenuFunction.Delete, false, ContextMenu_Click);
			AddMenuItem(contextMenu, Localization.GetLocaleString(1733), MenuFunction.Rotate90, false, ContextMenu_Click);
		}

		#region Properties
		public NestingLayout NestLayout
		{
			get { return nestLayout; }
		}

		public int SheetCount
		{
			get { return nestLayout.Count; }
		}

		/// <summary>
		/// The index of the sheet shown, -1 when the layout has none. Setting it clears the
		/// selection.
		/// </summary>
		public int CurrentSheet
		{
			get { return currentSheet; }
			set
			{
				// Clamped to -1..Count-1: 5 with three sheets gives 2, and any value with no
				// sheets gives -1. The waypoints and sprites are rebuilt for the new sheet.
				currentSheet = Math.Min(Math.Max(value, -1), nestLayout.Count - 1);
				selection.Clear();
				ResetWaypoints();
				RefreshSprites();
				CurrentSheetChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		private Sheet Current
		{
			get { return nestLayout[currentSheet]; }
		}

		/// <summary>
		/// The size new sheets get.
		/// </summary>
		public SizeF SheetSize
		{
			get { return sheetSize; }
			set { sheetSize = value; }
		}

		public SizeF BoardSize
		{
			get { return boardSize; }
			set { boardSize = value; }
		}

		/// <summary>
		/// The width of the cutter's rail along the left and bottom edges of a sheet, where
		/// nothing can be cut; the cut paths are measured from it.
		/// </summary>
		public float RailMin
		{
			get { return railMin; }
			set { railMin = value; Invalidate(); }
		}

		public float MoveIncrement
		{
			get { return moveIncrement; }
			set { moveIncrement = value; }
		}

		public int DisplayMargin
		{
			get { return displayMargin; }
			set { displayMargin = value; UpdateViewer(false); }
		}

		public bool ShowCurrentLayerOnly
		{
			get { return showCurrentLayerOnly; }
			set { showCurrentLayerOnly = value; Invalidate(); }
		}

		public bool ShowPreviousCuts
		{
			get { return showPreviousCuts; }
			set { showPreviousCuts = value; Invalidate(); }
		}

		public bool ShowMoves
		{
			get { return showMoves; }
			set { showMoves = value; Invalidate(); }
		}

		public bool ShowRuler
		{
			get { return showRuler; }
			set { showRuler = value; UpdateViewer(false); }
		}

		public bool ShowUncuttableRegion
		{
			get { return showUncuttableRegion; }
			set { showUncuttableRegion = value; Invalidate(); }
		}

		/// <summary>
		/// The cut of the current sheet in progress: cuts before it are drawn as done, -1 shows
		/// none.
		/// </summary>
		public int WaypointIndex
		{
			get { return waypointIndex; }
			set { waypointIndex = value; Invalidate(); }
		}

		public Zone Zone
		{
			get { return zone; }
			set { zone = value; }
		}

		public LayerSprites SheetSprites
		{
			get { return sheetSprites; }
		}

		public LayerSelectionControl Selection
		{
			get { return selection; }
		}

		public int SelectionCount
		{
			get { return selection.Sprites.Count; }
		}

		/// <summary>
		/// The world bounds of the selected layers (X left, Y bottom), empty without a selection.
		/// </summary>
		public RectangleF SelectionBounds
		{
			get { return Bounds(GetSelectedLayers()); }
		}

		public override float ZoomFactor
		{
			get { return zoomFactor; }
			set
			{
				zoomFactor = value > 0 ? value : 1;
				UpdateViewer(false);
				ZoomChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		private bool CutFromFront
		{
			// Without a zone entry for this sheet, the sheet counts as cut from the back.
			get { return zone != null && currentSheet >= 0 && currentSheet < zone.CutFromFront.Length && zone.CutFromFront[currentSheet]; }
		}

		public override Bitmap FlattenedBitmap
		{
			get
			{
				// A Bitmap cannot be made with zero width or height. The caller owns and disposes
				// the returned bitmap.
				if (Width == 0 || Height == 0)
					return null;

				Bitmap bitmap = new Bitmap(Width, Height);
				using (Graphics g = Graphics.FromImage(bitmap))
					PaintView(g);
				return bitmap;
			}
		}
		#endregion

		#region Layout and sheets
		public void SetNestLayout(NestingLayout layout)
		{
			// New layers start at the rail corner.
			SetNestLayout(layout, new PointF(railMin, railMin), sheetSize);
		}

		/// <summary>
		/// Shows the layout from its first sheet. Projects of the layout that have no layer on any
		/// sheet yet are placed at location; sheets this needs get sheetSize.
		/// </summary>
		public void SetNestLayout(NestingLayout layout, PointF location, SizeF sheetSize)
		{
			nestLayout = layout ?? new NestingLayout();
			// An empty size keeps the size new sheets already get.
			if (!sheetSize.IsEmpty)
				this.sheetSize = sheetSize;
			selection.Clear();
			// Cleared before and after placing, so placing the layout's unplaced projects cannot
			// be undone.
			undoStack.Clear();

			foreach (KeyValuePair<Guid, NestSource> project in nestLayout.Projects.ToList())
			{
				// A project counts as placed when any sheet holds a layer with its ID, so loading
				// a layout again does not duplicate layers.
				if (nestLayout.Sheets.Exists(sheet => sheet.Exists(layer => layer.ProjectID == project.Key)))
					continue;

				if (project.Value.Data is DesignProject)
					AddDesignToSheet(project.Key, project.Value.Asset.FilePath, location);
				else if (project.Value.Data is BoxSetupInfo)
					AddBoxToSheet(project.Key, project.Value.Asset.FilePath, location);
				else if (project.Value.Data is string)
					AddPathsToSheet(project.Key, project.Value.Asset.FilePath, location);
			}
			undoStack.Clear();

			CurrentSheet = nestLayout.Count > 0 ? 0 : -1;
		}

		/// <summary>
		/// Adds an empty sheet of SheetSize for the given material and shows it.
		/// </summary>
		public Sheet AddSheet(Guid productID)
		{
			Sheet sheet = NewSheet(Guid.NewGuid());
			// The layout may refuse to add a sheet.
			if (sheet == null)
				return null;

			sheet.ProductID = productID;
			CurrentSheet = nestLayout.Count - 1;
			return sheet;
		}

		private Sheet NewSheet(Guid groupID)
		{
			Sheet sheet = nestLayout.AddSheet(sheetSize);
			if (sheet != null)
			{
				sheet.AutoCutOrder = nestLayout.AutoCutOrder;
				// The record carries groupID, so sheets added while placing one project are undone
				// with its layers.
				undoStack.Push(new NestUndoSheet(NestUndoType.SheetAdd, sheet, groupID));
			}
			return sheet;
		}

		/// <summary>
		/// The sheet at index, adding sheets up to it when the layout has fewer.
		/// </summary>
		private Sheet SheetAt(int index, Guid groupID)
		{
			// Adds sheets until index exists. With one sheet and index 2, two sheets are added.
			// The loop stops with null if a sheet cannot be added.
			while (nestLayout.Count <= index)
			{
				if (NewSheet(groupID) == null)
					return null;
			}
			return nestLayout[index];
		}

		public void RemoveAllSheets()
		{
			selection.Clear();
			// No undo record is made for this.
			nestLayout.Sheets.Clear();
			CurrentSheet = -1;
		}

		/// <summary>
		/// Forgets the changes made so far: they can no longer be undone.
		/// </summary>
		public void ClearChanges()
		{
			undoStack.Clear();
		}

		public SizeF GetCurrentSheetSize()
		{
			// With no sheet shown, the size new sheets get.
			return Current != null ? Current.SheetSize : sheetSize;
		}

		public void SetCurrentSheetSize(float width, float height, bool allSheets)
		{
			// One group for all sheets, so the whole change undoes in one step. Each record is
			// pushed before that sheet's size changes.
			Guid groupID = Guid.NewGuid();
			foreach (Sheet sheet in allSheets ? nestLayout.Sheets : new List<Sheet> { Current })
			{
				if (sheet == null)
					continue;
				undoStack.Push(new NestUndoSheet(NestUndoType.SheetChange, sheet, groupID));
				sheet.SheetSize = new SizeF(width, height);
			}
			// New sheets follow the size just set.
			sheetSize = new SizeF(width, height);
			UpdateViewer(false);
			SheetSizeChanged?.Invoke(this, EventArgs.Empty);
		}

		public TProductRec GetCurrentSheetProduct()
		{
			return Current != null ? ProductGlobals.GetProduct(Current.ProductID) : null;
		}

		public void SetCurrentSheetProduct(TProductRec product)
		{
			if (Current == null)
				return;
			undoStack.Push(new NestUndoSheet(NestUndoType.SheetChange, Current));
			// A product without an ID stores Guid.Empty.
			Current.ProductID = product != null && product.ID.HasValue ? product.ID.Value : Guid.Empty;
			Invalidate();
		}

		/// <summary>
		/// The cut path of each sheet, with positions measured from the rail.
		/// </summary>
		public string[] GetSheetPaths(bool cutFromFront, bool cutOutside)
		{
			return GetSheetPaths(cutFromFront, cutOutside, 0, false);
		}

		public string[] GetSheetPaths(bool cutFromFront, bool cutOutside, double tileSpacing, bool allTiles)
		{
			// One path string per sheet, in sheet order, measured from railMin.
			return nestLayout.Sheets.Select(sheet => sheet.GetPathString(sheet.SheetSize, railMin, cutFromFront, cutOutside, allTiles, tileSpacing)).ToArray();
		}
		#endregion

		#region Adding layers
		public void AddProjectSource(NestSource source)
		{
			nestLayout.AddProject(source);
		}

		/// <summary>
		/// Places a copy of the design at location, one layer per mat layer: mat layer n goes on
		/// sheet n, which is added when the layout has fewer sheets.
		/// </summary>
		public void AddDesignToSheet(Guid projectID, string description, PointF location)
		{
			DesignProject design = ProjectData(projectID) as DesignProject;
			if (design == null)
				return;

			Guid groupID = Guid.NewGuid();
			// All layers of one placing share a copy index and an undo group.
			int copyIndex = NextCopyIndex(projectID);
			for (int layerNum = 0; layerNum < design.MatLayers.Count; layerNum++)
			{
				Sheet sheet = SheetAt(layerNum, groupID);
				if (sheet != null)
					AddLayer(new DesignLayer(sheet, location, projectID, Guid.NewGuid(), 0, layerNum, description, sheet.Count + 1), copyIndex, groupID);
			}
			LayersAdded();
		}

		public void AddBoxToSheet(Guid projectID, string description, PointF location)
		{
			BoxSetupInfo boxInfo = ProjectData(projectID) as BoxSetupInfo;
			// A box goes on the shown sheet, or on sheet 0 when none is shown.
			Sheet sheet = Current ?? SheetAt(0, Guid.NewGuid());
			if (boxInfo == null || sheet == null)
				return;

			AddLayer(new BoxLayer(boxInfo, sheet, location, projectID, Guid.NewGuid(), 0, description, sheet.Count + 1), NextCopyIndex(projectID), Guid.NewGuid());
			LayersAdded();
		}

		/// <summary>
		/// The path data holds one path per sheet, separated by '*': path n goes on sheet n.
		/// </summary>
		public void AddPathsToSheet(Guid projectID, string description, PointF location)
		{
			string pathData = ProjectData(projectID) as string;
			if (string.IsNullOrEmpty(pathData))
				return;

			Guid groupID = Guid.NewGuid();
			int copyIndex = NextCopyIndex(projectID);
			// "a**b" splits into "a", "" and "b". The empty piece is skipped but keeps its index,
			// so "b" goes on sheet 2.
			string[] paths = pathData.Split("*".ToCharArray());
			for (int layerNum = 0; layerNum < paths.Length; layerNum++)
			{
				if (string.IsNullOrEmpty(paths[layerNum]))
					continue;
				Sheet sheet = SheetAt(layerNum, groupID);
				if (sheet != null)
					AddLayer(new PathLayer(paths[layerNum], sheet, location, projectID, Guid.NewGuid(), 0, layerNum, description, sheet.Count + 1), copyIndex, groupID);
			}
			LayersAdded();
		}

		private object ProjectData(Guid projectID)
		{
			NestSource source;
			return nestLayout.Projects.TryGetValue(projectID, out source) ? source.Data : null;
		}

		private int NextCopyIndex(Guid projectID)
		{
			// The highest copy index of the project on any sheet, 0 when it has none. With copies
			// 1 and 3 present, the next is 4.
			int copies = nestLayout.Sheets.SelectMany(sheet => sheet).Where(layer => layer.ProjectID == projectID).Select(layer => layer.CopyIndex).DefaultIfEmpty(0).Max();
			return copies + 1;
		}

		private void AddLayer(NestLayer layer, int copyIndex, Guid groupID)
		{
			layer.CopyIndex = copyIndex;
			layer.Sheet.Add(layer);
			if (layer.Sheet.AutoCutOrder)
				layer.Sheet.UpdateCutOrder();
			// Pushed after the layer is on the sheet.
			undoStack.Push(new NestUndoLayer(NestUndoType.LayerAdd, layer.Sheet.ID, layer, groupID));
		}

		private void LayersAdded()
		{
			// Setting the field rather than CurrentSheet keeps the selection. RefreshSprites
			// follows.
			if (currentSheet == -1 && nestLayout.Count > 0)
				currentSheet = 0;
			RefreshSprites();
			NumLayersChanged?.Invoke(this, EventArgs.Empty);
			LayerNeedsUpdate?.Invoke(this, EventArgs.Empty);
		}
		#endregion

		#region Selection
		public NestLayers GetSelectedLayers()
		{
			NestLayers layers = new NestLayers();
			layers.AddRange(selection.Sprites.Select(sprite => sprite.Layer));
			return layers;
		}

		public void SelectNone()
		{
			selection.Clear();
			Invalidate();
			SelectedLayerChanged?.Invoke(this, EventArgs.Empty);
		}

		public void SelectAll()
		{
			selection.Clear();
			foreach (NestLayerSprite sprite in sheetSprites)
				selection.SelectSprite(sprite, true);
			Invalidate();
			SelectedLayerChanged?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>
		/// Adds the layers of the project on the current sheet to the selection: those of one
		/// copy, or of all copies when copyIndex is -1.
		/// </summary>
		public void SelectByID(Guid projectID, int copyIndex)
		{
			foreach (NestLayerSprite sprite in sheetSprites)
			{
				// Sprites already selected are skipped.
				if (sprite.Layer.ProjectID == projectID && (copyIndex == -1 || sprite.Layer.CopyIndex == copyIndex) && !selection.Sprites.Contains(sprite))
					selection.SelectSprite(sprite, true);
			}
			Invalidate();
			SelectedLayerChanged?.Invoke(this, EventArgs.Empty);
		}

		private static RectangleF Bounds(NestLayers layers)
		{
			if (layers.Count == 0)
				return RectangleF.Empty;

			// The union starts from the first layer's bounds. Union with RectangleF.Empty would
			// stretch the bounds to the origin.
			RectangleF bounds = layers[0].RotatedBounds;
			foreach (NestLayer layer in layers)
				bounds = RectangleF.Union(bounds, layer.RotatedBounds);
			return bounds;
		}
		#endregion

		#region Changing layers
		/// <summary>
		/// Moves the selection so that its bounds start at location (left, bottom), rounded to
		/// increment when that is above zero.
		/// </summary>
		public void PositionSelectedLayers(PointF location, float increment, bool saveUndo)
		{
			NestLayers layers = GetSelectedLayers();
			if (layers.Count == 0 || Current == null)
				return;

			if (increment > 0)
				location = new PointF(MathUtil.RoundToNearest(location.X, increment), MathUtil.RoundToNearest(location.Y, increment));
			// Pushed before any layer moves.
			if (saveUndo)
				undoStack.Push(new NestUndoLayer(NestUndoType.LayerChange, Current.ID, layers));

			// Bounds are taken once, and every layer shifts by the same amount, keeping their
			// spacing. With bounds at (2, 3) and location (5, 5), every layer moves by (3, 2).
			RectangleF bounds = SelectionBounds;
			foreach (NestLayer layer in layers)
				layer.Location = new PointF(layer.Location.X + location.X - bounds.X, layer.Location.Y + location.Y - bounds.Y);
			LayersMoved();
		}

		/// <summary>
		/// Turns each selected layer a quarter turn about its centre.
		/// </summary>
		public void RotateSelectedLayers()
		{
			NestLayers layers = GetSelectedLayers();
			if (layers.Count == 0 || Current == null)
				return;

			undoStack.Push(new NestUndoLayer(NestUndoType.LayerChange, Current.ID, layers));
			foreach (NestLayer layer in layers)
				layer.Rotation = (float)(layer.Rotation + Math.PI / 2);
			LayersMoved();
		}

		/// <summary>
		/// Turns the layer a quarter turn and puts its turned bounds at location.
		/// </summary>
		public void RotateLayer(NestLayer layer, PointF location)
		{
			undoStack.Push(new NestUndoLayer(NestUndoType.LayerChange, layer.Sheet.ID, layer, Guid.NewGuid()));
			layer.Rotation = (float)(layer.Rotation + Math.PI / 2);
			// Set after the rotation, since the rotated bounds depend on it.
			layer.RotatedLocation = location;
			LayersMoved();
		}

		/// <summary>
		/// Gives every copy of a layer on the other sheets the place and rotation it has on the
		/// current sheet.
		/// </summary>
		public void SyncLayers()
		{
			if (Current == null)
				return;

			Guid groupID = Guid.NewGuid();
			// Records are made only for the other sheets, since the current sheet does not change.
			// They share one group.
			foreach (Sheet sheet in nestLayout.Sheets.Where(sheet => sheet != Current))
				undoStack.Push(new NestUndoLayer(NestUndoType.LayerChange, sheet.ID, sheet, groupID));
			nestLayout.SyncLayers(Current.ID);
			LayersMoved();
		}

		private void LayersMoved()
		{
			if (Current != null && Current.AutoCutOrder)
				Current.UpdateCutOrder();
			UpdateViewer(false);
			SelectedLayerMoved?.Invoke(this, EventArgs.Empty);
			LayerNeedsUpdate?.Invoke(this, EventArgs.Empty);
		}

		public void CopySelectedLayers()
		{
			clipboard.Clear();
			// Clones, so later changes to the layers leave the clipboard as copied.
			clipboard.AddRange(GetSelectedLayers().Select(layer => layer.Clone()));
		}

		public void RemoveSelectedLayers()
		{
			NestLayers layers = GetSelectedLayers();
			if (layers.Count == 0 || Current == null)
				return;

			undoStack.Push(new NestUndoLayer(NestUndoType.LayerDelete, Current.ID, layers));
			foreach (NestLayer layer in layers)
				Current.Remove(layer);
			if (Current.AutoCutOrder)
				Current.UpdateCutOrder();
			selection.Clear();
			RefreshSprites();
			SelectedLayerChanged?.Invoke(this, EventArgs.Empty);
			NumLayersChanged?.Invoke(this, EventArgs.Empty);
			LayerNeedsUpdate?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>
		/// Puts new copies of the copied layers on the current sheet with their bounds starting at
		/// location, and selects them.
		/// </summary>
		public void PasteLayers(PointF location)
		{
			if (clipboard.Count == 0 || Current == null)
				return;

			Guid groupID = Guid.NewGuid();
			RectangleF bounds = Bounds(clipboard);
			// One new copy index per project, taken before any pasted layer is added. Otherwise
			// each AddLayer would raise the index for the next layer.
			Dictionary<Guid, int> copyIndexes = clipboard.Select(layer => layer.ProjectID).Distinct().ToDictionary(id => id, NextCopyIndex);
			NestLayers pasted = new NestLayers();
			foreach (NestLayer copied in clipboard)
			{
				// Cloned again, so the clipboard can be pasted repeatedly. A new ID tells each
				// pasted layer apart and lets FindSprite find it.
				NestLayer layer = copied.Clone();
				layer.ID = Guid.NewGuid();
				layer.Sheet = Current;
				layer.Location = new PointF(layer.Location.X + location.X - bounds.X, layer.Location.Y + location.Y - bounds.Y);
				AddLayer(layer, copyIndexes[layer.ProjectID], groupID);
				pasted.Add(layer);
			}

			RefreshSprites();
			// The pasted sprites exist only after RefreshSprites.
			selection.Clear();
			foreach (NestLayer layer in pasted)
				selection.SelectSprite(sheetSprites.FindSprite(layer.ID), true);
			Invalidate();
			LayerPasted?.Invoke(this, EventArgs.Empty);
			NumLayersChanged?.Invoke(this, EventArgs.Empty);
			LayerNeedsUpdate?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>
		/// Takes back the last change: every record of its group, newest first. False when there
		/// is nothing to undo.
		/// </summary>
		public bool Undo()
		{
			if (undoStack.Count == 0)
				return false;

			// Every record with the newest record's group is popped, newest first. Placing a
			// three-layer design on an empty layout pushes three SheetAdd and three LayerAdd
			// records in one group, and one Undo takes all six back.
			Guid groupID = undoStack.Peek().GroupID;
			while (undoStack.Count > 0 && undoStack.Peek().GroupID == groupID)
			{
				NestUndoItem item = undoStack.Pop();
				// The sheet may be gone by now, so each case tolerates null.
				Sheet sheet = nestLayout.Sheets.Find(s => s.ID == item.SheetID);
				NestUndoLayer layers = item as NestUndoLayer;
				switch (item.UndoType)
				{
					case NestUndoType.LayerAdd:
						layers?.Layers?.ForEach(layer => sheet?.RemoveLayer(layer.ID));
						break;
					case NestUndoType.LayerDelete:
						if (sheet != null && layers?.Layers != null)
							sheet.AddRange(layers.Layers);
						break;
					case NestUndoType.LayerChange:
						if (sheet != null && layers?.Layers != null)
							sheet.UpdateLayers(layers.Layers);
						break;
					case NestUndoType.SheetAdd:
						if (sheet != null)
							nestLayout.Sheets.Remove(sheet);
						break;
					case NestUndoType.SheetDelete:
					case NestUndoType.SheetChange:
						// The saved sheet replaces the one with its ID, or is appended when none
						// is left.
						Sheet saved = ((NestUndoSheet)item).Sheet;
						int index = nestLayout.Sheets.IndexOf(sheet);
						saved.Parent = nestLayout;
						if (index >= 0)
							nestLayout.Sheets[index] = saved;
						else
							nestLayout.Add(saved);
						break;
				}
				if (sheet != null && sheet.AutoCutOrder)
					sheet.UpdateCutOrder();
			}

			selection.Clear();
			// Clamped to at least 0, then to Count-1, so with no sheets left it is -1. Setting it
			// rebuilds the sprites.
			CurrentSheet = Math.Min(Math.Max(currentSheet, 0), nestLayout.Count - 1);
			SelectedLayerChanged?.Invoke(this, EventArgs.Empty);
			NumLayersChanged?.Invoke(this, EventArgs.Empty);
			LayerNeedsUpdate?.Invoke(this, EventArgs.Empty);
			return true;
		}
		#endregion

		#region View
		/// <summary>
		/// Fits the current sheet into the view, then recomputes the sprites' screen positions;
		/// with refreshSprites the sprites are rebuilt from the sheet's layers first.
		/// </summary>
		public void UpdateViewer(bool refreshSprites)
		{
			if (refreshSprites)
			{
				// RefreshSprites ends with UpdateViewer(false), so returning here avoids doing
				// that twice.
				RefreshSprites();
				return;
			}

			SetDesignScale();
			foreach (NestLayerSprite sprite in sheetSprites)
				sprite.UpdatePosition();
			selection.UpdateBounds();
			Invalidate();
		}

		/// <summary>
		/// Rebuilds the current sheet's sprites in cut order; the selection keeps the layers that
		/// are still on the sheet.
		/// </summary>
		public void RefreshSprites()
		{
			// The sprites are rebuilt, so the selection is kept by layer ID.
			List<Guid> selected = selection.Sprites.Select(sprite => sprite.Layer.ID).ToList();
			selection.Clear();
			// The old sprites are disposed before the list is cleared.
			sheetSprites.Dispose();
			sheetSprites.Clear();
			// The hovered sprite was just disposed.
			hoverSprite = null;

			if (Current != null)
			{
				foreach (NestLayer layer in Current)
				{
					NestLayerSprite sprite = NewSprite(layer);
					if (sprite != null)
						sheetSprites.Add(sprite);
				}
				sheetSprites.UpdateCutOrder();
			}

			UpdateViewer(false);
			foreach (NestLayerSprite sprite in sheetSprites.Where(sprite => selected.Contains(sprite.Layer.ID)))
				selection.SelectSprite(sprite, true);
		}

		private NestLayerSprite NewSprite(NestLayer layer)
		{
			if (layer is DesignLayer)
				return new DesignLayerSprite(this, (DesignLayer)layer);
			if (layer is BoxLayer)
				return new BoxLayerSprite(this, (BoxLayer)layer);
			if (layer is PathLayer)
				return new PathLayerSprite(this, (PathLayer)layer);
			// Layers of any other kind get no sprite.
			return null;
		}

		public override void SetDesignScale()
		{
			SizeF extent = GetCurrentSheetSize();
			int ruler = showRuler ? RulerSize : 0;
			float width = ClientSize.Width - 2 * displayMargin - ruler;
			float height = ClientSize.Height - 2 * displayMargin - ruler;
			// Fits the sheet into the client area less margins and ruler, then applies the zoom.
			// For example, a client of 820×620 with margin 10 and ruler 16 leaves 784×584. A 40×30
			// sheet then gets min(19.6, 19.47) = 19.47 pixels per unit.
			designScale = extent.Width > 0 && extent.Height > 0 && width > 0 && height > 0
				? Math.Min(width / extent.Width, height / extent.Height) * zoomFactor : 1;
			// The ruler takes the left edge and the space under the stage, so the top has only the
			// margin.
			designStage = new RectangleF(displayMargin + ruler, displayMargin, extent.Width * designScale, extent.Height * designScale);

			// Scrolling starts only above zoom 1. The property is set only on a change.
			Size scrollSize = zoomFactor > 1 ? new Size((int)(designStage.Right + displayMargin), (int)(designStage.Bottom + displayMargin + ruler)) : Size.Empty;
			if (AutoScrollMinSize != scrollSize)
				AutoScrollMinSize = scrollSize;
		}

		/// <summary>
		/// Forgets the parsed cuts of the current sheet, so the progress drawn follows its path as
		/// it is now.
		/// </summary>
		public void ResetWaypoints()
		{
			waypoints = null;
			waypointIndex = -1;
		}

		private Circuits Waypoints
		{
			get
			{
				if (waypoints == null && Current != null)
				{
					waypoints = new Circuits();
					// Parsed once per sheet, until ResetWaypoints.
					PathStringUtil.Parse(Current.GetPathString(Current.SheetSize, railMin, true, false, true), waypoints, 0, true);
				}
				return waypoints;
			}
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			UpdateViewer(false);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			PaintView(e.Graphics);
		}

		private void PaintView(Graphics g)
		{
			g.Clear(BackColor);
			Sheet sheet = Current;
			if (sheet == null)
				return;

			g.SmoothingMode = SmoothingMode.AntiAlias;
			RectangleF stage = WorldToScreen(new RectangleF(0, 0, sheet.SheetSize.Width, sheet.SheetSize.Height));
			g.FillRectangle(Brushes.LightSlateGray, stage);
			g.DrawRectangle(Pens.DimGray, stage.X, stage.Y, stage.Width, stage.Height);

			if (showUncuttableRegion && railMin > 0)
			{
				using (Brush rail = new HatchBrush(HatchStyle.BackwardDiagonal, Color.DimGray, Color.LightSlateGray))
				{
					// The rail is hatched along the left and bottom edges, railMin wide.
					g.FillRectangle(rail, stage.X, stage.Y, railMin * designScale, stage.Height);
					g.FillRectangle(rail, stage.X, stage.Bottom - railMin * designScale, stage.Width, railMin * designScale);
				}
			}

			if (showRuler)
				PaintRuler(g, stage, sheet.SheetSize);

			// Previous sheets' layers are drawn as dashed outlines. They are hidden when only the
			// current layer is shown.
			if (showPreviousCuts && !showCurrentLayerOnly)
			{
				using (Pen previous = new Pen(Color.DarkGray) { DashStyle = DashStyle.Dash })
				{
					for (int index = 0; index < currentSheet; index++)
					{
						foreach (NestLayer layer in nestLayout[index])
						{
							RectangleF r = WorldToScreen(layer.RotatedBounds);
							g.DrawRectangle(previous, r.X, r.Y, r.Width, r.Height);
						}
					}
				}
			}

			bool cutFromFront = CutFromFront;
			foreach (NestLayerSprite sprite in sheetSprites)
				sprite.RenderLayer(g, cutFromFront);

			if (waypointIndex >= 0 || showMoves)
				PaintWaypoints(g);

			selection.Paint(g);

			if (!dragRectangle.IsEmpty)
			{
				using (Pen band = new Pen(Color.RoyalBlue) { DashStyle = DashStyle.Dot })
					g.DrawRectangle(band, dragRectangle.X, dragRectangle.Y, dragRectangle.Width, dragRectangle.Height);
			}
		}

		private void PaintRuler(Graphics g, RectangleF stage, SizeF size)
		{
			// A tick every four control increments of the current unit.
			float step = CoreGlobals.CurrentUnitOfMeasureCtrlIncrement * 4;
			for (float x = 0; x <= size.Width; x += step)
			{
				float sx = stage.X + x * designScale;
				g.DrawLine(Pens.Black, sx, stage.Bottom, sx, stage.Bottom + RulerSize / 2);
			}
			for (float y = 0; y <= size.Height; y += step)
			{
				float sy = stage.Bottom - y * designScale;
				g.DrawLine(Pens.Black, stage.X - RulerSize / 2, sy, stage.X, sy);
			}
		}

		/// <summary>
		/// Cuts before WaypointIndex are drawn as done, the one at it as in progress; ShowMoves
		/// draws the moves from each cut to the next.
		/// </summary>
		private void PaintWaypoints(Graphics g)
		{
			Circuits circuits = Waypoints;
			if (circuits == null)
				return;

			PointF origin = WorldToScreen(new PointF(railMin, railMin));
			// Scales by designScale and flips Y, placing the world origin at the rail corner on
			// screen, since the cut paths are measured from the rail.
			using (Matrix toScreen = new Matrix(designScale, 0, 0, -designScale, origin.X, origin.Y))
			using (Pen done = new Pen(Color.Green, 2))
			using (Pen cutting = new Pen(Color.Red, 2))
			using (Pen move = new Pen(Color.Gray) { DashStyle = DashStyle.Dash })
			{
				PointF? last = null;
				for (int index = 0; index < circuits.Count; index++)
				{
					// Transforming a clone leaves the cached waypoint path in world units.
					using (GraphicsPath path = (GraphicsPath)circuits[index].Path.Clone())
					{
						path.Transform(toScreen);
						// An empty path draws nothing and leaves the last point unchanged.
						if (path.PointCount == 0)
							continue;
						if (index < waypointIndex)
							g.DrawPath(done, path);
						else if (index == waypointIndex)
							g.DrawPath(cutting, path);
						// Moves are drawn for every cut, whatever WaypointIndex is.
						if (showMoves && last.HasValue)
							g.DrawLine(move, last.Value, path.PathPoints[0]);
						last = path.GetLastPoint();
					}
				}
			}
		}
		#endregion

		#region Mouse
		protected override void OnMouseDown(MouseEventArgs e)
		{
			Focus();
			isMouseDown = true;

			if (Current != null)
			{
				if (e.Button == MouseButtons.Right)
				{
					contextMenuLocation = e.Location;
					bool selected = SelectionCount > 0;
					SetMenuItemEnabled(contextMenu, MenuFunction.Cut, selected);
					SetMenuItemEnabled(contextMenu, MenuFunction.Copy, selected);
					SetMenuItemEnabled(contextMenu, MenuFunction.Delete, selected);
					SetMenuItemEnabled(contextMenu, MenuFunction.Rotate90, selected);
					SetMenuItemEnabled(contextMenu, MenuFunction.Paste, clipboard.Count > 0);
					contextMenu.Show(this, e.Location);
				}
				else if (e.Button == MouseButtons.Left)
				{
					int hit = sheetSprites.HitTest(e.Location);
					// Ctrl or Shift adds to the selection.
					bool multiSelect = (ModifierKeys & (Keys.Control | Keys.Shift)) != Keys.None;
					dragStart = e.Location;
					if (hit >= 0)
					{
						if (selection.SelectSprite(sheetSprites[hit], multiSelect))
							SelectedLayerChanged?.Invoke(this, EventArgs.Empty);
						draggingLayers = selection.Sprites.Count > 0;
						// Start positions are listed in selection order. OnMouseMove matches them
						// to sprites by index.
						dragStartPositions = selection.Sprites.Select(sprite => sprite.ScreenPosition).ToList();
						// The undo record is made before any move and pushed on release only if
						// the mouse moved.
						dragUndo = new NestUndoLayer(NestUndoType.LayerChange, Current.ID, GetSelectedLayers());
					}
					else
					{
						if (!multiSelect && SelectionCount > 0)
							SelectNone();
						// A band is drawn only in the standard and zoom drag modes.
						draggingBand = dragMode == DragSelectionMode.Standard || dragMode == DragSelectionMode.DragRectZoom;
					}
					Invalidate();
				}
			}

			base.OnMouseDown(e);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			if (isMouseDown && draggingLayers)
			{
				for (int index = 0; index < selection.Sprites.Count && index < dragStartPositions.Count; index++)
				{
					RectangleF start = dragStartPositions[index];
					selection.Sprites[index].ScreenPosition = new RectangleF(start.X + e.X - dragStart.X, start.Y + e.Y - dragStart.Y, start.Width, start.Height);
				}
				Invalidate();
			}
			else if (isMouseDown && draggingBand)
			{
				dragRectangle = RectangleF.FromLTRB(Math.Min(dragStart.X, e.X), Math.Min(dragStart.Y, e.Y), Math.Max(dragStart.X, e.X), Math.Max(dragStart.Y, e.Y));
				Invalidate();
			}
			else if (!isMouseDown)
			{
				int hit = sheetSprites.HitTest(e.Location);
				NestLayerSprite sprite = hit >= 0 ? sheetSprites[hit] : null;
				if (sprite != hoverSprite)
				{
					hoverSprite = sprite;
					ObjectHover?.Invoke(this, new ObjectHoverEventArgs(sprite != null ? sprite.Layer.Description : string.Empty));
				}
			}

			base.OnMouseMove(e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			isMouseDown = false;
			if (draggingLayers)
			{
				draggingLayers = false;
				// A click without movement leaves the layers untouched and pushes no undo.
				if (e.X != dragStart.X || e.Y != dragStart.Y)
				{
					undoStack.Push(dragUndo);
					foreach (NestLayerSprite sprite in selection.Sprites)
						sprite.UpdateLayerPosition();
					LayersMoved();
				}
			}
			else if (draggingBand)
			{
				draggingBand = false;
				RectangleF band = dragRectangle;
				dragRectangle = RectangleF.Empty;
				if (dragMode == DragSelectionMode.DragRectZoom)
					ZoomTo(band);
				else
				{
					foreach (NestLayerSprite sprite in sheetSprites.Where(sprite => sprite.IntersectsWith(band) && !selection.Sprites.Contains(sprite)))
						selection.SelectSprite(sprite, true);
					SelectedLayerChanged?.Invoke(this, EventArgs.Empty);
				}
				Invalidate();
			}

			base.OnMouseUp(e);
		}

		/// <summary>
		/// Zooms so that the screen rectangle fills the view.
		/// </summary>
		private void ZoomTo(RectangleF band)
		{
			// A band under 2 pixels would give a huge zoom, so it is ignored.
			if (band.Width < 2 || band.Height < 2)
				return;

			// The band's corner is taken in world units before the scale changes. Afterwards its
			// new screen point is scrolled to the margin.
			PointF corner = ScreenToWorld(band.Location);
			// A 200×100 band in an 800×600 view at zoom 1 gives min(4, 6) = 4.
			ZoomFactor = zoomFactor * Math.Min(ClientSize.Width / band.Width, ClientSize.Height / band.Height);
			PointF content = AdjustedLocation(WorldToScreen(corner));
			AutoScrollPosition = new Point((int)content.X - displayMargin, (int)content.Y - displayMargin);
			UpdateViewer(false);
		}

		private void ContextMenu_Click(object sender, EventArgs e)
		{
			ToolStripItem item = sender as ToolStripItem;
			if (item != null)
				ContextMenuItemSelected?.Invoke(this, new MenuFunctionEventArgs((MenuFunction)item.Tag, contextMenuLocation));
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				sheetSprites.Dispose();
				contextMenu.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
