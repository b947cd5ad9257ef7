/*
 * Holds the state and public properties of a trace editing control built on DesignEditor. It keeps
 * cached drag and move state, three element controls (circuits, tape measures, guides), undo and
 * redo stacks, and display options. Selection and count queries read circuitControl,
 * tapeMeasureControl and guideControl directly, so those controls must be assigned before any of
 * these properties are used. Most display setters call UpdateViewer(true) or Invalidate so the
 * view follows the change. The TraceMode, CutOrderTool and CurrentLayer setters rebuild
 * cutOrderCircuits from circuitControl for the current tool and layer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using Torriro.Common.Business;
using Torriro.Common.Core;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Common.Project.Drawing;
using Torriro.Common.Project.RenderEngine;
using Torriro.Common.Products;

namespace Torriro.Common.Project.RenderEngine
{
	/// <summary>
	/// Trace Image Control
	/// </summary>
	public partial class TraceViewer : DesignEditor
	{
		#region Public Properties

		#region Cached Variables

		/// <summary>
		/// Entities being moved.
		/// </summary>
		private List<CircuitEntity> moveEntities;

		private List<EntityHandle> moveHandles;

		/// <summary>
		/// Circuits in cutting order for cutOrderTool on currentLayer, as returned by
		/// circuitControl.GetCutOrderCircuits. The TraceMode (OrderCuts), CutOrderTool and
		/// CurrentLayer setters below rebuild it.
		/// </summary>
		private List<TraceCircuit> cutOrderCircuits;

		/// <summary>
		/// An easy cache to store visible objects.
		/// </summary>
		private List<TraceObject> visibleObjects;
		
		/// <summary>
		/// Cache the currently selected.
		/// </summary>
		private TraceElements clipboard;

		#endregion

		#region Controls

		private TraceElementControlCollection controlCollection;
		private TraceCircuitControl circuitControl;
		private TraceTapeMeasureControl tapeMeasureControl;
		private TraceGuideControl guideControl;
		private RegionControlCollection controls;
		private TraceCircuit drawCircuit;
		private TraceCircuit tempCircuit;
		private System.Drawing.RectangleF startBounds;
		private HandleLocation resizeHandle;

		#endregion

		/// <summary>
		/// Returns the cached list object itself, so a caller that adds or removes items changes
		/// the viewer's cache.
		/// </summary>
		public List<TraceObject> VisibleObjects
		{
			get
			{
				return visibleObjects;
			}
		}

		private TraceObject closestObject;
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public TraceObject ClosestObject
		{
			get
			{
				return closestObject;
			}

			set
			{
				closestObject = value;
			}
		}

		private TraceMode traceMode;
		/// <summary>
		/// The setter returns at once when the mode is unchanged, so reassigning the same mode
		/// neither resets drawing state nor raises OnModeChanged.
		/// </summary>
		public TraceMode TraceMode
		{
			get
			{
				return traceMode;
			}

			set
			{
				if (traceMode == value)
				{
					return;
				}

				traceMode = value;

				// Mode-specific setup runs first. OrderCuts rebuilds the cut order, Edit clears
				// the circuit selection, and the mirror and split modes set the drawingMode field
				// directly to DrawLine, without the DrawingMode setter's checks.
				if (traceMode == TraceMode.OrderCuts)
				{
					cutOrderCircuits = circuitControl.GetCutOrderCircuits(cutOrderTool, currentLayer, true);
				}
				else if (traceMode == TraceMode.Edit)
				{
					circuitControl.ClearSelected();
				}
				else if (traceMode == TraceMode.MirrorLine || traceMode == TraceMode.SplitLine)
				{
					drawingMode = DrawingMode.DrawLine;
				}

				// Every real mode change then stops any drawing in progress, clears state and
				// re-runs the outsides check, whatever the new mode is.
				StopDrawing();
				ClearState();
				DynamicOutsidesCheck();

				// Tell our office we have a new mode.
				var s = string.Empty;
				switch (traceMode)
				{
					case TraceMode.MirrorLine:
						s = Localization.GetLocaleString(22099);
						break;

					case TraceMode.SplitLine:
						s = "Draw line across selected object to split";
						break;

					default:
						break;
				}
				OnObjectHover(s);

				// The event is raised only after the state reset above, so handlers see the new
				// mode with drawing already stopped.
				OnModeChanged();
				Invalidate();
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public List<TraceElement> SelectedCircuits
		{
			get
			{
				return circuitControl.Selected;
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public List<TraceElement> SelectedTapeMeasures
		{
			get
			{
				return tapeMeasureControl.Selected;
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public List<TraceElement> SelectedGuides
		{
			get
			{
				return guideControl.Selected;
			}
		}

		/// <summary>
		/// Classifies the selection. With no circuits selected, tape measures take priority over
		/// guides, and Design is the fallback. One circuit with exactly one entity maps by entity
		/// type, and an unlisted type falls back to Line. A single circuit with any other entity
		/// count, including zero, is Circuit if closed and Fragment if open. Two or more circuits
		/// give Group. For example, one closed circuit of four lines yields Circuit, while one
		/// circuit holding a single Arc yields Arc.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public SelectedObject SelectedObject
		{
			get
			{
				if (circuitControl.Selected.Count == 0)
				{
					if (tapeMeasureControl.Selected.Count > 0)
					{
						return SelectedObject.TapeMeasure;
					}
					else if (guideControl.Selected.Count > 0)
					{
						return SelectedObject.Guide;
					}
					return SelectedObject.Design;
				}
				else if (circuitControl.Selected.Count == 1)
				{
					var circuit = (circuitControl.Selected[0] as TraceCircuit).Circuit;

					if (circuit.Entities.Count == 1)
					{
						switch (circuit.Entities[0].EntityType)
						{
							case CircuitEntityType.Line:
								{
									return SelectedObject.Line;
								}

							case CircuitEntityType.Arc:
								{
									return SelectedObject.Arc;
								}

							case CircuitEntityType.Ellipse:
								{
									return SelectedObject.Ellipse;
								}

							case CircuitEntityType.Spline:
								{
									return SelectedObject.Spline;
								}

							default:
								{
									return SelectedObject.Line;
								}
						}
					}
					else
					{
						if (circuit.Closed)
						{
							return SelectedObject.Circuit;
						}
						else
						{
							return SelectedObject.Fragment;
						}
					}
				}
				else
				{
					return SelectedObject.Group;
				}
			}
		}

		private DrawingMode drawingMode;
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DrawingMode DrawingMode
		{
			get
			{
				return drawingMode;
			}

			// Only ellipse, polygon and star modes stop an in-progress drawing. Switching to any
			// other mode keeps the current drawing alive and only repaints.
			set
			{
				if (drawingMode == value)
				{
					return;
				}

				drawingMode = value;
				if (drawingMode == DrawingMode.DrawEllipse || drawingMode == DrawingMode.DrawPolygon || drawingMode == DrawingMode.DrawStar)
				{
					StopDrawing();
				}
				Invalidate();
			}
		}

		private Tool cutOrderTool;
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Tool CutOrderTool
		{
			get
			{
				return cutOrderTool;
			}

			// There is no equality check, so every assignment recomputes the cut order for the
			// current layer.
			set
			{
				cutOrderTool = value;
				cutOrderCircuits = circuitControl.GetCutOrderCircuits(cutOrderTool, currentLayer, true);
			}
		}

		private bool viewFromFront;
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool ViewFromFront
		{
			get
			{
				return viewFromFront;
			}

			// The mirror and the shift happen only when the value actually flips. UpdateViewer
			// runs on every assignment.
			set
			{
				if (value != viewFromFront)
				{
					MirrorAll(false);
					// The X shift is Width - 2·X, which moves X to Width - X, its reflection
					// across the design width. For width 100 and start X 30 the shift is 40,
					// taking X from 30 to 70.
					ChangeDrawStartPoint(designSize.Width - (2.0 * startPoint.X), 0);
				}

				viewFromFront = value;
				UpdateViewer(true);
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool CutFromFrontRequired
		{
			get
			{
				return circuitControl.CutFromFrontRequired;
			}
		}

		/// <summary>
		/// Starts empty and is recomputed by the ZoomFactor setter through GetViewPort.
		/// </summary>
		private System.Drawing.RectangleF viewPort = System.Drawing.RectangleF.Empty;
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public System.Drawing.RectangleF ViewPort
		{
			get
			{
				return viewPort;
			}
		}

		private SizeF designSize;
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public SizeF DesignSize
		{
			get
			{
				return designSize;
			}

			// Applies the size through SetDesignSize and redraws. Unlike the TraceImage setter, it
			// pushes no undo entry.
			set
			{
				SetDesignSize(value);
				UpdateViewer(true);
			}
		}

		/// <summary>
		/// This and the following defaults are read from ApplicationPreferences when the control is
		/// created. The setters only store the field and do not write back to the preferences.
		/// </summary>
		private double offsetDistance = ApplicationPreferences.OffsetDistance;
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public double OffsetDistance
		{
			get
			{
				return offsetDistance;
			}

			set
			{
				offsetDistance = value;
			}
		}

		private double tangifyThreshold = ApplicationPreferences.TangifyThreshold;
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public double TangifyThreshold
		{
			get
			{
				return tangifyThreshold;
			}

			set
			{
				tangifyThreshold = value;
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public float MoveIncrement
		{
			get
			{
				return moveIncrement;
			}

			set
			{
				moveIncrement = value;
			}
		}

		private bool continuousDrawing = ApplicationPreferences.ContinuousDrawing;
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool ContinuousDrawing
		{
			get
			{
				return continuousDrawing;
			}

			set
			{
				continuousDrawing = value;
			}
		}

		private bool autoAlignCircuits = ApplicationPreferences.AutoAlignCircuit;
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool AutoAlignCircuits
		{
			get
			{
				return autoAlignCircuits;
			}

			set
			{
				autoAlignCircuits = value;
			}
		}

		private bool showControlPoints = ApplicationPreferences.ShowControlPoints;
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool ShowControlPoints
		{
			get
			{
				return showControlPoints;
			}

			set
			{
				showControlPoints = value;
				UpdateViewer(true);
			}
		}

		private bool showStartPoints = ApplicationPreferences.ShowStartPoints;
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool ShowStartPoints
		{
			get
			{
				return showStartPoints;
			}

			set
			{
				showStartPoints = value;
				UpdateViewer(true);
			}
		}

		private bool showCutOrder = ApplicationPreferences.ShowCutOrder;
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool ShowCutOrder
		{
			get
			{
				return showCutOrder;
			}

			set
			{
				showCutOrder = value;
				UpdateViewer(true);
			}
		}

		/// <summary>
		/// This setter and ShowTangents only call Invalidate, unlike the other display options,
		/// which call UpdateViewer(true).
		/// </summary>
		public int BadTanThreshold
		{
			get
			{
				return badTanThreshold;
			}

			set
			{
				badTanThreshold = value;
				Invalidate();
			}
		}

		public bool ShowTangents
		{
			get
			{
				return showTangents;
			}

			set
			{
				showTangents = value;
				Invalidate();
			}
		}

		private bool showRulers = ApplicationPreferences.TraceRulers;
		public bool ShowRulers
		{
			get
			{
				return showRulers;
			}

			set
			{
				showRulers = value;
				UpdateViewer(true);
			}
		}

		private bool useBoundsPadding = false;
		public bool UseBoundsPadding
		{
			get
			{
				return useBoundsPadding;
			}

			set
			{
				useBoundsPadding = value;
				UpdateViewer(true);
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Bitmap FlattenedBitmap
		{
			// Each read calls GetOriginalBackground and then draws the original layers onto that
			// result before returning it.
			get
			{
				Bitmap result = GetOriginalBackground();
				DrawOriginalLayers(result);
				return result;
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int TotalCircuits
		{
			get
			{
				return circuitControl.Elements.Count;
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int TotalClosedCircuits
		{
			// Counts closed circuits among all circuit elements, whether or not they are selected.
			get
			{
				int result = 0;
				foreach (TraceCircuit circuit in circuitControl.Elements)
				{
					if (circuit.Circuit.Closed)
					{
						result++;
					}
				}
				return result;
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int TotalLayers
		{
			get
			{
				return circuitControl.TotalLayers;
			}
		}

		// Use a bit mask to determine which layers should be shown.
		public const int MaxLayers = 9;
		private int visibleLayers;
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int VisibleLayers
		{
			get
			{
				return visibleLayers;
			}

			set
			{
				visibleLayers = value;
			}
		}

		private int currentLayer;
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int CurrentLayer
		{
			get
			{
				return currentLayer;
			}

			// An undo entry with a fresh guid is recorded before the layer changes, even when the
			// new value equals the old one. The cut order is then rebuilt for the new layer.
			set
			{
				// Create a new undo guid for changing layers.
				AddLayerUndo(Guid.NewGuid());

				// Set the current layer.
				currentLayer = value;
				cutOrderCircuits = circuitControl.GetCutOrderCircuits(cutOrderTool, currentLayer, true);
				// Make sure the edit window updates.
				UpdateViewer(true);
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int FragmentsSelected
		{
			// Counts open, non-temporary circuits in the selection.
			get
			{
				int result = 0;
				foreach (TraceCircuit circuit in circuitControl.Selected)
				{
					if (!circuit.Circuit.Closed && !circuit.Temporary)
					{
						result++;
					}
				}
				return result;
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int CircuitsSelected
		{
			// Counts closed selected circuits. Unlike FragmentsSelected, temporary circuits are
			// included.
			get
			{
				int result = 0;
				foreach (TraceCircuit circuit in circuitControl.Selected)
				{
					if (circuit.Circuit.Closed)
					{
						result++;
					}
				}
				return result;
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool LinesOnlySelected
		{
			// Temporary circuits are ignored here. An empty selection returns true, because the
			// loop never finds a counter-example.
			get
			{
				foreach (TraceCircuit circut in circuitControl.Selected)
				{
					if (!circut.Circuit.LinesOnly && !circut.Temporary)
					{
						return false;
					}
				}
				return true;
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int ObjectsWithBevel
		{
			// Counts every circuit element, regardless of selection or layer, whose tool's bevel
			// type is anything other than Flat.
			get
			{
				int result = 0;
				foreach (TraceCircuit circuit in circuitControl.Elements)
				{
					if (CMCTool.BevelTypeFromTool(circuit.Circuit.Tool) != BevelType.Flat)
					{
						result++;
					}
				}
				return result;
			}
		}

		public const double JoinTolerance = 1;

		public const int BoundsInflate = 12;
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public float BorderPadding
		{
			get
			{
				return borderPadding;
			}

			// Re-runs the outsides check but does not itself trigger a redraw.
			set
			{
				borderPadding = value;
				DynamicOutsidesCheck();
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public System.Drawing.RectangleF ScreenViewPort
		{
			// Above zoom 1 the rectangle loses 21 pixels in each dimension. The ZoomFactor setter
			// subtracts the same 21 pixels when it centres the scroll position.
			get
			{
				if (zoomFactor > 1)
				{
					return new System.Drawing.RectangleF(0, 0, this.Width - 21, this.Height - 21);
				}
				else
				{
					return new System.Drawing.RectangleF(0, 0, this.Width, this.Height);
				}
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int TestPointCount
		{
			// Grows by two points per whole zoom step above 1. Zoom 1 gives 10 points, and zoom
			// 3.5 gives 10 + 2·(int)2.5 = 14.
			get
			{
				return 10 + 2 * (int)(zoomFactor - 1);
			}
		}

		public const int MaxZoom = 500;
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override float ZoomFactor
		{
			get
			{
				return base.ZoomFactor;
			}

			// The equality test uses the raw value before clamping. Only a lower bound of 1 is
			// applied here.
			set
			{
				if (value == zoomFactor)
				{
					return;
				}

				// Don't allow the zoom factor to go beneath 1.
				value = System.Math.Max(value, 1);

				// The ratio is taken against the old zoom, before base.ZoomFactor changes.
				var ratio = value / ZoomFactor;
				// This is the centre of the visible area in scrolled-content coordinates.
				// AutoScrollPosition is negative when scrolled, so subtracting it adds the scroll
				// distance.
				Point offset = new Point(this.ClientSize.Width / 2 - this.AutoScrollPosition.X, this.ClientSize.Height / 2 - this.AutoScrollPosition.Y);

				base.ZoomFactor = value;
				viewPort = GetViewPort();
				this.AutoScrollMinSize = new Size((int)(this.Width * zoomFactor), (int)(this.Height * zoomFactor));
				// Scales the old centre by the ratio and subtracts half the reduced width and
				// height, which keeps the same content point centred. For example, with Width 400,
				// no scroll and zoom going from 1 to 2, centre X 200 becomes 400, and 400 - 189
				// puts the scroll X at 211.
				this.AutoScrollPosition = new Point((int)(offset.X * ratio) - (this.Width - 21) / 2, (int)(offset.Y * ratio) - (this.Height - 21) / 2);
				UpdateViewer(true);

				OnZoomChanged();
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public List<TraceElement> CircuitElements
		{
			get
			{
				return circuitControl.Elements;
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public List<TraceElement> Guides
		{
			get
			{
				return guideControl.Elements;
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public List<TraceElement> TapeMeasures
		{
			get
			{
				return tapeMeasureControl.Elements;
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public System.Drawing.RectangleF GuideWorldBoundary
		{
			get
			{
				// Starts from the design stage and grows it by 18 pixels per side when rulers are
				// shown in Edit mode. It then adds the scroll offset, converts the result to world
				// units, and flips Y against the design height.
				System.Drawing.RectangleF result = designStage;
				if (showRulers && traceMode == TraceMode.Edit)
				{
					result.Inflate(18, 18);
				}
				result.Offset(this.AutoScrollPosition.X, this.AutoScrollPosition.Y);
				result = ScreenToWorld(result);
				result.Y = designSize.Height - result.Y;
				return result;
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool NeedSave
		{
			get
			{
				return needSave;
			}
		}

		public System.Drawing.RectangleF PartialImagePosition
		{
			get
			{
				return this.partialImageRegion.ScreenPosition;
			}
		}

		public bool HasPartialImage
		{
			get
			{
				// True only when an image is loaded and the partial region has a non-empty screen
				// position.
				return (this.traceImage != null && partialImageRegion.ScreenPosition != System.Drawing.RectangleF.Empty);
			}
		}

		public Image PartialImage
		{
			get
			{
				if (HasPartialImage)
				{
					// Maps the region's screen rectangle, relative to the design stage, into image
					// pixels. With a 2000-pixel-wide image on a 500-wide stage the X ratio is 4,
					// so a region at X 150 on a stage at X 100 crops from source X 200.
					var rect = partialImageRegion.ScreenPosition;
					float xRatio = this.traceImage.Width / designStage.Width;
					float yRatio = this.traceImage.Height / designStage.Height;
					var sourceCrop = new System.Drawing.RectangleF((float)((rect.X - designStage.X) * xRatio), (float)((rect.Y - designStage.Y) * yRatio), (float)(rect.Width * xRatio), (float)(rect.Height * yRatio));
					return Imaging.BitmapFromRotatedRectangle(this.traceImage as Bitmap, sourceCrop, 0);
				}
				return null;
			}
		}

		/// <summary>
		/// The Targets getter returns this list itself, so callers edit the viewer's registration
		/// targets in place.
		/// </summary>
		private List<RegistrationTarget> targets = new List<RegistrationTarget>();
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public List<RegistrationTarget> Targets
		{
			get
			{
				return targets;
			}
		}

		private int polygonSides;
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int PolygonSides
		{
			get
			{
				return polygonSides;
			}

			set
			{
				polygonSides = value;
			}
		}

		private int starPoints;
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int StarPoints
		{
			get
			{
				return starPoints;
			}

			set
			{
				starPoints = value;
			}
		}

		private LetterMatOpening currentLetterMat;
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public LetterMatOpening CurrentLetterMat
		{
			get
			{
				return currentLetterMat;
			}

			set
			{
				currentLetterMat = value;
			}
		}

		private Ornament currentOrnament;
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Ornament CurrentOrnament
		{
			get
			{
				return currentOrnament;
			}

			set
			{
				currentOrnament = value;
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public double SPI
		{
			get
			{
				return spi;
			}

			set
			{
				spi = value;
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Image TraceImage
		{
			get
			{
				return traceImage;
			}

			// The image undo entry and, for a usable image, the design-size entry share one guid.
			// Every assignment also clears the redo stack.
			set
			{
				// Image and design size changes share one undo guid.
				var undoGuid = Guid.NewGuid();
				undoStack.Push(new TraceUndoImage(traceImage, undoGuid));
				redoStack.Clear();

				if (traceImage != null)
				{
					traceImage.Dispose();
				}

				// The Bitmap constructor copies the supplied image, so the viewer keeps its own
				// bitmap independent of the caller's. A null value clears the image.
				traceImage = value != null ? new Bitmap(value) : value;

				// The design-size undo, SetDesignSize and OnDesignChanged run only for an image
				// with positive width and height. A null or empty image skips them.
				if (traceImage != null && traceImage.Width > 0 && traceImage.Height > 0)
				{
					undoStack.Push(new TraceUndoDesign(designSize, undoGuid));
					SetDesignSize(designSize);
					OnDesignChanged();
				}

				UpdateViewer(true);
				OnImageChanged();
			}
		}

		public ImageSource ImageSource
		{
			get
			{
				return imageSource;
			}

			set
			{
				imageSource = value;
			}
		}

		public string ImageName
		{
			get
			{
				return imageName;
			}

			set
			{
				imageName = value;
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public float ImageOpacity
		{
			get
			{
				return imageOpacity;
			}

			set
			{
				imageOpacity = value;
				UpdateViewer(true);
			}
		}

		public bool ReadOnly
		{
			get
			{
				return readOnly;
			}

			set
			{
				readOnly = value;
			}
		}

		public bool DynamicOutsides
		{
			get
			{
				return dynamicOutsides;
			}

			set
			{
				dynamicOutsides = value;
				// Re-runs the outsides check immediately so the new setting takes effect.
				DynamicOutsidesCheck();
			}
		}

		#endregion

		#region Properties

		#region Cached Values

		/// <summary>
		/// Cache a copy of the current move object, so that we dont have to keep traversing the Lists.
		/// </summary>
		private TraceObject moveObject;

		/// <summary>
		/// We use to take a snap shot of a point when we want to move it independently.
		/// </summary>
		private PointF moveCtrlPoint;
		private PointF destCtrlPoint;

		private PointD movePoint;
		private PointD clickPoint;
		private PointD dragStart;
		private PointD startPoint;
		
		private PointD midPoint;
		private PointD midPoint2;
		private PointD rotateCenter;

		private PointD snapPoint;
		private double objectRotation;

		private Size oldScrollSize;
		private Point oldScrollPos;
		#endregion

		#region Flags
		private int clicksReceived;
		/// <summary>
		/// This flag is static, so its value is shared by every TraceViewer instance rather than
		/// kept per control.
		/// </summary>
		internal static bool isMovingPoint;
		private bool isMovingObject;
		#endregion

		#region Properties
		private DragSelectionControl dragSelection;
		private SizeRegionControl partialImageRegion;

		private Snaps snaps;
		private TraceCursors traceCursors;

		/// <summary>
		/// The TraceImage and CurrentLayer setters record entries here. The TraceImage setter also
		/// clears redoStack, so any new image change discards pending redos.
		/// </summary>
		private TraceUndoStack undoStack;
		private TraceUndoStack redoStack;

		private InfoLabel infoLabel;
		private string rotationLabel;
		private bool partialImageSelected;

		private double spi;

		private Image traceImage;
		private ImageSource imageSource;
		private string imageName;

		/// <summary>
		/// The default opacity comes from ApplicationPreferences. The ImageOpacity setter redraws
		/// the view with UpdateViewer(true).
		/// </summary>
		private float imageOpacity = ApplicationPreferences.ImageOpacity;
		private bool readOnly;
		private bool dynamicOutsides;
		private bool needSave = false;
		#endregion

		#endregion
	}
}
