using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using Torriro.Common.Project.Drawing;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.DesignEngine.PictureFraming;

namespace Torriro.Common.Project.RenderEngine
{
	/// <summary>
	/// The custom framing viewer. This viewer inherits from the DesignEditor control, which provides many basic functions that the viewer utilizes, such as
	/// scroll maintenance, zooming, panning, etc. It hosts the control layers used to edit the design (openings, borders, guides, tape measures and the fan)
	/// and keeps the rendered layers of the design.
	/// </summary>
	public partial class ProjectViewer : DesignEditor
	{
		#region Member Variables/Properties
		/// <summary>
		/// Relative factor; its use is not shown in this file.
		/// </summary>
		internal const float thresholdFactor = 0.01f;

		/// <summary>
		/// Upper zoom limit exposed to callers. The ZoomFactor setter here only enforces the lower
		/// bound of 1.
		/// </summary>
		public const int MaxZoom = 50;

		List<PenData> pens;

		int vinylColor;

		float railMin;

		/// <summary>
		/// The size of the Show.
		/// </summary>
		SizeF boardSize;

		/// <summary>
		/// The model object used to calculate measurements on the glass based on the framing layers.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		private BaseElement attacher;

		/// <summary>
		/// Whether or not the Project being displayed is CMC8000.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		private bool isCMC8000;

		/// <summary>
		/// The bitmap placed in as the background of the screen.
		/// </summary>
		private Bitmap background;

		string connectionString = string.Empty;

		/// <summary>
		/// The context menu frame on the screen, or what pops up when you right-click the screen to show a menu.
		/// </summary>
		private System.Windows.Forms.ContextMenuStrip contextMenu;

		/// <summary>
		/// The clipboard of sprites.
		/// </summary>
		private Sprites clipboard;

		/// <summary>
		/// The opening template that is exposed when you drag the mouse from the file menu into the viewer.
		/// </summary>
		private TemplateOpening dragOpening;

		/// <summary>
		/// Checks if this.dragOpening, the opening template being that was dragged from the file menu into the viewer, 
		/// is still being dragged around on the screen.
		/// </summary>
		private bool isDraggingNewOpening;

		private SelectionState previousSelectionState;
		private System.Drawing.Size oldScrollSize;
		private System.Drawing.Point oldScrollPos;

		private InfoLabel infoLabel;
		private SpriteSelectionControlCollection controlLayers;
		private OpeningSelectionControl selectionControl;
		private DragSelectionControl dragSelection;
		private DesignProject design;
		private BordersControl borderControl;
		private GuideSelectionControl guideControl;
		private TapeMeasureSelectionControl tapeMeasureControl;
		private FanSelectionControl fanControl;
		private Snaps snaps;

		private bool guideSnapsEnabled = true;
		private bool borderSnapsEnabled = true;

		private PositioningLayer positionLayer;
		private PositioningLayer applyBordersTo;

		private Sprites designSprites;

		/// <summary>
		/// A Boolean from the option menu; refers to whether or not to show the opening indexes in the design (a little number showing which opening is which in the project);
		/// this property is saved into the custom profile as SerializationInfo.
		/// </summary>
		private bool showOpeningIndexes;

		private bool autoSizeLabel = true;

		private bool dynamicOutsides;

		private ViewerRenderMode renderMode;
		private RenderedLayers renderedLayers;

		private bool showRuler;

		private ViewerEditMode editMode = ViewerEditMode.None;

		/// <summary>
		/// Ruler thickness in pixels, reserved on both sides of each axis when shown.
		/// </summary>
		public const int DEF_RulerWidth = 18;
		#endregion

		#region Events
		public ObjectHoverEventHandler ObjectHover;
		public MenuFunctionEventHandler ContextMenuItemSelected;
		#endregion

