/*
 * Handles the viewer's selection, alignment and fillet conversion, and routes every undo record to
 * the design. Selection changes use one pattern: snapshot the current selection, change the
 * focused control layer, then record an undo entry and raise OnSelectionChanged only if the
 * selection differs. Edits that move or alter elements record their element state first and
 * usually close the undo group, so each action undoes as one step. Fillet handling keeps two
 * things in step: template openings whose extended layer IDs mark fillet layers, and the design's
 * mat layers, which become FrameLayer or MatLayer to match. Undo pops the last group and replays
 * its items in reverse.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Common.Project.Drawing;
using System.Drawing;
using System.Windows.Forms;
using Torriro.Common.Products;

namespace Torriro.Common.Project.RenderEngine
{
    public partial class ProjectViewer : DesignEditor
    {
        #region ACTION METHODS
        /// <summary>
        /// Center the selected element
        /// </summary>
        /// <param name="mode"></param>
        public void CenterElements(CenterMode mode)
        {
            // Centering works only on the selection or fan layer; any other focused layer returns
            // before an undo entry is made.
            if (FocusedControlStyle != ProjectViewer.ControlLayerStyle.Selection && 
                FocusedControlStyle != ProjectViewer.ControlLayerStyle.Fan) return;

            // The element state is recorded before anything moves, and the group is closed, so one
            // undo restores the positions from before centering.
            AddElementsToUndo(UndoType.ElementChange);
            design.UndoStack.CloseGroup();

            RectangleF controlBounds = RectangleF.Empty;
            if (FocusedControlStyle == ControlLayerStyle.Selection)
            {
                // The bounds run from the leftmost to the rightmost X and between the Y values of
                // the bottom-most and top-most points of the selection.
                controlBounds = RectangleF.FromLTRB(selectionControl.LeftMost.X, selectionControl.BottomMost.Y, selectionControl.RightMost.X, selectionControl.TopMost.Y);
            }
            else
            {
                // With the fan focused, the fan control supplies the reference rectangle, but the
                // items passed on below still come from the selection control.
                controlBounds = fanControl.GetBoundsRec();
            }
            // The outside width and height are passed along with the bounds, so SelectionUtil
            // centers against both the selection bounds and the design's outside size.
            SelectionUtil.CenterElements(selectionControl.Items, designSprites, mode, controlBounds, design.OutsideWidth, design.OutsideHeight);
            // Positions changed underneath the selection control, so its bounds, the attached
            // V-grooves and the dynamic outsides are recomputed before the viewer redraws.
            selectionControl.UpdateBounds();
            UpdateAttachedVGrooves();
            DynamicOutsidesCheck();
            OnDesignElementMoved();
            UpdateViewer();
            this.Invalidate();
            GC.Collect();
        }

        /// <summary>
        /// Scans the sprite list linearly and returns the first opening sprite whose
        /// TemplateOpening has the VGroove style, is marked as an attached V-groove, and has
        /// AttachedTo equal to the given sprite's opening; returns null if none matches.
        /// </summary>
        private OpeningSprite GetAttachedVGroove(Sprites list, OpeningSprite opSprite)
        {
            foreach (BaseSprite item in list)
            {
                if (!(item is OpeningSprite)) continue;
                if (!((item as OpeningSprite).Opening is TemplateOpening)) continue;

                TemplateOpening tempOp = (item as OpeningSprite).Opening as TemplateOpening;
                if (tempOp.Style != TemplateStyle.VGroove) continue;
                if (!tempOp.IsAttachedVGroove) continue;
                if (tempOp.AttachedTo != opSprite.Opening) continue;

                return item as OpeningSprite;
            }
            return null;
        }

        /// <summary>
        /// Align the selected element(s)
        /// </summary>
        /// <param name="mode"></param>
        public void AlignElements(AlignmentMode mode)
        {
            // Alignment uses only the selection layer; with any other focus the call does nothing
            // and records no undo.
            if (FocusedControlStyle != ProjectViewer.ControlLayerStyle.Selection) return;

            AddElementsToUndo(UndoType.ElementChange);
            design.UndoStack.CloseGroup();
            // The top and bottom layer bounds and positionLayer are passed along, so the alignment
            // reference comes from the selection control's layer bounds.
            SelectionUtil.AlignElements(selectionControl.Items, mode,
                selectionControl.TopLayerBounds, selectionControl.BottomLayerBounds, positionLayer);

            selectionControl.UpdateBounds();
            DynamicOutsidesCheck();
            OnDesignElementMoved();
            UpdateViewer();
            this.Invalidate();
        }

        /// <summary>
        /// Update the viewer selection (when a sprite is being moved externally)
        /// </summary>
        public void UpdateSelection()
        {
            // Refreshes the selection and border bounds and the attached V-grooves and tape
            // measures without recording undo, so an external move shows without being added to
            // the history.
            selectionControl.UpdateBounds();
            borderControl.UpdateBounds();
            UpdateAttachedVGrooves();
            UpdateAttachedTapeMeasures();
            this.Invalidate();
        }

        private void DeleteOrphanedGuides()
        {
            // Guides are pruned only while the guide layer has focus.
            if (FocusedControlStyle != ControlLayerStyle.Guides) return;
            // The items are copied into a separate list first, because the loop removes guides
            // from guideControl.Items and removing from the collection being enumerated would
            // break the enumeration.
            List<GuideSprite> list = new List<GuideSprite>();
            foreach(GuideSprite guide in guideControl.Items)
            {
                list.Add(guide);
            }

            List<BaseElement> deletedGuides = new List<BaseElement>();
            foreach (GuideSprite guideSprite in list)
            {
                // && binds tighter than ||, so this reads: a vertical guide with X outside
                // 0..OutsideWidth, or a horizontal guide with Y outside 0..OutsideHeight. The ends
                // are kept; with OutsideWidth 20, a vertical guide at X 20 stays and one at X 20.5
                // is removed.
                if (guideSprite.Direction == GuideDirection.Vertical &&
                    (guideSprite.Location.X < 0 || guideSprite.Location.X > OutsideWidth) ||
                    (guideSprite.Direction == GuideDirection.Horizontal &&
                    (guideSprite.Location.Y < 0 || guideSprite.Location.Y > OutsideHeight)))
                {
                    // The guide is removed from all four places it is held (the control, the
                    // design's guides, the sprite list and the selection state), so none of them
                    // keeps a reference to a deleted guide.
                    guideControl.Items.Remove(guideSprite);
                    design.Guides.Remove(guideSprite.Guide);
                    designSprites.Remove(guideSprite);
                    deletedGuides.Add(guideSprite.Guide);

                    //Remove from selection if selected for undo
                    BaseElement selected = design.SelectionState.Selection.Find((e) => { return e.Index == guideSprite.Guide.Index; });
                    if (selected != null) design.SelectionState.Selection.Remove(selected);
                }
            }
            // The deleted guides are recorded as an ElementDelete, whether or not any guide was
            // removed, so undo can add them back; the group is not closed here.
            AddElementsToUndo(deletedGuides, UndoType.ElementDelete);

        }

        /// <summary>
        /// Select all items in the provided control layer
        /// </summary>
        public void SelectAllObjects(ControlLayerStyle type)
        {
            // The selection is captured before the switch so the comparison below can tell whether
            // select-all actually changed anything.
            List<BaseElement> selection = SaveSelectionState();
            switch (type)
            {
                // None and Selection both select every opening sprite and focus the selection
                // control. Borders and Fan have no case here, so for them focus stays as it was
                // and only the refresh below runs.
                case ControlLayerStyle.None:
                case ControlLayerStyle.Selection:
                    selectionControl.Clear();
                    foreach (BaseSprite sprite in designSprites)
                        if (sprite is OpeningSprite)
                            selectionControl.SelectSprite(sprite, true);
                    controlLayers.FocusedControl = selectionControl;
                    break;
                case ControlLayerStyle.Guides:
                    guideControl.Clear();
                    foreach (BaseSprite sprite in designSprites)
                        if (sprite is GuideSprite)
                            guideControl.SelectSprite(sprite, true);
                    controlLayers.FocusedControl = guideControl;
                    break;
                case ControlLayerStyle.TapeMeasures:
                    tapeMeasureControl.Clear();
                    foreach (BaseSprite sprite in designSprites)
                        if (sprite is TapeMeasureSprite)
                            tapeMeasureControl.SelectSprite(sprite, true);
                    controlLayers.FocusedControl = tapeMeasureControl;
                    break;
            }
            UpdateSelection();
            UpdateViewer();
            // The undo entry and the change event come only when the selection really changed, so
            // repeated select-all calls don't fill the undo stack. The earlier selection is
            // recorded under the layer that is focused now.
            if (!CurrentSelectionIsEqual(selection, (int)FocusedControlStyle))
            {                
                AddSelectionToUndo(selection, (int)FocusedControlStyle);
                design.UndoStack.CloseGroup();
                OnSelectionChanged();
            }
        }

        /// <summary>
        /// Select the provided sprite in the provided control layer
        /// </summary>
        /// <param name="controlLayerStyle"></param>
        /// <param name="sprite"></param>
        public void SelectSprite(ControlLayerStyle controlLayerStyle, BaseSprite sprite)
        {
            SelectSprite(controlLayerStyle, sprite, false);
        }

        /// <summary>
        /// Select or multi-select the provided sprite in the provided control layer
        /// </summary>
        /// <param name="controlLayerStyle"></param>
        /// <param name="sprite"></param>
        /// <param name="multiSelect"></param>
        public void SelectSprite(ControlLayerStyle controlLayerStyle, BaseSprite sprite, bool multiSelect)
        {
            // A null sprite is ignored before anything is cleared, so the current selection
            // survives.
            if (sprite == null) return;
            // Single selection clears every control layer first; multi-select adds to what is
            // already selected.
            if (!multiSelect) ClearSelections();
            List<BaseElement> selection = SaveSelectionState();
            // The previous focus is captured before the switch changes it, so the undo entry can
            // restore the selection under the layer it came from.
            int fromStyle = (int)FocusedControlStyle;
            
            // Only the selection, guide and tape-measure layers are handled; any other style
            // leaves focus and selection as they are.
            switch (controlLayerStyle)
            {
                case ControlLayerStyle.Selection:
                    controlLayers.FocusedControl = selectionControl;
                    selectionControl.SelectSprite(sprite, multiSelect);
                    break;
                case ControlLayerStyle.Guides:
                    controlLayers.FocusedControl = guideControl;
                    guideControl.SelectSprite(sprite, multiSelect);
                    break;
                case ControlLayerStyle.TapeMeasures:
                    controlLayers.FocusedControl = tapeMeasureControl;
                    tapeMeasureControl.SelectSprite(sprite, multiSelect);
                    break;
            }

            if (!CurrentSelectionIsEqual(selection, (int)FocusedControlStyle))
            {
                // The design's SelectionState is replaced only when the selection changed, which
                // keeps it in step with what the viewer shows.
                design.SelectionState = new SelectionState((int)FocusedControlStyle, SaveSelectionState());
                AddSelectionToUndo(selection, fromStyle);
                OnSelectionChanged();
            }
        }

        /// <summary>
        /// Set the selection control focus
        /// </summary>
        /// <param name="type"></param>
        public void SetSelectionControlFocus(ControlLayerStyle type)
        {
            // Styles not listed here, such as None, leave the focused control unchanged.
            switch (type)
            {
                case ControlLayerStyle.Selection:
                    controlLayers.FocusedControl = selectionControl;
                    break;
                case ControlLayerStyle.Guides:
                    controlLayers.FocusedControl = guideControl;
                    break;
                case ControlLayerStyle.TapeMeasures:
                    controlLayers.FocusedControl = tapeMeasureControl;
                    break;
                case ControlLayerStyle.Borders:
                    controlLayers.FocusedControl = borderControl;
                    break;
                case ControlLayerStyle.Fan:
                    controlLayers.FocusedControl = fanControl;
                    break;
            }
        }

        /// <summary>
        /// Clear all selections
        /// </summary>
        public void ClearSelections()
        {
            // Clears all five control layers without recording undo or touching
            // design.SelectionState; callers that need history record it themselves.
            selectionControl.Clear();
            borderControl.Clear();
            guideControl.Clear();
            tapeMeasureControl.Clear();
            fanControl.Clear();
        }

        /// <summary>
        /// Convert from mat layer to fillet layer
        /// </summary>
        /// <param name="index"></param>
        /// <param name="width"></param>
        public void ConvertLayerToFillet(int index, float width)
        {
            // An index past the end of the layer list is ignored.
            if(design.MatLayers.Count <= index) return;
            // Only a MatLayer is replaced; a layer that is already a FrameLayer keeps its width
            // and texture.
            if (design.MatLayers[index] is MatLayer)
            {                
                // The old layer object is replaced by a new FrameLayer at the same index, so
                // properties set on the old MatLayer are not carried over.
                design.MatLayers[index] = new FrameLayer(index);
                // The fillet texture is loaded only in Normal render mode; in other modes the new
                // layer keeps whatever texture FrameLayer sets up.
                if (renderMode == ViewerRenderMode.Normal)
                    design.MatLayers[index].Texture = new Texture(Drawing.Properties.Resources.fillettexture);
                (design.MatLayers[index] as FrameLayer).FrameWidth = width;               
                // The viewer's mat layers are refreshed before the design raises its
                // layers-changed event, so handlers see the updated layers.
                RefreshMatLayers();
                design.OnLayersChanged();
            }
        }

        /// <summary>
        /// Converts template openings to fillet templates and sets each layer's template ID, reveal
        /// and bevel from the material list, recording the old state first.
        /// </summary>
        public void ConvertOpeningsToFillet(TicketMaterialList materials)
        {
            List<BaseElement> changedElements = new List<BaseElement>();
            // Clones of every template opening are taken before any change, so undo restores the
            // old templates, IDs, reveals and bevels.
            foreach (MatElement opening in design.Elements)
            {
                if (!(opening is TemplateOpening)) continue;
                changedElements.Add(opening.Clone());
            }
            AddElementsToUndo(changedElements, UndoType.ElementChange);
            design.UndoStack.CloseGroup();

            // With exactly one template opening, that opening is converted whatever its template;
            // with several, only MonoMat, MonoMatVGroove and MonoMatShallowFillet openings are
            // converted.
            bool singleTemplate = GetTemplateCount() == 1;

            foreach (BaseSprite sprite in designSprites)
            {
                if (!(sprite is OpeningSprite)) continue;
                if (!((sprite as OpeningSprite).Opening is TemplateOpening)) continue;

                TemplateOpening tempOpening = (sprite as OpeningSprite).Opening as TemplateOpening;
                if (!singleTemplate && tempOpening.ID != WizTemplates.IDToGuid(TemplateId.MonoMat)
                    && tempOpening.ID != WizTemplates.IDToGuid(TemplateId.MonoMatVGroove) && 
                    tempOpening.ID != WizTemplates.IDToGuid(TemplateId.MonoMatShallowFillet)) continue;

                // VGroove and ShallowFillet openings keep their template; any other opening that
                // got this far is switched to ShallowFillet, and both the template and the ID are
                // set.
                if (tempOpening.ID != WizTemplates.IDToGuid(TemplateId.MonoMatVGroove) &&
                    tempOpening.ID != WizTemplates.IDToGuid(TemplateId.MonoMatShallowFillet))
                {
                    tempOpening.ChangeTemplate(WizTemplates.IDToGuid(TemplateId.MonoMatShallowFillet));
                    tempOpening.ID = WizTemplates.IDToGuid(TemplateId.MonoMatShallowFillet);
                }

                // Material i sets ExtendedIDs[i], but Reveals and Bevels are one index lower. For
                // example, materials [mat, fillet, mat] give ExtendedIDs [MonoMat, ShallowFillet,
                // MonoMat] and set Reveals[0] and Bevels[0] from the fillet.
                for (int i = 0; i < materials.Count; i++)
                {

                    tempOpening.ExtendedIDs[i] = (materials[i].MaterialCategoryID ==
                        Core.Types.Ticket.MaterialCategory.Matboard.Fillet.guid) ?
                        WizTemplates.IDToGuid(TemplateId.MonoMatShallowFillet) :
                        WizTemplates.IDToGuid(TemplateId.MonoMat);

                    if (tempOpening.ExtendedIDs[i] ==
                        WizTemplates.IDToGuid(TemplateId.MonoMatShallowFillet))
                    {
                        // The reveal width comes from the catalog product when the material has a
                        // non-empty product ID that resolves to a product; otherwise the width on
                        // the material list is used.
                        if (materials[i].ProductID != null && materials[i].ProductID != Guid.Empty)
                        {
                            TProductRec product = ProductGlobals.GetProduct((Guid)materials[i].ProductID);
                            tempOpening.Reveals[i - 1] = (product != null) ? product.Width : materials[i].Width;
                        }
                        else
                        {
                            tempOpening.Reveals[i - 1] = materials[i].Width;
                        }
                        // Fillet layers get a reversible bevel based on the bevel already in that
                        // slot.
                        tempOpening.Bevels[i - 1] = CMCBevelTool.SetReversableBevel(tempOpening.Bevels[i - 1], true);
                    }
                }
                // Each converted sprite recomputes its position from the changed opening.
                sprite.UpdatePosition(true);
            }
            // Once all openings are converted, the mat layers and dynamic outsides are refreshed
            // and the viewer redraws; UpdateViewer is called with false.
            design.DoUpdateMatLayers();
            DynamicOutsidesCheck();

            UpdateViewer(false);
        }

        /// <summary>
        /// Counts opening sprites whose opening is a TemplateOpening; ConvertOpeningsToFillet uses
        /// it to detect the single-template case.
        /// </summary>
        private int GetTemplateCount()
        {
            int i = 0;
            foreach (BaseSprite sprite in designSprites)
            {
                if (!(sprite is OpeningSprite)) continue;
                if (!((sprite as OpeningSprite).Opening is TemplateOpening)) continue;
                i++;
            }
            return i;
        }

        /// <summary>
        /// Are any fillet layers included in the project viewer?
        /// </summary>
        /// <returns></returns>
        public bool FilletLayersExist()
        {
            // Returns true at the first FrameLayer, which is how a fillet layer is represented in
            // the layer list.
            foreach (ProjectLayer layer in design.MatLayers)
                if (layer is FrameLayer) return true;            
            return false;
        }

        /// <summary>
        /// Are any of the openings fillets?
        /// </summary>
        /// <returns></returns>
        public bool FilletOpeningsExist()
        {
            // Counts only when a Fillet- or Mixed-style template opening has the shallow-fillet ID
            // in at least one extended layer slot; other styles are skipped even if their IDs
            // match.
            Guid id = WizTemplates.IDToGuid(TemplateId.MonoMatShallowFillet);
            TemplateOpening opening = null;
            foreach (MatElement element in design.Elements)
            {
                opening = element as TemplateOpening;
                if (opening == null) continue;
                if (opening.Style != TemplateStyle.Fillet && opening.Style != TemplateStyle.Mixed)
                    continue;
                foreach (Guid layerID in opening.ExtendedIDs)
                    if (layerID == id) return true;
            }
            return false;
        }

        /// <summary>
        /// Tells whether any Fillet- or Mixed-style template opening other than the given one has
        /// the shallow-fillet ID on the given layer; a null opening means none is excluded. The
        /// layer index must be within every checked opening's ExtendedIDs.
        /// </summary>
        public bool FilletLayerExists(OpeningElement opening, int layer)
        {
            Guid id = WizTemplates.IDToGuid(TemplateId.MonoMatShallowFillet);
            TemplateOpening o = null;
            foreach (MatElement element in design.Elements)
            {
                if (opening != null && element == opening)
                    continue;
                o = element as TemplateOpening;
                if (o == null) continue;
                if (o.Style != TemplateStyle.Fillet && o.Style != TemplateStyle.Mixed)
                    continue;
                
                // Every matching template opening other than the given one is checked until one
                // has a fillet on the layer.
                if (o.ExtendedIDs[layer] == id) return true;
            }
            return false;
        }

        /// <summary>
        /// Convert all existing fillet layers to mattet layers
        /// </summary>
        public void ConvertFilletLayersToMats()
        {
            bool changed = false;
            // Each FrameLayer is replaced by a new MatLayer at the same index, so the fillet width
            // and texture are dropped.
            for (int i = 0; i < design.MatLayers.Count; i++)
            {
                if (!(design.MatLayers[i] is FrameLayer)) continue;
                design.MatLayers[i] = new MatLayer(i);
                changed = true;
            }
            // The layers-changed event fires at most once, and only if some layer was converted.
            if (changed) design.OnLayersChanged();
        }

        /// <summary>
        /// Convert all fillet openings to mixed fillet/matted opening styles
        /// </summary>
        public void ConvertFilletOpeningsToMixed()
        {
            // The shallow-fillet, V-groove and plain mat template IDs are resolved once, outside
            // the loop.
            Guid fID = WizTemplates.IDToGuid(TemplateId.MonoMatShallowFillet);
            Guid fvID = WizTemplates.IDToGuid(TemplateId.MonoMatVGroove);
            Guid mID = WizTemplates.IDToGuid(TemplateId.MonoMat);
            foreach (BaseSprite sprite in designSprites)
            {
                if (!(sprite is OpeningSprite)) continue;
                if (!((sprite as OpeningSprite).Opening is TemplateOpening)) continue;

                TemplateOpening opening = (sprite as OpeningSprite).Opening as TemplateOpening;
                // A ShallowFillet opening is relabeled with the VGroove ID. Only the ID changes;
                // ChangeTemplate is not called.
                if (opening.ID == fID) opening.ID = fvID;
                // This covers both relabeled and existing VGroove openings: each fillet layer ID
                // becomes a plain mat ID, so fillet layers turn into mats while the opening keeps
                // its V-groove form.
                if (opening.ID == fvID)
                {
                    for (int i = 0; i < opening.ExtendedIDs.Length; i++)
                        if (opening.ExtendedIDs[i] == fID) opening.ExtendedIDs[i] = mID;
                }
                // Every template opening sprite is repositioned, changed or not. No undo is
                // recorded and no layer update runs here; callers do that.
                sprite.UpdatePosition(true);
            }
        }

        /// <summary>
        /// Update mat layers
        /// </summary>
        public void UpdateMatLayers()
        {
            // Both checks run first, so the branches below see one consistent state.
            bool layersExist = FilletLayersExist();
            bool openingsExist = FilletOpeningsExist();
            // Openings use fillets but no FrameLayer exists, so layer index 1 becomes a fillet
            // with the design's default width. In the opposite case every FrameLayer goes back to
            // a mat layer. If both or neither exist, nothing changes.
            if (!layersExist & openingsExist)
            {
                ConvertLayerToFillet(1, design.DefaultFilletWidth);
                return;
            }
            else if (layersExist && !openingsExist)
            {
                ConvertFilletLayersToMats();
                return;
            }
        }

        /// <summary>
        /// Repositions a rotated opening so that a size change looks like dragging one handle. It
        /// returns false, and does nothing, for an unrotated opening or an unchanged size.
        /// </summary>
        public bool AdjustRotatedOpeningPosition(OpeningSprite openingSprite, float newWidth, float newHeight)
        {
            MatElement opening = openingSprite.Opening;
            // Exact float comparison decides whether the size changed; any difference, however
            // small, counts as a change.
            if ((opening.Width == newWidth && opening.Height == newHeight) || opening.Rotation == 0) return false;

            PointF[] rotatedPoints = openingSprite.RotatedWorldHandlePoints;
            float widthDiff = newWidth - opening.Width;
            float heightDiff = newHeight - opening.Height;
            // Width takes priority: if width and height both changed, only the left-handle drag is
            // simulated and the height difference is ignored here.
            if (opening.Width != newWidth)
            {
                PointF p1s = openingSprite.WorldPtToScreen(rotatedPoints[(int)HandleLocation.Left], designScale, designStage);
                // The left handle moves by widthDiff along the rotated X axis, with rotation used
                // as radians by Math.Cos and Math.Sin. For widthDiff 2 at a rotation of π/2 the
                // offset is (0, −2).
                PointF pWorld = new PointF(rotatedPoints[(int)HandleLocation.Left].X + widthDiff * (float)Math.Cos(opening.Rotation),
                    rotatedPoints[(int)HandleLocation.Left].Y - widthDiff * (float)Math.Sin(opening.Rotation));
                PointF p2s = openingSprite.WorldPtToScreen(pWorld, designScale, designStage);

                // A drag is simulated: setting the hit state selects the handle, and Move is given
                // the screen points before and after, so the selection's own resize logic does the
                // geometry.
                Selection.CurrentHitState = HandleLocation.Left;
                Selection.Move(p1s, PointF.Empty, p2s);
            }
            else if (opening.Height != newHeight)
            {
                PointF p1s = openingSprite.WorldPtToScreen(rotatedPoints[(int)HandleLocation.Bottom], designScale, designStage);
                // The bottom handle moves by heightDiff along the rotated Y axis, (sin, cos) times
                // heightDiff.
                PointF pWorld = new PointF(rotatedPoints[(int)HandleLocation.Bottom].X + heightDiff * (float)Math.Sin(opening.Rotation),
                    rotatedPoints[(int)HandleLocation.Bottom].Y + heightDiff * (float)Math.Cos(opening.Rotation));
                PointF p2s = openingSprite.WorldPtToScreen(pWorld, designScale, designStage);

                Selection.CurrentHitState = HandleLocation.Bottom;
                Selection.Move(p1s, PointF.Empty, p2s);
            }

            // The opening's new origin is read back from the selection's left and bottom screen
            // edges after the simulated drag and converted to world space.
            PointF pos = ScreenToWorld(new PointF(Selection.ScreenPosition.Left, Selection.ScreenPosition.Bottom));
            // The coordinates are rounded to four decimals, with midpoint values rounded away from
            // zero. Width and Height are not set here; the caller applies the new size.
            opening.X = (float)Math.Round(pos.X, 4, MidpointRounding.AwayFromZero);
            opening.Y = (float)Math.Round(pos.Y, 4, MidpointRounding.AwayFromZero);
            return true;
        }
       
        /// <summary>
        /// Add the current selection to the undo stack
        /// </summary>
        public void AddSelectionToUndo()
        {
            // Records the current selection under the currently focused layer.
            AddSelectionToUndo(SaveSelectionState(), (int)FocusedControlStyle);
        }

        /// <summary>
        /// Add the provided selected element to the undo stack
        /// </summary>
        /// <param name="element"></param>
        /// <param name="controlLayerStyle"></param>
        public void AddSelectionToUndo(BaseElement element, int controlLayerStyle)
        {
            // Wraps a single element in a list and records it as a selection; the element itself
            // is recorded, not a clone.
            List<BaseElement> selection = new List<BaseElement>();
            selection.Add(element);
            AddSelectionToUndo(selection, controlLayerStyle);
        }

        /// <summary>
        /// Add the provided selection of elements to the undo stack
        /// </summary>
        /// <param name="elements"></param>
        /// <param name="controlLayerStyle"></param>
        public void AddSelectionToUndo(List<BaseElement> elements, int controlLayerStyle)
        {
            design.AddSelectionToUndo(elements, controlLayerStyle);
        }

        /// <summary>
        /// Add the provided design change to the undo stack
        /// </summary>
        /// <param name="type"></param>
        /// <param name="value1"></param>
        public void AddDesignChangeToUndo(UndoDesignChangeType type, float value1)
        {
            // Float-only overload: value2 defaults to -1 and the string to empty.
            AddDesignChangeToUndo(type, value1, -1f, string.Empty);
        }

        /// <summary>
        /// Add the provided design change to the undo stack
        /// </summary>
        /// <param name="type"></param>
        /// <param name="value1"></param>
        public void AddDesignChangeToUndo(UndoDesignChangeType type, string value1)
        {
            // String-only overload: value1 defaults to 0 and value2 to -1.
            AddDesignChangeToUndo(type, 0f, -1f, value1);
        }
        
        /// <summary>
        /// Add the provided design change to the undo stack
        /// </summary>
        /// <param name="type"></param>
        /// <param name="value1"></param>
        /// <param name="value2"></param>
        public void AddDesignChangeToUndo(UndoDesignChangeType type, float value1, float value2)
        {
            AddDesignChangeToUndo(type, value1, value2, string.Empty);
        }

        /// <summary>
        /// Add the provided design change to the undo stack
        /// </summary>
        /// <param name="type"></param>
        /// <param name="value1"></param>
        /// <param name="value2"></param>
        public void AddDesignChangeToUndo(UndoDesignChangeType type, float value1, string value2)
        {
            // Float-and-string overload: value2 defaults to 0, unlike the -1 used by the other
            // overloads.
            AddDesignChangeToUndo(type, value1, 0, value2);
        }

        /// <summary>
        /// Every design-change overload ends here and hands the four values to the design's undo
        /// stack.
        /// </summary>
        private void AddDesignChangeToUndo(UndoDesignChangeType type, float value1, float value2, string value3)
        {
            design.AddDesignChangeToUndo(type, value1, value2, value3);
        }
        
        /// <summary>
        /// Add the current selection to the undo stack [depending on undoType]
        /// I.E. undoType - .AddElement will result in the provided elements being deleted from the design when the undo is applied
        /// I.E. undoType - .ElementsChanged will result in the provided provided element's properties being changed to the values defined in the provided elements when the undo is applied
        /// I.E. undaoType - .DeleteElement will result in the provided elements being added to the design
        /// </summary>
        /// <param name="undoType"></param>
        public void AddElementsToUndo(UndoType undoType)
        {
            // Records the elements returned by SaveSelectionState; the undo type decides whether
            // undo removes them, restores their properties or adds them back.
            List<BaseElement> selection = SaveSelectionState();
            AddElementsToUndo(selection, undoType);
        }

        /// <summary>
        /// Add a clone of the provided element to the undo stack
        /// </summary>
        /// <param name="element"></param>
        /// <param name="undoType"></param>
        public void AddElementsToUndo(BaseElement element, UndoType undoType)
        {
            List<BaseElement> elements = new List<BaseElement>();
            // A clone is recorded so later edits to the live element do not change the saved
            // state.
            elements.Add(element.Clone());
            AddElementsToUndo(elements, undoType);
        }

        /// <summary>
        /// Add provided elements to the undo stack
        /// </summary>
        /// <param name="elements"></param>
        /// <param name="undoType"></param>
        public void AddElementsToUndo(List<BaseElement> elements, UndoType undoType)
        {
            // The list is passed on without cloning here, so callers that need a snapshot clone
            // the elements first, as ConvertOpeningsToFillet does.
            design.AddElementsToUndo(elements, undoType);            
        }

        /// <summary>
        /// Add provided elements to the undo stack
        /// </summary>
        /// <param name="elements"></param>
        /// <param name="undoType"></param>
        public void AddElementsToUndo(List<BaseElement> elements, List<int> indices, SortedDictionary<int, Guid> attachments, UndoType undoType)
        {
            // The indices and attachment map are passed on with the elements, so the design can
            // rebuild their places and links.
            design.AddElementsToUndo(elements, indices, attachments, undoType);            
        }
        
        /// <summary>
        /// Push the provided undo item onto the undo stack
        /// </summary>
        /// <param name="undoItem"></param>
        public void AddUndo(UndoItemBase undoItem, bool closeGroup)
        {
            // With closeGroup false, later pushes join the same group and one Undo reverts them
            // together.
            design.UndoStack.Push(undoItem);
            if (closeGroup)
                design.UndoStack.CloseGroup();
        }

        /// <summary>
        /// Perform the inverse of whatever action was performed to place item atop the
        /// undo stack (undo state queue structure)
        /// </summary>
        public void Undo()
        {
            // An empty stack or a null group makes Undo do nothing, not even a refresh.
            if (design.UndoStack.Count == 0) return;
            UndoItemGroup itemGroup = design.UndoStack.Pop();
            if (itemGroup == null) return; 
            // Items are replayed from last to first, so each later change is undone before the
            // earlier changes it was built on.
            for (int index = itemGroup.Count - 1; index >= 0; --index)
            {
                switch (itemGroup[index].Kind)
                {
                    case UndoType.Selection:
                        UndoSelection(itemGroup[index] as UndoSelection);
                        break;
                    case UndoType.ElementNew:
                        UndoAddElement(itemGroup[index] as UndoElements);
                        break;
                    case UndoType.ElementChange:
                        UndoChangeElement(itemGroup[index] as UndoElements);
                        break;
                    case UndoType.ElementDelete:
                        UndoDeleteElement(itemGroup[index] as UndoElements);
                        break;
                    case UndoType.DesignChange:
                        UndoDesignChange(itemGroup[index] as UndoDesignChange);
                        break;
                        // Unrecognised item kinds are skipped, and the rest of the group is still
                        // undone.
                        default:
                        continue;
                }
            }
            // V-grooves are reattached after all items are replayed, because restored or re-added
            // openings may have lost their links.
            design.ReattachVGrooves();
            OnUndo(itemGroup);

            // Mat layers are reconciled after the undo, since restored openings may add or remove
            // fillet use.
            UpdateMatLayers();
            DrawBackground();

            // The fan layer's focus is dropped and the selection control takes its place after an
            // undo.
            if (FocusedControlStyle == ControlLayerStyle.Fan) 
                controlLayers.FocusedControl = selectionControl;
        }
        #endregion
    }
}
