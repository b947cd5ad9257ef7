/*
 * Sets up a tracing editor that holds circuits, tape measures and guides in layered controls,
 * raises change events, and fits a design page into the control for painting. Layered path strings
 * go in through SetPath and out through GetPath. Both use '*' between layers and 'U:'/'B:' fields
 * for scale and page bounds. SetPath rescales each layer, sizes the page, adds the circuits, then
 * calls DynamicOutsidesCheck and UpdateViewer. The fields designSize, zoomFactor, designScale and
 * designStage are shared: SetDesignScale must run after any size or zoom change and before
 * painting or GetViewPort. Every undo push clears the redo stack, and entries sharing a group ID
 * form one undoable step.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Drawing.Imaging;
using System.ComponentModel;
using System.Security.Permissions;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using Torriro.Common.Core;
using Torriro.Common.Business;
using Torriro.Common.Products;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Common.Project.Drawing;
using System.Linq;

namespace Torriro.Common.Project.RenderEngine
{
    public partial class TraceViewer : DesignEditor
    {
        private float moveIncrement = 0.0625f;

        public TraceViewer()
        {
            // Double buffering avoids flicker, since each paint clears the whole surface and
            // redraws background, layers and targets.
            DoubleBuffered = true;

            designSize = SizeF.Empty;
            dragStart = PointD.Empty;

            undoStack = new TraceUndoStack();
            redoStack = new TraceUndoStack();

            dragSelection = new DragSelectionControl(this);
            controls = new RegionControlCollection(this);

            // The partial-image region is a fixed-angle size box living in its own region-control
            // layer, separate from the trace element layers.
            partialImageRegion = new SizeRegionControl();
            partialImageRegion.Container = this;
            partialImageRegion.AllowRotation = false;
            controls.AddLayer(partialImageRegion);

            moveEntities = new List<CircuitEntity>();
            moveHandles = new List<EntityHandle>();
            clipboard = new TraceElements();

            circuitControl = new TraceCircuitControl(this);
            tapeMeasureControl = new TraceTapeMeasureControl(this);
            guideControl = new TraceGuideControl(this);

            // Circuits, tape measures and guides each get their own layer in this order within one
            // collection; FocusedControl of this collection is what AddSelectionUndo reads.
            controlCollection = new TraceElementControlCollection(this);
            controlCollection.AddLayer(circuitControl);
            controlCollection.AddLayer(tapeMeasureControl);
            controlCollection.AddLayer(guideControl);

            // The temporary circuit is flagged Temporary so DynamicOutsidesCheck leaves it out of
            // the page bounds, and callers can filter it through the includeTemporary overloads.
            tempCircuit = new TraceCircuit(this, new Circuit(CMCTool.ToolFromBevelType(BevelType.Beveled), 0));
            tempCircuit.Temporary = true;

            closestObject = new TraceObject();

            cutOrderCircuits = new List<TraceCircuit>();
            cutOrderTool = CMCTool.ToolFromBevelType(BevelType.Straight);
            currentLetterMat = new LetterMatOpening();
            currentOrnament = new Ornament();

            infoLabel = new InfoLabel();
            rotationLabel = Localization.GetLocaleString(18838);
            // Hooked before any undo entries are pushed, so every later push raises
            // undoStack_Changed.
            undoStack.Changed += undoStack_Changed;

            imageSource = ImageSource.None;
            imageName = string.Empty;

            snaps = null;
            drawCircuit = null;
            moveObject = null;

            traceMode = TraceMode.Draw;
            drawingMode = DrawingMode.DrawLine;
            midPoint = PointD.Empty;

            polygonSides = 4;
            starPoints = 5;
            currentLayer = 0;
            clicksReceived = 0;
            objectRotation = 0;
            visibleLayers = 1;
            needSave = false;

            viewFromFront = true;
            showRulers = true;
            useBoundsPadding = true;
            continuousDrawing = true;
            autoAlignCircuits = true;
            showStartPoints = true;
            showCutOrder = true;
            showControlPoints = true;

            traceCursors = new TraceCursors();
        }

        protected override void Dispose(bool disposing)
        {
            // The cursor set is released after the base control has been disposed; the null check
            // covers a constructor that failed before creating it.
            base.Dispose(disposing);

            if (traceCursors != null)
            {
                traceCursors.Dispose();
            }
        }

        public event EventHandler ModeChanged;
        private void OnModeChanged()
        {
            if (ModeChanged != null)
            {
                ModeChanged(this, EventArgs.Empty);
            }
        }

        public event EventHandler DesignChanged;
        private void OnDesignChanged()
        {
            if (DesignChanged != null)
            {
                DesignChanged(this, EventArgs.Empty);
            }
        }

        public event EventHandler ObjectAdded;
        private void OnObjectAdded()
        {
            if (ObjectAdded != null)
            {
                ObjectAdded(this, EventArgs.Empty);
            }
        }

        public event EventHandler ObjectDeleted;
        private void OnObjectDeleted()
        {
            if (ObjectDeleted != null)
            {
                ObjectDeleted(this, EventArgs.Empty);
            }
        }

        public event EventHandler ObjectChanged;
        private void OnObjectChanged()
        {
            if (ObjectChanged != null)
            {
                ObjectChanged(this, EventArgs.Empty);
            }
        }

        public event EventHandler ZoomChanged;
        private void OnZoomChanged()
        {
            if (ZoomChanged != null)
            {
                ZoomChanged(this, EventArgs.Empty);
            }

            // these should be updated if they aren't already
            visibleObjects = FindVisibleObjects();
        }

        public event EventHandler SelectionChanged;
        private void OnSelectionChanged()
        {
            if (SelectionChanged != null)
            {
                SelectionChanged(this, EventArgs.Empty);
            }
        }

        public event EventHandler ImageChanged;
        private void OnImageChanged()
        {
            if (ImageChanged != null)
            {
                ImageChanged(this, EventArgs.Empty);
            }
        }

        public event ObjectHoverEventHandler ObjectHover;
        /// <summary>
        /// Wraps the description in ObjectHoverEventArgs; nothing is raised when no handler is
        /// attached.
        /// </summary>
        protected void OnObjectHover(string description)
        {
            if (ObjectHover != null)
            {
                ObjectHover(this, new ObjectHoverEventArgs(description));
            }
        }

        #region Transformations / View

        public PointF WorldToScreen(PointD point)
        {
            // PointD holds doubles, so both coordinates are narrowed to float before the base
            // conversion, which can lose precision on very large values.
            return base.WorldToScreen(new PointF(point.X.ToFloat(), point.Y.ToFloat()));
        }

        public override void SetDesignScale()
        {
            // A zero-sized control would divide by zero below, so the stage and scale are emptied
            // instead; anything drawing against designStage then gets an empty area.
            if (Height == 0 || Width == 0)
            {
                designStage = RectangleF.Empty;
                designScale = 0;
                return;
            }

            // The usable area leaves 4 px of margin and an 18 px ruler on each side, so a 500x400
            // control gives 456x356 for the design plus its padding.
            int controlPadding = 4;
            float rulerSize = 18;
            float padding = BoundsPadding;

            float controlWidth = Width - (controlPadding * 2) - (rulerSize * 2);
            float controlHeight = Height - (controlPadding * 2) - (rulerSize * 2);
            float designWidth = designSize.Width + (padding * 2);
            float designHeight = designSize.Height + (padding * 2);

            // The axis that runs out of room first sets the scale. Example: a 10x8 design with
            // padding 1 is 12x10; 12 is not above 10*(456/356)=12.81, so height decides and scale
            // = 356/10 = 35.6.
            if (designWidth > designHeight * (controlWidth / controlHeight))
            {
                designScale = controlWidth / designWidth;
            }
            else
            {
                designScale = controlHeight / designHeight;
            }

            designScale *= zoomFactor;
            // Keeps the scale above zero, so later divisions by designScale and a degenerate page
            // still give a usable stage.
            designScale = Math.Max(designScale, 0.0001f);

            // Centres the scaled page inside the zoomed control area. With the example above at
            // zoom 1: width 10*35.6=356 at x=(500-356)/2=72, height 8*35.6=284.8 at
            // y=(400-284.8)/2=57.6.
            designStage = new RectangleF(((Width * zoomFactor) - (designSize.Width * designScale)) / 2, ((Height * zoomFactor) - (designSize.Height * designScale)) / 2, designSize.Width * designScale, designSize.Height * designScale);
        }

        public void UpdateViewer(bool refresh)
        {
            // The scale must be current before GetViewPort, because that maps the control corners
            // through ScreenToWorld.
            SetDesignScale();
            viewPort = GetViewPort();

            try
            {
                if (refresh)
                {
                    // The scrollable area grows with zoom, e.g. a 500x400 control at zoom 2
                    // scrolls over 1000x800; an OutOfMemoryException here is logged and the redraw
                    // still proceeds.
                    AutoScrollMinSize = new Size((int)(Width * zoomFactor), (int)(Height * zoomFactor));
                }
            }
            catch (OutOfMemoryException ex)
            {
                CoreGlobals.LogException(ex);
            }

            OnZoomChanged();
            Invalidate();
        }

        private void SetDesignSize(SizeF size)
        {
            // With a trace image loaded, the page keeps the image's aspect ratio. Whichever side
            // differs from the current size wins, and the other is derived from the image pixels.
            if (traceImage != null)
            {
                // see which dimension changed
                if (designSize.Width != size.Width)
                {
                    // need to clamp off height to even percentage based upon width
                    designSize.Width = size.Width;
                    // Example: a 400x300 px image and a new width of 8 gives a height of
                    // 8*(300/400)=6.
                    designSize.Height = designSize.Width * ((float)traceImage.Height / (float)traceImage.Width);
                }
                else
                {
                    designSize.Height = size.Height;
                    designSize.Width = designSize.Height * ((float)traceImage.Width / (float)traceImage.Height);
                }
            }
            else
            {
                designSize = size;
            }

            // cap to current unit of measure (fill pixel places with zeroes)
            // cap minimum for safety checks elsewhere
            int places = CoreGlobals.CurrentUOMRoundDigits;
            // Each side is rounded to the digit count of the current unit of measure and capped at
            // 10000, so a 12000-wide request becomes 10000.
            designSize = new SizeF(Math.Min((float)Math.Round((float)designSize.Width, places), 10000), Math.Min((float)Math.Round((float)designSize.Height, places), 10000));
        }

        public void DynamicOutsidesCheck()
        {
            // The resize only runs when there are circuits and dynamic outsides are on; with no
            // circuits it returns whatever the flag is.
            if ((!dynamicOutsides && circuitControl.Elements.Count > 0) || circuitControl.Elements.Count == 0)
            {
                return;
            }

            // Starts the min corner at float.MaxValue and the max corner at float.MinValue, so the
            // first counted circuit replaces both.
            PointF origin = new PointF(float.MaxValue, float.MaxValue);
            PointF dest = new PointF(float.MinValue, float.MinValue);
            RectangleF bounds;
            int count = 0;
            bool hasOutside = false;

            TraceCircuit circuit;
            for (int i = 0; i < circuitControl.Elements.Count; i++)
            {
                circuit = circuitControl.Elements[i] as TraceCircuit;
                // Temporary circuits are skipped, so a drawing in progress does not stretch the
                // page.
                if (circuit != null && !circuit.Temporary)
                {
                    if (ToolUtil.IsOutside(circuit.Circuit.Tool))
                    {
                        hasOutside = true;
                    }

                    bounds = circuit.GetBoundsRec();

                    if (bounds.X < origin.X)
                    {
                        origin.X = bounds.X;
                    }

                    if (bounds.Y < origin.Y)
                    {
                        origin.Y = bounds.Y;
                    }

                    if (bounds.X + bounds.Width > dest.X)
                    {
                        dest.X = bounds.X + bounds.Width;
                    }

                    if (bounds.Y + bounds.Height > dest.Y)
                    {
                        dest.Y = bounds.Y + bounds.Height;
                    }

                    count++;
                }
            }

            // All circuits were temporary or null, so there are no bounds to fit.
            if (count == 0)
            {
                return;
            }

            // When any circuit uses an outside tool, the page hugs the circuits with no border;
            // otherwise borderPadding is added on every side. Example: bounds from (2,3) to
            // (12,11) with padding 1 give a 12x10 page.
            float sidePadding = (hasOutside ? 0 : borderPadding);
            float width = dest.X - origin.X + (sidePadding * 2);
            float height = dest.Y - origin.Y + (sidePadding * 2);

            bool adjustItems = false;

            // One group ID ties the page size, guide, measure and circuit entries together, so a
            // single undo reverses the whole resize.
            Guid resizeGroup = Guid.NewGuid();

            // for perfect undo operations
            if (width != designSize.Width || height != designSize.Height)
            {
                // size change, elements will go along for the ride later...
                undoStack.Push(new TraceUndoDesign(designSize, resizeGroup));
                designSize.Width = width;
                designSize.Height = height;

                // guides
                AddUndoForElements(guideControl.Elements, TraceUndoType.ElementChange, resizeGroup);
                foreach (TraceGuide guide in guideControl.Elements)
                {
                    guideControl.MoveElement(guide, -origin.X, -origin.Y);
                }

                // measures
                AddUndoForElements(tapeMeasureControl.Elements, TraceUndoType.ElementChange, resizeGroup);
                foreach (TraceTapeMeasure measure in tapeMeasureControl.Elements)
                {
                    tapeMeasureControl.MoveElement(measure, -origin.X, -origin.Y);
                }

                // do this here if we're in mat cutter, don't lose target on resize
                if (targets != null && targets.Count > 0)
                {
                    // Each target is rebuilt rather than edited in place, with its centre moved by
                    // the same offset the circuits get and its radius kept.
                    for (int i = 0; i < targets.Count; i++)
                    {
                        // Targets are shifted by sidePadding, the same as circuits.
                        RegistrationTarget newTarget = new RegistrationTarget(targets[i].CenterPt.Translate(-origin.X + sidePadding, -origin.Y + sidePadding), targets[i].Radius);
                        targets[i] = newTarget;
                    }
                }

                adjustItems = true;
            }
            else
            {
                // Even when the page size already matches, circuits that stick out past any edge
                // still need to be moved back inside.
                if (origin.X < 0 || origin.Y < 0 ||
                    dest.X > designSize.Width || dest.Y > designSize.Height)
                {
                    adjustItems = true;
                }
            }

            if (adjustItems)
            {
                // final position, elements will be treated as a single group
                AddUndoForElements(circuitControl.Elements, TraceUndoType.ElementChange, resizeGroup);

                // Every circuit, temporary ones included, is moved by the same offset. In the
                // example this is (-2+1, -3+1) = (-1,-2), which puts the min corner at (1,1)
                // inside the padding.
                for (int i = 0; i < circuitControl.Elements.Count; i++)
                {
                    circuitControl.MoveElement(circuitControl.Elements[i], -origin.X + sidePadding, -origin.Y + sidePadding);
                }

                // translate reference point on canvas
                ChangeDrawStartPoint(-origin.X + sidePadding, -origin.Y + sidePadding);

                // The viewer is rescaled before the circuit bounds are refreshed, and listeners
                // are told only after both steps.
                UpdateViewer(true);
                circuitControl.UpdateBounds();

                OnObjectChanged();
                Invalidate();
            }
        }

        #endregion

        #region Path/circuits

        /// <summary>
        /// Uses scaleByUOM = true.
        /// </summary>
        public string GetPath(bool cutArt, bool bevelsOnly)
        {
            return GetPath(cutArt, bevelsOnly, true);
        }

        public string GetPath(bool cutArt, bool bevelsOnly, bool scaleByUOM)
        {
            // TotalLayers - 1 is the last layer index, so the loops below run through every layer
            // inclusively.
            int layers = TotalLayers - 1;
            StringBuilder path = new StringBuilder();
            RectangleF viewRect;

            // When viewing from the front, MirrorAll(false) is called before and again after the
            // path is built, bracketing the export.
            if (viewFromFront)
            {
                MirrorAll(false);
            }

            if (cutArt)
            {
                // Cut-art output is framed by the circuits' own bounds at scale 1.0, rather than
                // by the whole page at the design spi.
                viewRect = circuitControl.GetBounds(bevelsOnly);

                for (int i = 0; i <= layers; i++)
                {
                    // Every layer ends with '*', so for three layers the result is "A*B*C*".
                    path.Append(circuitControl.GetLayerPath(viewRect, i, 1.0, true, bevelsOnly, scaleByUOM) + "*");
                }
            }
            else
            {
                viewRect = new RectangleF(0, 0, designSize.Width, designSize.Height);

                for (int i = 0; i <= layers; i++)
                {
                    path.Append(circuitControl.GetLayerPath(viewRect, i, spi, false, bevelsOnly, scaleByUOM) + "*");
                }
            }

            if (targets != null && targets.Count > 0)
            {
                // The trailing layer separator is dropped before target data is appended, so
                // targets follow the last layer directly.
                if (path.Length > 0 && path[path.Length - 1] == '*')
                {
                    path.Remove(path.Length - 1, 1);
                }

                foreach (RegistrationTarget target in targets)
                {
                    path.Append(PathStringUtil.TargetToPath(target));
                }
            }

            if (viewFromFront)
            {
                MirrorAll(false);
            }

            return path.ToString();
        }

        /// <summary>
        /// Negative indexes throw, while an index past the end or a missing or empty list returns
        /// an empty string.
        /// </summary>
        public string GetPathByCircuit(bool bevelsOnly, int circuitIndex)
        {
            if (circuitIndex < 0)
            {
                throw new ArgumentOutOfRangeException("circuitIndex is negative");
            }

            Circuits circuits = circuitControl.GetCircuits(bevelsOnly);
            if (circuits == null || circuits.Count == 0 || circuitIndex >= circuits.Count)
            {
                return string.Empty;
            }

            List<Circuit> splittedCircuits = new Circuits(circuits);
            // Arcs in the chosen circuit are turned into splines before its path is read, so the
            // returned string has no arc segments.
            splittedCircuits[circuitIndex].ArcToSpline();
            return splittedCircuits[circuitIndex].GetPath();
        }

        public Circuits GetCircuits()
        {
            // Returns non-bevel-only circuits with temporary ones included.
            return circuitControl.GetCircuits(false, true);
        }

        public Circuits GetCircuits(bool includeTemporary)
        {
            return circuitControl.GetCircuits(false, includeTemporary);
        }

        public Circuits GetSelectedCircuits(bool includeTemporary)
        {
            return circuitControl.GetSelectedCircuits(false, includeTemporary);
        }

        public List<TraceCircuit> GetTemporaryCircuits()
        {
            return circuitControl.GetTemporaryCircuits();
        }

        public void SetPath(string path, Guid pathUnitOfMeasureID, bool preservePaths, bool reverse, bool sizeToFit, bool reverseLayers)
        {
            // Imports at the origin with spline optimisation off.
            SetPath(path, new PointF(0, 0), pathUnitOfMeasureID, preservePaths, reverse, sizeToFit, false, reverseLayers);
        }

        public void SetPath(string path, Guid pathUnitOfMeasureID, bool optimizeSplines)
        {
            // Adds to the existing paths at the origin, keeping circuit and layer order and the
            // page size.
            SetPath(path, new PointF(0, 0), pathUnitOfMeasureID, true, false, false, optimizeSplines, false);
        }

        public void SetPath(string path, PointF screenXY, Guid pathUnitOfMeasureID, bool preservePaths, bool reverseCircuits, bool sizeToFit, bool optimizeSplines, bool reverseLayers)
        {
            if (string.IsNullOrEmpty(path))
            {
                return;
            }

            // A full replace drops the undo and redo history, since the entries would refer to
            // elements about to be cleared.
            if (!preservePaths)
            {
                undoStack.Clear();
                redoStack.Clear();
            }

            if (sizeToFit)
            {
                // An empty size makes the later Math.Max against designSize use only the imported
                // size, so the page is fitted to the import.
                designSize = SizeF.Empty;
            }

            // replace scales with a single setting, the first one found
            float newSpi = PathStringUtil.ReadPathSPI(path, 1);

            // adjust all units of measure to be the current - don't mix and match
            float unitAdjustment = CoreGlobals.GetUnitOfMeasureAdjustment(CoreGlobals.CurrentUnitOfMeasure, pathUnitOfMeasureID);

            path = path.Trim();
            // Layers are split on '*' with empty pieces dropped, so a trailing separator makes no
            // extra layer.
            string[] layers = path.Split("*".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

            // The old contents, layer and zoom are only reset when the import has at least one
            // layer and is not additive.
            if (layers.Length > 0 && !preservePaths)
            {
                circuitControl.Clear();
                tapeMeasureControl.Clear();
                guideControl.Clear();

                currentLayer = 0;
                zoomFactor = 1.0f;
            }

            path = string.Empty;

            for (int i = 0; i < layers.Length; i++)
            {
                // Each layer is first brought from its stated spi to 1, then converted to the
                // current unit of measure, and its scale fields are rewritten to 1. The rebuilt
                // string again ends every layer with '*'.
                if (newSpi > 1)
                {
                    layers[i] = PathStringUtil.ScalePathString(layers[i], newSpi, 1);
                }

                layers[i] = PathStringUtil.ScalePathString(layers[i], 1, unitAdjustment);
                layers[i] = PathStringUtil.ReplacePathScales(layers[i], 1);

                path += layers[i] + "*";
            }

            // test circuit will fix gap problems in typed paths (check end point vs. start point and adjust start if close)
            Circuits testCircuit = new Circuits();
            // A parsed copy of the whole path gives the targets and overall bounds; the real
            // circuits are added later per layer.
            PathStringUtil.Parse(path, testCircuit, 0, true);
            SizeF size = GetDesignSize(path);

            targets = new List<RegistrationTarget>(testCircuit.Targets);
            // sometimes the boards are offset to one side instead of 0,0 origin
            RectangleF bounds = testCircuit.GetBoundsRec(true);
            RectangleF art = testCircuit.ByLayer(0).GetBoundsRec(true);

            // If the bounds of all layers equal those of layer 0, the import is treated as one
            // layer and reversing is turned off.
            if (bounds == art &&    // only one layer
                reverseLayers)
            {
                reverseLayers = false;
            }

            // if B: is specified and our bounds are within...
            if (size.Width > 0 && size.Height > 0)
            {
                bounds = LimitBounds(bounds, size);
            }

            // A negative corner becomes a positive shift passed to AddPath, so content starting at
            // (-2,-1) is added with an origin of (2,1).
            PointF origin = new PointF(bounds.X < 0 ? -bounds.X : 0, bounds.Y < 0 ? -bounds.Y : 0);

            // replace U: with our new design unit of measure, conversion takes care of ID
            float newSpiConvert = 1;
            origin = new PointF(origin.X * newSpiConvert, origin.Y * newSpiConvert);

            // The scale prefix is everything up to and including the first ';' of the first layer;
            // it is reused for layers lacking their own U: field.
            string scale = layers[0].Substring(0, layers[0].IndexOf(';') + 1);

            int bIndex = layers[0].IndexOf('B');
            // The bounding field is cut from the first 'B' up to the next ';'. Without one, a B:
            // field is built from the measured bounds at three decimals, so GetDesignSize can read
            // both cases the same way.
            string bounding = bIndex != -1 ? layers[0].Substring(bIndex, layers[0].IndexOf(';', bIndex) - bIndex + 1) : "B:" + Util.FloatToSafeString(bounds.Width, 3) + "," + Util.FloatToSafeString(bounds.Height, 3) + ";";
            SizeF newSize = GetDesignSize(scale + bounding);
            // A positive offset counts toward the page, so content from x=2 and 10 wide needs a
            // width of 12.
            float newWidth = bounds.X > 0 ? (bounds.X + bounds.Width) * newSpiConvert : bounds.Width * newSpiConvert;
            float newHeight = bounds.Y > 0 ? (bounds.Y + bounds.Height) * newSpiConvert : bounds.Height * newSpiConvert;
            newSize = new SizeF(Math.Max(newSize.Width, newWidth), Math.Max(newSize.Height, newHeight));

            // clamp off to current position, no need to move off exact points
            newSize.Width -= screenXY.X;
            // The import position is taken off the required size, so the page is not grown for
            // space before the point where the paths are placed.
            newSize.Height -= screenXY.Y;

            // make sure we don't shrink the page on an additive import
            newSize = new SizeF(Math.Max(designSize.Width, newSize.Width), Math.Max(designSize.Height, newSize.Height));

            // SetDesignSize applies the image aspect ratio and rounding, and the scale is
            // recomputed before AddPath works against it.
            SetDesignSize(newSize);
            SetDesignScale();

            // Remembered so the elements added by this import can be told apart from earlier ones
            // for the undo entry below.
            int existingLayerCount = circuitControl.Elements.Count;
            for (int i = 0; i < layers.Length; i++)
            {
                if (!layers[i].StartsWith("U:"))
                {
                    layers[i] = scale + layers[i];
                }

                if (reverseLayers)
                {
                    // Reversing maps the first layer to the last index, so with three layers, path
                    // layer 0 goes to index 2.
                    circuitControl.AddPath(layers[i], layers.Length - i - 1, origin, reverseCircuits, optimizeSplines);
                }
                else
                {
                    circuitControl.AddPath(layers[i], i, origin, reverseCircuits, optimizeSplines);
                }
            }

            if (preservePaths)
            {
                TraceElements addedPaths = new TraceElements();
                // Only the new elements are recorded, in one ElementAdd group, so an additive
                // import can be undone in one step.
                for (int i = existingLayerCount; i < circuitControl.Elements.Count; i++)
                {
                    addedPaths.Add(circuitControl.Elements[i]);
                }

                AddUndoForElements(addedPaths, TraceUndoType.ElementAdd);
            }

            visibleLayers = layers.Length;

            // The page is refitted around the new circuits before tangent states and the view are
            // updated and listeners are notified.
            DynamicOutsidesCheck();
            UpdateTangentStates(circuitControl.Elements);

            UpdateViewer(true);
            OnDesignChanged();
            OnObjectAdded();
        }

        private RectangleF LimitBounds(RectangleF bounds, SizeF size)
        {
            // The tolerance is 10% of the larger page side. Example: a 20x10 page gives 2, so X=-1
            // is kept but X=-3 becomes 0, and a width of 21 is kept but 25 becomes the page width
            // 20.
            float threshold = Math.Max(size.Width, size.Height) * 0.1f;
            float x = bounds.X >= -threshold ? bounds.X : 0;
            float y = bounds.Y >= -threshold ? bounds.Y : 0;
            float width = bounds.Width <= size.Width + threshold ? bounds.Width : size.Width;
            float height = bounds.Height <= size.Height + threshold ? bounds.Height : size.Height;
            return new RectangleF(x, y, width, height);
        }

        #endregion

        #region Move operations

        // only one thing to move for these controls
        public void MoveLineMidPoint(Line line, PointD midPoint)
        {
            // The shared move lists are reused, holding one entity and its mid handle, so
            // MoveHandlePoint moves only that handle.
            moveEntities.Clear();
            moveEntities.Add(line);

            moveHandles.Clear();
            moveHandles.Add(EntityHandle.Mid1);
            // The handle is moved by the gap between the target and the current mid point, e.g.
            // mid (2,3) to (5,3) is a shift of (3,0).
            MoveHandlePoint(moveEntities, moveHandles, midPoint.X - line.Mid.X, midPoint.Y - line.Mid.Y);

            OnSelectionChanged();
        }

        #endregion

        #region Undo stack management

        public void AddElementUndo(TraceElement element)
        {
            AddElementUndo(element, TraceUndoType.ElementChange);
        }

        public void AddElementUndo(TraceElement element, TraceUndoType undoType)
        {
            AddElementUndo(element, undoType, Guid.NewGuid());
        }

        public void AddElementUndo(TraceElement element, TraceUndoType undoType, Guid groupID)
        {
            // A new change makes any redo history invalid, so each push here and below clears the
            // redo stack.
            undoStack.Push(new TraceUndoElement(element, undoType, groupID));
            redoStack.Clear();
        }

        public void AddLetterMatUndo(LetterMatOpening letterMat)
        {
            undoStack.Push(new TraceUndoLetterMat(letterMat, Guid.NewGuid()));
            redoStack.Clear();
        }

        public void AddDesignSizeUndo()
        {
            undoStack.Push(new TraceUndoDesign(designSize, Guid.NewGuid()));
            redoStack.Clear();
        }

        public void AddSelectionUndo()
        {
            AddSelectionUndo(Guid.NewGuid());
        }

        public void AddSelectionUndo(Guid groupID)
        {
            List<TraceElement> selected = new List<TraceElement>();

            // With no focused control, an empty selection is recorded, so undo can still restore
            // "nothing selected".
            if (controlCollection.FocusedControl != null)
            {
                foreach (TraceElement element in controlCollection.FocusedControl.Selected)
                {
                    selected.Add(element);
                }
            }
 
            undoStack.Push(new TraceUndoSelection(selected, groupID));
            redoStack.Clear();
        }

        public void AddLayerUndo(Guid groupID)
        {
            // Both the current layer and the visible layer count are stored, so undo restores what
            // was shown as well as what was active.
            undoStack.Push(new TraceUndoLayer(currentLayer, visibleLayers, groupID));
            redoStack.Clear();
        }

        #endregion

        #region Onscreen
        private float ParseSPI(string path)
        {
            // Returns 0 when no U: field is present.
            int start = path.IndexOf("U:");
            if (start == -1)
            {
                return 0;
            }

            // Reads the number after U: up to the first ';', shifting by one for a leading '*'.
            // Example: "U:96;B:960,480;" gives start 0, length 4-2=2, and "96".
            int space = ('*' == path[0] ? 3 : 2);
            int length = path.IndexOf(";") - space;
            return path.Substring(start + 2, length).ToFloat();
        }

        private SizeF GetDesignSize(string path)
        {
            // Page size is the B: width and height divided by the U: spi. Example:
            // "U:96;B:960,480;" gives 10x5; a path without B: gives SizeF.Empty.
            int start = path.IndexOf("B:");

            if (start != -1)
            {
                float spi = ParseSPI(path);
                float factor = 1;

                int end = path.IndexOf(";", start);
                string[] parts = path.Substring(start + 2, end - start - 2).Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                return new SizeF(parts[0].ToFloat() / spi * factor, parts[1].ToFloat() / spi * factor);
            }

            return SizeF.Empty;
        }

        private RectangleF GetViewPort()
        {
            // When zoomed in, 21 px are left out at the right and bottom edges before mapping; at
            // zoom 1 or below the whole control is used.
            int padding = zoomFactor > 1 ? 21 : 0;
            PointF screenA = ScreenToWorld(new PointF(0, Height - padding));
            PointF screenB = ScreenToWorld(new PointF(Width - padding, 0));

            // The rectangle spans from the bottom-left corner's world point to the top-right
            // corner's, using their differences as width and height.
            return new RectangleF(screenA.X, screenA.Y, screenB.X - screenA.X, screenB.Y - screenA.Y);
        }

        #endregion

        #region Clear operations
        public void ClearLayers()
        {
            ClearLayers(true);
        }

        public void ClearLayers(bool resetZoom)
        {
            // One group covers all three kinds of element, so a single undo brings back the whole
            // cleared design.
            Guid groupID = Guid.NewGuid();
            AddUndoForElements(circuitControl.Elements, TraceUndoType.ElementDelete, groupID);
            AddUndoForElements(tapeMeasureControl.Elements, TraceUndoType.ElementDelete, groupID);
            AddUndoForElements(guideControl.Elements, TraceUndoType.ElementDelete, groupID);
            circuitControl.Clear();
            tapeMeasureControl.Clear();
            guideControl.Clear();

            currentLayer = 0;
            if (resetZoom)
            {
                // Zoom is reset only on request; the view is rescaled either way.
                zoomFactor = 1.0f;
            }

            UpdateViewer(true);
        }

        public void ClearObjects()
        {
            currentOrnament = new Ornament();
            currentLetterMat = new LetterMatOpening();
        }

        public void ClearImage()
        {
            // Goes through the TraceImage property, and the source and name are reset so nothing
            // refers to the dropped image.
            TraceImage = null;
            imageSource = ImageSource.None;
            imageName = string.Empty;
            UpdateViewer(true);

            OnImageChanged();
        }

        public void ClearPartialImage()
        {
            partialImageRegion.ScreenPosition = RectangleF.Empty;
            partialImageSelected = false;
            UpdateViewer(true);
        }

        public void ClearSelections()
        {
            circuitControl.ClearSelected();
            tapeMeasureControl.ClearSelected();
            guideControl.ClearSelected();
        }

        /// <summary>
        /// Forgets the hovered object and resets the click count, so a multi-click operation starts
        /// over.
        /// </summary>
        private void ClearState()
        {
            if (closestObject != null)
            {
                closestObject.Clear();
            }

            clicksReceived = 0;
        }
        #endregion

        #region Misc. Undoable/Movable Operations

        private void AddUndoForElements(TraceElements elements, TraceUndoType undoType)
        {
            AddUndoForElements(elements, undoType, Guid.NewGuid());
        }

        private void AddUndoForElements(TraceElements elements, TraceUndoType undoType, Guid groupID)
        {
            // Deletes are pushed last-to-first so the first element ends up on top of the stack
            // and is restored first, rebuilding the elements in their original order.
            if (undoType == TraceUndoType.ElementDelete)
            {
                // to regenerate in proper order
                for (int i = elements.Count - 1; i >= 0; i--)
                {
                    undoStack.Push(new TraceUndoElement(elements[i], undoType, groupID));
                }
            }
            else
            {
                for (int i = 0; i < elements.Count; i++)
                {
                    undoStack.Push(new TraceUndoElement(elements[i], undoType, groupID));
                }
            }

            redoStack.Clear();
        }

        private void AddUndoForSelectedCircuits(TraceUndoType undoType)
        {
            AddUndoForSelectedCircuits(undoType, Guid.NewGuid());
        }

        private void AddUndoForSelectedCircuits(TraceUndoType undoType, Guid groupID)
        {
            // fix issue with push/pull from stack order
            TraceElements circuits = new TraceElements(circuitControl.Selected);
            circuits.SortByIndex(SortDirection.Ascending);

            foreach (TraceCircuit circuit in circuits)
            {
                undoStack.Push(new TraceUndoElement(circuit, undoType, groupID));
            }

            // Tape measures attached to circuits are recorded as changes in the same group, since
            // they follow the circuits they are attached to.
            foreach (TraceTapeMeasure measure in tapeMeasureControl.Attached)
            {
                undoStack.Push(new TraceUndoElement(measure, TraceUndoType.ElementChange, groupID));
            }

            redoStack.Clear();
        }

        private void AddUndoForSelectedTapeMeasures(TraceUndoType undoType)
        {
            Guid groupID = Guid.NewGuid();

            foreach (TraceTapeMeasure measure in tapeMeasureControl.Selected)
            {
                undoStack.Push(new TraceUndoElement(measure, undoType, groupID));
            }

            redoStack.Clear();
        }

        private void AddUndoForSelectedGuides(TraceUndoType undoType)
        {
            Guid groupID = Guid.NewGuid();

            foreach (TraceGuide guide in guideControl.Selected)
            {
                undoStack.Push(new TraceUndoElement(guide, undoType, groupID));
            }

            redoStack.Clear();
        }

        public void AddUndoForAttachedTapeMeasures(TraceUndoType undoType, Guid groupID)
        {
            foreach (TraceTapeMeasure measure in tapeMeasureControl.Elements)
            {
                // Only attached measures are recorded, each through AddElementUndo, which also
                // clears the redo stack.
                if (measure.IsAttached)
                {
                    AddElementUndo(measure, undoType, groupID);
                }
            }
        }

        #endregion

        #region Paint

        /// <summary>
        /// Repaints on focus changes so focus-dependent drawing is refreshed.
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
        {
            Invalidate();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Every paint error is swallowed, so a failing step leaves a partly drawn frame
            // instead of stopping the control. The order sets stacking: background, then layers,
            // then targets on top.
            try // too many unknown exception causes
            {
                DrawBackground(e.Graphics);
                RenderLayers(e.Graphics);
                RenderTargets(e.Graphics);
            }
            catch
            {
            }
        }

        public void DrawBackground(Graphics g)
        {
            g.Clear(BackColor);

            // non-transparent image on top of background
            if (traceImage == null ||
                traceImage.Width == 0 || traceImage.Height == 0)
            {
                return;
            }

            ColorMatrix colorMatrix = new ColorMatrix();
            // Matrix33 scales the alpha channel, so an imageOpacity of 50 draws the image at half
            // opacity over the background color.
            colorMatrix.Matrix33 = imageOpacity / 100f;

            ImageAttributes imageAttributes = new ImageAttributes();
            imageAttributes.SetColorMatrix(colorMatrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
            Rectangle drawLocation = new Rectangle(Framework.ToInt(designStage.X), Framework.ToInt(designStage.Y), Framework.ToInt(designStage.Width), Framework.ToInt(designStage.Height));
            // The stage is in scrollable-surface coordinates, and adding AutoScrollPosition keeps
            // the image aligned with the content as it scrolls.
            drawLocation.Offset(AutoScrollPosition);

            g.DrawImage(traceImage, drawLocation,
                0, 0, traceImage.Width, traceImage.Height,
                GraphicsUnit.Pixel, imageAttributes);
        }

        public Bitmap GetOriginalBackground()
        {
            // At least 1x1 pixel, since a bitmap cannot be created with a zero side; the caller
            // owns and must dispose the returned bitmap.
            Bitmap traceBitmap = new Bitmap(Math.Max(Width, 1), Math.Max(Height, 1));

            using (Graphics graphics = Graphics.FromImage(traceBitmap))
            {
                graphics.Clear(BackColor);

                // non-transparent image on top of background
                if (traceImage == null ||
                    traceImage.Width == 0 || traceImage.Height == 0)
                {
                    return traceBitmap;
                }

                ColorMatrix colorMatrix = new ColorMatrix();
                colorMatrix.Matrix33 = imageOpacity / 100f;

                ImageAttributes imageAttributes = new ImageAttributes();
                imageAttributes.SetColorMatrix(colorMatrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);

                // Unlike DrawBackground, this uses the zoom-1 stage with no scroll offset, so the
                // result is the same whatever the current view.
                graphics.DrawImage(traceImage, GetOriginalDesignStage(),
                    0, 0, traceImage.Width, traceImage.Height,
                    GraphicsUnit.Pixel, imageAttributes);
            }

            return traceBitmap;
        }

        private Rectangle GetOriginalDesignStage()
        {
            // designStage is shared state, so zoom is set to 1 only long enough to read the stage,
            // then restored and the scale computed again. Skipping the second call would leave the
            // zoom-1 stage in use for painting.
            float currentZoom = zoomFactor;
            zoomFactor = 1;
            SetDesignScale();

            Rectangle rect = new Rectangle((int)designStage.X, (int)designStage.Y, (int)designStage.Width, (int)designStage.Height);

            zoomFactor = currentZoom;
            SetDesignScale();

            return rect;
        }

        private void DrawMoveConnection(Graphics g)
        {
            // Nothing is drawn unless an object is being moved rather than resized and auto-align
            // is on.
            if (moveObject == null || resizeHandle != HandleLocation.None || !autoAlignCircuits)
            {
                return;
            }

            // The hint only shows when both control points are set and within 10 px of each other,
            // i.e. close enough to snap.
            if (moveCtrlPoint == PointF.Empty || destCtrlPoint == PointF.Empty ||
                MathUtil.Distance(moveCtrlPoint, destCtrlPoint) > 10)
            {
                return;
            }

            // Each point gets a 14 px circle centred on it, hence the 7 px offset.
            g.DrawEllipse(Pens.Blue, new RectangleF(moveCtrlPoint.X - 7, moveCtrlPoint.Y - 7, 14, 14));
            g.DrawEllipse(Pens.Blue, new RectangleF(destCtrlPoint.X - 7, destCtrlPoint.Y - 7, 14, 14));

            using (Pen pen = new Pen(Color.FromArgb(64, Color.Blue), 1))
            {
                pen.Color = Color.White;
                pen.DashStyle = DashStyle.Custom;
                pen.DashPattern = new float[] { 4, 4 };
                g.DrawLine(pen, moveCtrlPoint, destCtrlPoint);
            }
        }

        private PointD GetMoveControlPoint(TraceObject movingObject)
        {
            if (movingObject == null || movingObject.Circuit == null)
            {
                return PointD.Empty;
            }

            // Reference-point entities number their handles from MovePt1, so the handle is made
            // relative to it; other entities use the handle value directly as the index into their
            // handle points.
            int ptIndex = movingObject.Entity.EntityType == CircuitEntityType.RefPoint ? movingObject.Handle - EntityHandle.MovePt1 : (int)movingObject.Handle;
            return GetEntityHandlePoints(movingObject.Entity)[ptIndex];
        }

        #endregion
    }
}