		/// <summary>
		/// Default ProjectViewer constructor.
		/// </summary>
		public ProjectViewer()
		{
			DoubleBuffered = true;

			renderedLayers = new RenderedLayers();
			controlLayers = new SpriteSelectionControlCollection(this);
			infoLabel = new InfoLabel();
			designSprites = new Sprites();
			clipboard = new Sprites();
			snaps = new Snaps();
			pens = new List<PenData>();
			dragSelection = new DragSelectionControl(this);

			selectionControl = new OpeningSelectionControl();
			controlLayers.AddLayer(selectionControl);

			borderControl = new BordersControl(this);
			controlLayers.AddLayer(borderControl);

			guideControl = new GuideSelectionControl(this);
			controlLayers.AddLayer(guideControl);

			tapeMeasureControl = new TapeMeasureSelectionControl(this);
			controlLayers.AddLayer(tapeMeasureControl);

			fanControl = new FanSelectionControl();
			controlLayers.AddLayer(fanControl);

			controlLayers.FocusedControlChanged += new EventHandler(controlLayers_FocusedControlChanged);

			enableGrid = true;
		}

		/// <summary>
		/// Used for cloning a ProjectViewer and returning a copy instead of a reference object.
		/// </summary>
		/// <returns>A ProjectViewer object that is a clone of this object.</returns>
		/// <remarks>Copies the design, the rendered layers, the design sprites and the background.</remarks>
		public ProjectViewer Clone()
		{
			ProjectViewer viewer = new ProjectViewer();
			viewer.design = design.Clone();
			foreach (RenderedMatLayer layer in renderedLayers)
				viewer.renderedLayers.Add(new RenderedMatLayer(layer.Layer.Clone()));
			foreach (BaseSprite sprite in designSprites)
				viewer.designSprites.Add(sprite.Clone());
			// A missing background stays null in the copy. Only the design, the rendered layers, the
			// sprites and the background are copied; every setting keeps its default value.
			viewer.background = background == null ? null : (Bitmap)background.Clone();
			return viewer;
		}

		/// <summary>
		/// Disposes of the ProjectViewer and all layers in it. Removes rendered portions of the layers.
		/// </summary>
		/// <param name="disposing">Whether managed resources are being disposed.</param>
		protected override void Dispose(bool disposing)
		{
			// The base is disposed first and the owned bitmaps afterwards. Each is set to null so
			// a second Dispose call skips it.
			base.Dispose(disposing);

			// Clears the cached project images so they are not kept in memory, which matters when tasks run in the background.
			ProjectImages.ClearCache();

			// Layer bitmaps and sprite surfaces are owned by this viewer and released here, not by
			// the layers themselves.
			foreach (RenderedMatLayer layer in renderedLayers)
			{
				if (layer.LayerBitmap != null)
				{
					layer.LayerBitmap.Dispose();
					layer.LayerBitmap = null;
				}
			}

			foreach (BaseSprite sprite in designSprites)
			{
				SurfaceSprite surfaceSprite = sprite as SurfaceSprite;
				if (surfaceSprite != null && surfaceSprite.Surface != null)
				{
					surfaceSprite.Surface.Dispose();
					surfaceSprite.Surface = null;
				}
			}

			if (background != null)
			{
				background.Dispose();
				background = null;
			}
		}

		#region Properties

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public List<PenData> Pens
		{
			get { return pens; }
			set { pens = value; }
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int VinylColor
		{
			get { return vinylColor; }
			set { vinylColor = value; }
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public float RailMin
		{
			get { return railMin; }
			set { railMin = value; }
		}

		// Retrieves the board size (since it was used enough).
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public SizeF BoardSize
        {
			get { return boardSize; }
			set { boardSize = value; }
		}
		
		public BaseElement Attacher
		{
			get { return attacher; }
			set { attacher = value; }
		}

		public bool IsCMC8000
        {
			get { return isCMC8000; }
			set { isCMC8000 = value; }
		}

		#region Rendering properties

		/// <summary>
		/// Retrieves a tranparent image (like glassless) of the Project.
		/// </summary>
		public Bitmap TransparentBitmap
		{
			get
			{
				// An empty or missing background gives a 1 x 1 placeholder instead of throwing, so
				// callers always get a bitmap they must dispose.
				if (background == null || background.Width == 0 || background.Height == 0)
					return new Bitmap(1, 1);
				Rectangle clipRect = GetClipRectangle();

				// A zero-sized clip rectangle cannot back a Bitmap, because the constructor
				// rejects zero dimensions.
				if (clipRect.Width == 0 || clipRect.Height == 0)
					return new Bitmap(1, 1);

				try
				{
					Bitmap clip;
					Bitmap task = new Bitmap(background.Width, background.Height);

					using (Graphics g = Graphics.FromImage(task))
					{
						// Cleared to transparent, not painted with the background, so only the
						// design pixels are opaque.
						g.Clear(Color.Transparent);
						DrawDesign(g);
					}

					clip = new Bitmap(clipRect.Width, clipRect.Height);
					using (Graphics g = Graphics.FromImage(clip))
					{
						g.SmoothingMode = SmoothingMode.HighQuality;
						g.DrawImage(task, new Rectangle(0, 0, clip.Width, clip.Height), clipRect, GraphicsUnit.Pixel);
					}

					task.Dispose();

					return clip;
				}
				catch (OutOfMemoryException)
				{
				}
				catch (ArgumentException)
				{
				}

				return new Bitmap(1, 1);
			}
		}

		public Bitmap FlattenedCroppedBitmap
		{
			get
			{
				if (background == null || background.Width == 0 || background.Height == 0)
					return new Bitmap(1, 1);
				Rectangle clipRect = GetClipRectangle();

				if (clipRect.Width == 0 || clipRect.Height == 0)
					return new Bitmap(1, 1);

				// Grows the crop by one pixel on each side so antialiased edges of the design are
				// not cut off.
				clipRect.Inflate(1, 1);

				// Fetched outside the try block. If the crop throws, this bitmap is not disposed.
				Bitmap original = FlattenedBitmap;

				try
				{
					Bitmap clip = new Bitmap(clipRect.Width, clipRect.Height);
					using (Graphics g = Graphics.FromImage(clip))
					{
						g.SmoothingMode = SmoothingMode.HighQuality;
						g.DrawImage(original, new Rectangle(0, 0, clip.Width, clip.Height), clipRect, GraphicsUnit.Pixel);
					}
					original.Dispose();

					return clip;
				}
				catch (OutOfMemoryException)
				{
				}
				catch (ArgumentException)
				{
				}

				return new Bitmap(1, 1);
			}
		}

		public override Bitmap FlattenedBitmap
		{
			get
			{
				if (background == null || background.Width == 0 || background.Height == 0)
					return new Bitmap(1, 1);
				Bitmap task = GetOriginalBackground();

				using (Graphics g = Graphics.FromImage(task))
				{
					// Snaps are cleared before redrawing. Drawing the design appears to gather
					// snap points again, so stale entries would otherwise pile up.
					snaps.Clear();
					DrawOriginalDesign(g);
				}

				return task;
			}
		}

		public Bitmap FlattenedThumbnailBitmap
		{
			get
			{
				// Thumbnails are always 150 x 150, including the blank placeholder.
				int sideLen = 150;
				if (background == null || background.Width == 0 || background.Height == 0)
					return new Bitmap(sideLen, sideLen);
				Rectangle clipRect = GetClipRectangle();

				if (clipRect.Width == 0 || clipRect.Height == 0)
					return new Bitmap(sideLen, sideLen);

				// Leaves a 64-pixel margin around the design before the thumbnail is shrunk to 150
				// x 150. The crop is not kept square, so the resize may distort it unless
				// ImageUtil.Resize preserves aspect.
				clipRect.Inflate(64, 64);

				Bitmap original = FlattenedBitmap;

				try
				{
					Bitmap clip = new Bitmap(clipRect.Width, clipRect.Height);
					using (Graphics g = Graphics.FromImage(clip))
					{
						g.SmoothingMode = SmoothingMode.HighQuality;
						g.DrawImage(original, new Rectangle(0, 0, clip.Width, clip.Height), clipRect, GraphicsUnit.Pixel);
					}
					original.Dispose();

					return Torriro.Common.Business.ImageUtil.Resize(clip, sideLen, sideLen) as Bitmap;
				}
				catch (OutOfMemoryException)
				{
				}
				catch (ArgumentException)
				{
				}

				return new Bitmap(sideLen, sideLen);
			}
		}
		#endregion

		/// <summary>
		/// Retrieves a collection of control layers in the viewer (borders, guides, selections, etc.)
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public SpriteSelectionControlCollection ControlLayers
		{
			get { return controlLayers; }
		}

		private ControlLayerStyle ControlStyleFromControl(SpriteSelectionControl control)
		{
			if (control == borderControl)
				return ControlLayerStyle.Borders;
			else if (control == selectionControl)
				return ControlLayerStyle.Selection;
			else if (control == guideControl)
				return ControlLayerStyle.Guides;
			else if (control == tapeMeasureControl)
				return ControlLayerStyle.TapeMeasures;
			else if (control == fanControl)
				return ControlLayerStyle.Fan;
			else
				return ControlLayerStyle.None;
		}

		/// <summary>
		/// Gets the currently focused object on the screen.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ControlLayerStyle FocusedControlStyle
		{
			get { return ControlStyleFromControl(controlLayers.FocusedControl); }
			set
			{
				// The previously focused layer is hidden before focus moves, so only one editing
				// layer is visible at a time.
				if (controlLayers.FocusedControl != null)
					controlLayers.FocusedControl.Visible = false;

				switch (value)
				{
					case ControlLayerStyle.Selection:
						controlLayers.FocusedControl = Selection;
						break;
					case ControlLayerStyle.Guides:
						controlLayers.FocusedControl = GuideControl;
						break;
					case ControlLayerStyle.TapeMeasures:
						controlLayers.FocusedControl = TapeMeasures;
						break;
					case ControlLayerStyle.Borders:
						controlLayers.FocusedControl = borderControl;
						break;
					case ControlLayerStyle.Fan:
						controlLayers.FocusedControl = fanControl;
						break;
					// Any style that is not handled, including None, leaves no layer focused.
					default:
						controlLayers.FocusedControl = null;
						break;
				}
			}
		}

		/// <summary>
		/// Switch statement for selecting an object.
		/// </summary>
		/// <param name="sprite">The sprite to check what it's focused control is.</param>
		/// <returns>The selection control, which could be the opening, border, guide, or a tape measure.</returns>
		private SpriteSelectionControl SelectionControlFromSprite(BaseSprite sprite)
		{
			// Sprite types not listed, such as fan sprites, return null. Callers must check for
			// it.
			if (sprite == null)
				throw new ArgumentNullException("sprite");

			if (sprite is OpeningSprite)
				return selectionControl;
			else if (sprite is GuideSprite)
				return guideControl;
			else if (sprite is TapeMeasureSprite)
				return tapeMeasureControl;
			else if (sprite is BordersSprite)
				return borderControl;
			return null;
		}

		/// <summary>
		/// Gets the selected Opening object, or (if multiple openings have been selected) we get the focused opening.
		/// </summary>
		/// <remarks>
		/// See class notes on OpeningSelectionControl
		/// </remarks>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public OpeningSelectionControl Selection
		{
			get { return selectionControl; }
		}

		/// <summary>
		/// Retrieves the selection rectangle we drag to make selections on the screen.
		/// </summary>
		/// <remarks>
		/// See class notes on DragSelectionControl
		/// </remarks>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DragSelectionControl DragSelection
		{
			get { return dragSelection; }
		}

		private void controlLayers_FocusedControlChanged(object sender, EventArgs e)
		{
		}


		/// <summary>
		/// This is called when the selection is changing.
		/// </summary>
		[Category("Editor")]
		public event EventHandler SelectionChanging;

		private void OnSelectionChanging()
		{
			logger.Debug("OnSelectionChanging: " + this.FocusedControlStyle.ToString());
			if (SelectionChanging != null)
				SelectionChanging(this, EventArgs.Empty);
		}

		/// <summary>
		/// This is called when the selection is changed.
		/// </summary>
		[Category("Editor")]
		public event EventHandler SelectionChanged;

		private void OnSelectionChanged()
		{
			logger.Debug("OnSelectionChanged: " + this.FocusedControlStyle.ToString());
			if (SelectionChanged != null)
				SelectionChanged(this, EventArgs.Empty);
		}


		/// <summary>
		/// This is called when the design properties change.
		/// </summary>
		[Category("Editor")]
		public event EventHandler DesignPropertiesChanged;

		private void OnDesignPropertiesChanged()
		{
			if (DesignPropertiesChanged != null)
				DesignPropertiesChanged(this, EventArgs.Empty);
		}


		/// <summary>
		/// This is called when a design element is resizing.
		/// </summary>
		[Category("Editor")]
		public event EventHandler DesignElementResizing;

		private void OnDesignElementResizing()
		{
			if (DesignElementResizing != null)
				DesignElementResizing(this, EventArgs.Empty);
		}

		/// <summary>
		/// This is called when a design element has been resized.
		/// </summary>
		[Category("Editor")]
		public event EventHandler DesignElementResized;

		private void OnDesignElementResized()
		{
			if (DesignElementResized != null)
				DesignElementResized(this, EventArgs.Empty);
		}


		/// <summary>
		/// This is called when a design element is changed.
		/// </summary>
		[Category("Editor")]
		public event EventHandler DesignElementChanged;

		private void OnDesignElementChanged()
		{
			if (DesignElementChanged != null)
				DesignElementChanged(this, EventArgs.Empty);
		}


		/// <summary>
		/// This is called when a design element is moving.
		/// </summary>
		[Category("Editor")]
		public event EventHandler DesignElementMoving;

		private void OnDesignElementMoving()
		{
			if (DesignElementMoving != null)
				DesignElementMoving(this, EventArgs.Empty);
		}


		/// <summary>
		/// This is called when a design element has been moved.
		/// </summary>
		[Category("Editor")]
		public event EventHandler DesignElementMoved;

		private void OnDesignElementMoved()
		{
			if (DesignElementMoved != null)
				DesignElementMoved(this, EventArgs.Empty);
		}


		/// <summary>
		/// This is called when a set of design elements are added.
		/// </summary>
		[Category("Editor")]
		public event DesignElementsEventHandler DesignElementAdded;

		private void OnDesignElementAdded(List<BaseElement> elements)
		{
			// The single-element overload wraps the element in a list, so handlers always receive
			// a list.
			if (DesignElementAdded != null)
				DesignElementAdded.Invoke(this, new DesignElementsEventArgs(elements));
		}

		private void OnDesignElementAdded(BaseElement element)
		{
			if (DesignElementAdded != null)
			{
				List<BaseElement> elements = new List<BaseElement>();
				elements.Add(element);
				DesignElementAdded.Invoke(this, new DesignElementsEventArgs(elements));
			}
		}


		/// <summary>
		/// This is called when a set of design elements are removed.
		/// </summary>
		[Category("Editor")]
		public event DesignElementsEventHandler DesignElementRemoved;

		private void OnDesignElementRemoved(List<BaseElement> elements)
		{
			if (DesignElementRemoved != null)
				DesignElementRemoved.Invoke(this, new DesignElementsEventArgs(elements));
		}

		private void OnDesignElementRemoved(BaseElement element)
		{
			if (DesignElementRemoved != null)
			{
				List<BaseElement> elements = new List<BaseElement>();
				elements.Add(element);
				DesignElementRemoved.Invoke(this, new DesignElementsEventArgs(elements));
			}
		}


		/// <summary>
		/// This is called when a design element is double clicked.
		/// </summary>
		[Category("Editor")]
		public event EventHandler DesignElementDoubleClick;

		private void OnDesignElementDoubleClick()
		{
			if (DesignElementDoubleClick != null)
				DesignElementDoubleClick(this, EventArgs.Empty);
		}


		/// <summary>
		/// This is called when a 'save' occurs on the design.
		/// </summary>
		[Category("Editor")]
		public event EventHandler DesignSave;

		private void OnDesignSave()
		{
			if (DesignSave != null)
				DesignSave(this, EventArgs.Empty);
		}

		public event UndoEventHandler DoUndo;
		private void OnUndo(UndoItemGroup undoGroup)
		{
			if (DoUndo != null)
				DoUndo(this, new UndoEventArgs(undoGroup));
		}

		/// <summary>
		/// Design project to refer to.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DesignProject Design
		{
			get { return design; }
			set
			{
				design = value;
				// The property setter attaches with true and repaints. SetDesign attaches with
				// false and does not invalidate.
				AttachToDesign(true);
				Invalidate();
			}
		}

		/// <summary>
		/// Sets the design that we're supposed to work off of.
		/// </summary>
		/// <param name="design">The design to be set.</param>
		public void SetDesign(DesignProject design)
		{
			this.design = design;
			AttachToDesign(false);
		}

		/// <summary>
		/// Gets the border control that the viewer is using.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public BordersControl Borders
		{
			get { return borderControl; }
		}

		/// <summary>
		/// The guides control that the viewer is using.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public GuideSelectionControl GuideControl
		{
			get { return guideControl; }
		}

		/// <summary>
		/// The tape measures that the viewer is using.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public TapeMeasureSelectionControl TapeMeasures
		{
			get { return tapeMeasureControl; }
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public FanSelectionControl FanControl
		{
			get { return fanControl; }
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Snaps Snaps
		{
			get { return snaps; }
		}

		public string ConnectionString
		{
			get { return connectionString; }
			set
			{
				connectionString = value;
				// The image cache keeps its own copy of the connection string, so both are set
				// together.
				ProjectImages.ConnectionString = value;
			}
		}

		public SizeF OutsideSize
		{
			get
			{
				// Outside size reads as zero without a design, and writes are ignored until one is
				// set.
				if (design == null)
					return new SizeF(0f, 0f);
				return new SizeF(design.OutsideWidth, design.OutsideHeight);

			}
			set
			{
				if (design == null)
					return;
				design.OutsideWidth = value.Width;
				design.OutsideHeight = value.Height;
			}
		}
		
		/// <summary>
		/// The project's outside width in inches or millimeters.
		/// </summary>
		public float OutsideWidth
		{
			get
			{
				if (this.design == null) 
					return 0.0f;
				return this.design.OutsideWidth;
			}
			set
			{
				if (this.design == null)
					return;
				this.design.OutsideWidth = value;
			}
		}

		/// <summary>
		/// The project's outside height in inches or millimeters.
		/// </summary>
		public float OutsideHeight
		{
			get
			{
				if (this.design == null) 
					return 0.0f;
				return this.design.OutsideHeight;
			}
			set
			{
				if (this.design == null)
					return;
				this.design.OutsideHeight = value;
			}
		}

		/// <summary>
		/// The zoom factor property, which changes how big the project shows in the client.
		/// </summary>
		public override float ZoomFactor
		{
			get
			{
				return base.ZoomFactor;
			}
			set
			{
				if (value == zoomFactor)
					return;

				// The zoom is clamped to at least 1, so the project never shows smaller than its
				// fitted size. The equality check above runs on the unclamped value, so a request
				// below 1 still goes through and snaps to 1.
				value = Math.Max(value, 1f);

				// The ratio of the new zoom to the old one. It must be read before base.ZoomFactor
				// is assigned, because the getter returns the base value and would otherwise give
				// 1.
				float of = value / this.ZoomFactor;
				System.Drawing.Point center = new System.Drawing.Point(
					ClientSize.Width / 2 - AutoScrollPosition.X,
					ClientSize.Height / 2 - AutoScrollPosition.Y);

				base.ZoomFactor = value;

				// With no design the base zoom has already changed, but scroll size and position
				// are left alone. The scale math would divide by zero outside sizes.
				if (this.design == null)	// This would mean width or height will be 0.
					return;

				if (background != null)
					this.AutoScrollMinSize = new Size((int)(background.Width * zoomFactor), (int)(background.Height * zoomFactor));

				UpdateViewer();

				// Re-centres on the point that was at the middle of the client area before the
				// zoom. The old centre is scaled by the zoom ratio, then half of the client size
				// less 21 pixels is subtracted. Example: zooming from 2 to 4 gives a ratio of 2,
				// so a centre at X = 300 moves to 600 before that offset is taken away.
				AutoScrollPosition = new System.Drawing.Point((int)(center.X * of) - (Width - 21) / 2, (int)(center.Y * of) - (Height - 21) / 2);

				Invalidate(); // Update the image.
			}
		}

		/// <summary>
		/// Gets the position layer, which contains information on the positions of all sprites and their neighbors (to a certain distance).
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public PositioningLayer PositionLayer
		{
			get { return positionLayer; }
			set
			{
				positionLayer = value;
				DynamicOutsidesCheck();
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public PositioningLayer ApplyBordersTo
		{
			get { return applyBordersTo; }
			set
			{
				// Re-checking dynamic outsides only on a real change avoids repeated work when the
				// same layer is assigned again.
				if (applyBordersTo != value)
				{
					applyBordersTo = value;
					DynamicOutsidesCheck();
				}
			}
		}

		/// <summary>
		/// Enables/disables snaps for the guides.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool GuideSnapsEnabled
		{
			get { return guideSnapsEnabled; }
			set
			{
				guideSnapsEnabled = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Enables/disables snaps for the borders.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool BorderSnapsEnabled
		{
			get { return borderSnapsEnabled; }
			set
			{
				borderSnapsEnabled = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Gets the underlying layer piece of the Show when scanning (is the same as sprites in show view).
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Sprites DesignSprites { get { return designSprites; } }

		/// <summary>
		/// Gets/sets a boolean for whether or not to show the opening indexes in the design (a little number showing which opening is which in the project); this property
		/// is saved into the custom profile as SerializationInfo.
		/// </summary>
		public bool ShowOpeningIndexes
		{
			get { return showOpeningIndexes; }
			set
			{
				showOpeningIndexes = value;
				// Refresh repaints immediately, unlike the snap setters, which only invalidate.
				Refresh();
			}
		}

		public bool AutoSizeLabel
		{
			get { return autoSizeLabel; }
			set { autoSizeLabel = value; }
		}

		/// <summary>
		/// Sets a Boolean for the "dynamic outside" system, which is used for coloring/showing what regions of the Show View will be visible, and used
		/// for cutting on the underlying layer for some Machines.
		/// </summary>
		public bool DynamicOutsides
		{
			get
			{
				return dynamicOutsides;
			}
			set
			{
				dynamicOutsides = value;
				// The flag is kept here and copied into the design when one exists. It is not
				// copied again by SetDesign or by the Design setter.
				if (design != null)
					design.DynamicOutsides = dynamicOutsides;
				DynamicOutsidesCheck();
			}
		}

		float filletWidth = 0.5f;

		public float FilletWidth
		{
			get
			{
				return filletWidth;
			}
			set
			{
				filletWidth = value;
			}
		}

		public ViewerRenderMode RenderMode
		{
			get
			{
				return renderMode;
			}
			set
			{
				renderMode = value;
				renderedLayers.RenderMode = value;
			}
		}

		bool showUncuttableRegion = true;

		public bool AutoAlignOpenings
		{
			get
			{
				return selectionControl.AutoAlignOpenings;
			}
			set
			{
				selectionControl.AutoAlignOpenings = value;
			}
		}
		#endregion
		#region Scale calculation

		/// <summary>
		/// Keeps the location of the Project (where it is on the visible screen) up to date and calls GetDesignStage to update the viewer.
		/// </summary>
		public override void SetDesignScale()
		{
			// Without a design, with a zero outside size or with a zero client size, the scale
			// cannot be computed. The stage is cleared only when the main window is not minimised,
			// so minimising keeps the last stage for when the window is restored.
			if (design == null || design.OutsideWidth == 0.0f || design.OutsideHeight == 0.0f
				|| this.Height == 0 || this.Width == 0)
			{
				if (!Win32Api.IsIconic(System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle))
				{
					this.designStage = RectangleF.Empty;
				}
				return;
			}

			// The scale is computed before the stage because the stage is derived from it.
			designScale = GetDesignScale(zoomFactor);
			designStage = GetDesignStage(designScale, zoomFactor);

			// Surface sprites keep their own copy of the scale and stage. They must be pushed
			// again after every recalculation, or they draw at the old zoom.
			foreach (BaseSprite sprite in designSprites)
			{
				SurfaceSprite surfaceSprite = sprite as SurfaceSprite;
				if (surfaceSprite != null)
				{
					surfaceSprite.DesignScale = designScale;
					surfaceSprite.DesignStage = designStage;
				}
			}
		}

		/// <summary>
		/// Retrieves the new location of the Design Stage object that the Project is housed upon, based on the Project's float zoom.
		/// </summary>
		/// <param name="zoom">The float zoom is called the "zoomFactor".</param>
		/// <returns>The float scale, which is proportional to how close or how far the Project is displayed on the screen.</returns>
		public float GetDesignScale(float zoom)
		{
			// Show view draws edge to edge. Other modes keep a 4-pixel margin on each side.
			int buffer = renderMode == ViewerRenderMode.ShowView ? 0 : 4;
			// The ruler takes space only when it is shown and no edit mode is active. It is
			// subtracted from both sides of each axis.
			float rullerWidth = showRuler && (editMode == ViewerEditMode.None) ? DEF_RulerWidth : 0;
			float framesWidth = design.CalcTotalFrameWidth();
			float editWidth = this.Width - buffer * 2.0f - rullerWidth * 2.0f;
			float editHeight = this.Height - buffer * 2.0f - rullerWidth * 2.0f;
			// Frame width is added on both sides, so the fit covers the outside size plus the
			// surrounding frames.
			float projectWidth = (design.OutsideWidth + framesWidth * 2.0f);
			float projectHeight = (design.OutsideHeight + framesWidth * 2.0f);

			float designScale = 0;

			// Compares aspect ratios to decide which side limits the fit. A project wider than the
			// edit area fits by width, otherwise by height. Example: an edit area of 800 x 600
			// with a 20 x 10 project gives 20 > 10 * 1.33, so the scale is 800 / 20 = 40 pixels
			// per unit.
			if (projectWidth > projectHeight * (editWidth / editHeight))
				designScale = editWidth / projectWidth;
			else
				designScale = editHeight / projectHeight;

			designScale *= zoom;

			// The floor keeps the scale positive, so later divisions by it cannot blow up when the
			// control is smaller than its buffers and rulers.
			return Math.Max(designScale, 0.0001f);
		}

		/// <summary>
		/// Gets the Design Stage object that the Project is housed upon.
		/// </summary>
		/// <param name="scale">The float scale of the Project (is calculated by GetDesignScale.</param>
		/// <param name="zoom">The float zoom is called the "zoomFactor".</param>
		public RectangleF GetDesignStage(float scale, float zoom)
		{
			float w = design.OutsideWidth * scale;
			float h = design.OutsideHeight * scale;

			// Centres the stage within the zoomed client area. Example: Width 800, zoom 2 and a
			// stage width of 1200 give X = (1600 - 1200) / 2 = 200.
			return new RectangleF((Width * zoom - w) / 2.0f, (Height * zoom - h) / 2.0f, w, h);
		}
		#endregion
	}
}
