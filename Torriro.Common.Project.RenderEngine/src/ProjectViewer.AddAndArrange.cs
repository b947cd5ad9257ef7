/*
 * Adds openings and frames to the viewer's design, answers yes/no questions about the current
 * selection, and rearranges selected openings by spacing, fanning, grouping, ungrouping and
 * exploding cut-art. Each add method follows the same order: put the element into the design, set
 * its properties, create its sprite, record an ElementNew undo entry, then raise the added event.
 * The arrange methods push clones or snapshots onto the design's undo stack and close the group,
 * so each action undoes as one step. The design's element list and the designSprites list are
 * updated together so every opening keeps a matching sprite.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text.RegularExpressions;
using System.Drawing.Imaging;
using System.Linq;
using Torriro.Common.Project.Drawing;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.DesignEngine.PictureFraming;

namespace Torriro.Common.Project.RenderEngine
{
    ///	<summary>
    ///	Returns a control that allows the user to view the preview of a pre-existing
    ///	PictureFramer.Renderer.ProjectViewer.
    ///	</summary>
    public partial class ProjectViewer : DesignEditor
    {
        #region Methods

        /// <summary>
        /// Convenience overload that fills in CutAsBevel.Auto, pen number 1 and a black pen, then
        /// forwards everything else unchanged.
        /// </summary>
        public OpeningSprite AddTTF(string text, string fontName, float x, float y, float width, float height, double kerning, float tracking, bool exploding, int numLayers, bool invalidate)
        {
            return AddTTF(text, fontName, x, y, width, height, kerning, tracking, exploding, numLayers, CutAsBevel.Auto, 1, Color.Black, invalidate);
        }

        /// <summary>
        /// Adds a true-type font opening to the viewer.
        /// </summary>
        /// <param name="text">The text of the ttf opening.</param>
        /// <param name="fontName">The name of the font.</param>
        public OpeningSprite AddTTF(string text, string fontName, float x, float y, float width, float height, double kerning, float tracking, bool exploding, int numLayers, CutAsBevel cutAs,
                                    int penNumber, Color penColor, bool invalidate)
        {
            TTFOpening ttf = design.AddTTF(text, fontName, width, height, false);
            // X and Y both zero means "centre it": with OutsideWidth 20 and a text width of 8, X
            // becomes (20 - 8) / 2 = 6. If only one of them is zero, both given values are kept as
            // they are.
            ttf.X = x == 0 && y == 0 ? (design.OutsideWidth - ttf.Width) / 2 : x;
            ttf.Y = x == 0 && y == 0 ? (design.OutsideHeight - ttf.Height) / 2 : y;
            ttf.TotalLayers = numLayers;
            // Kerning arrives as a double but the opening stores a float, so it is narrowed here.
            ttf.Kerning = Convert.ToSingle(kerning);
            ttf.CutAs = cutAs;
            ttf.PenNumber = penNumber;
            ttf.PenColor = penColor;
            ttf.Tracking = tracking;

            // The sprite must exist before the undo entry and the added event, so listeners see an
            // opening that is already on screen.
            OpeningSprite sprite = AddOpeningSprite(ttf);
            AddElementsToUndo(ttf, UndoType.ElementNew);
            OnDesignElementAdded(ttf);

            return sprite;
        }

        /// <summary>
        /// Adds an opening to the viewer.
        /// </summary>
        public OpeningSprite AddCutArtOpening(CutArtOpening cutArt, float width, float height)
        {
            design.AddCutArtOpening(cutArt, width, height);
            // The size passed to the design is replaced by BaseWidth and BaseHeight, and the
            // centring below uses those values.
            cutArt.Width = cutArt.BaseWidth;
            cutArt.Height = cutArt.BaseHeight;
            // Centres the opening in the outside area, for example (30 - 10) / 2 = 10 for a
            // 10-wide opening in a 30-wide design.
            cutArt.X = (design.OutsideWidth - cutArt.Width) / 2;
            cutArt.Y = (design.OutsideHeight - cutArt.Height) / 2;

            // When isCMC8000 is set, every cut style except VGroove45 is remapped: styles that
            // ToolUtil.IsBlade reports as blade styles become Auto, and all others become Zero.
            if (isCMC8000 && cutArt.CutAs != CutAsBevel.VGroove45)
                cutArt.CutAs = ToolUtil.IsBlade(cutArt.CutAs) ? CutAsBevel.Auto : CutAsBevel.Zero;

            OpeningSprite sprite = AddOpeningSprite(cutArt);
            AddElementsToUndo(cutArt, UndoType.ElementNew);
            OnDesignElementAdded(cutArt);

            return sprite;
        }

        /// <summary>
        /// Adds an opening to the viewer.
        /// </summary>
        /// <param name="pathStr">A valid pathstring to add the opening from.</param>
        public OpeningSprite AddCutArtOpening(string pathStr, float x, float y, float width, float height)
        {
            // Unlike the other overload, this one keeps the caller's X and Y and does not reset
            // the size or centre the opening.
            CutArtOpening cutArt = new CutArtOpening();
            cutArt.PathStr = pathStr;
            cutArt.X = x;
            cutArt.Y = y;
            design.AddCutArtOpening(cutArt, width, height);

            if (isCMC8000 && cutArt.CutAs != CutAsBevel.VGroove45)
                cutArt.CutAs = ToolUtil.IsBlade(cutArt.CutAs) ? CutAsBevel.Auto : CutAsBevel.Zero;

            OpeningSprite sprite = AddOpeningSprite(cutArt);
            AddElementsToUndo(cutArt, UndoType.ElementNew);
            OnDesignElementAdded(cutArt);

            return sprite;
        }

        /// <summary>
        /// Adds a frame layer to the underlying design.
        /// </summary>
        public FrameLayer AddFrame(Image image, double width)
        {
            // The image is wrapped in a Texture and the width is narrowed to float. No sprite,
            // undo entry or added event is created here; the new layer is returned from the
            // design.
            Texture texture = new Texture(image);

            return design.AddFrame((float)width, texture);
        }

        /// <summary>
        /// Determine if a flag is true for the currently selected elements in the viewer.
        /// </summary>
        /// <param name="flag">The flag to test.</param>
        public bool GetSelectionFlag(SelectionFlag flag)
        {
            // Uses All mode, so the result is true only if no selected item breaks the rule.
            return GetSelectionFlag(flag, SelectionFlagType.All);
        }

        public bool GetSelectionFlag(SelectionFlag flag, SelectionFlagType flagType)
        {
            // In All mode the result starts true and other modes start false. exitVal keeps that
            // starting value, so the loop can stop at the first item that flips it. An empty
            // selection returns the starting value.
            bool selectionFlagged = flagType == SelectionFlagType.All;
            bool exitVal = selectionFlagged;
            Guid[] extendedIDs = null;
            Guid topID = Guid.Empty;

            // While the fan layer holds items, those items are tested instead of the normal
            // selection.
            foreach (OpeningSprite sprite in fanControl.Items.Count > 0 ? fanControl.Items : selectionControl.Items)
            {
                // Each as-cast yields null when the opening is not of that type, and the cases
                // below test these nulls.
                TemplateOpening template = sprite.Opening as TemplateOpening;
                LetterMatOpening letterMat = sprite.Opening as LetterMatOpening;
                TTFOpening ttf = sprite.Opening as TTFOpening;

                switch (flag)
                {
                    // Templates with the Reserved style do not count as templates for the
                    // NoTemplates, AllTemplates and AllSameTemplate checks.
                    case SelectionFlag.NoTemplates:
                        if (template != null && template.Style != TemplateStyle.Reserved)
                            selectionFlagged = false;
                        break;
                    case SelectionFlag.AllTemplates:
                        if (template == null || template.Style == TemplateStyle.Reserved)
                            selectionFlagged = false;
                        break;
                    case SelectionFlag.AllSameTemplate:
                        if (template != null && template.Style != TemplateStyle.Reserved)
                        {
                            // The first qualifying template's ID is stored in topID; any later
                            // template with a different ID makes the result false.
                            if (topID != Guid.Empty && topID != template.ID)
                                selectionFlagged = false;
                            else
                                topID = template.ID;
                        }
                        else
                            selectionFlagged = false;
                        break;
                    case SelectionFlag.AllQuad:
                        if (template == null || template.Style != TemplateStyle.Quad)
                            selectionFlagged = false;
                        break;
                    case SelectionFlag.AllSameQuad:
                        if (template != null && template.Style == TemplateStyle.Quad)
                        {
                            // The first quad's ExtendedIDs array becomes the reference. Later
                            // arrays are compared element by element over the reference's length,
                            // and the comparison is skipped when it is the same array instance.
                            if (extendedIDs != null && extendedIDs != template.ExtendedIDs)
                            {
                                for (int i = 0; i < extendedIDs.Length; i++)
                                {
                                    if (extendedIDs[i] != template.ExtendedIDs[i])
                                    {
                                        selectionFlagged = false;
                                        break;
                                    }
                                }
                            }
                            else
                                extendedIDs = template.ExtendedIDs;
                        }
                        else
                            selectionFlagged = false;
                        break;
                    case SelectionFlag.AllMixed:
                        if (template == null || template.Style != TemplateStyle.Mixed)
                            selectionFlagged = false;
                        break;
                    case SelectionFlag.AllSameMixed:
                        if (template != null && template.Style == TemplateStyle.Mixed)
                        {
                            // Same element-by-element ExtendedIDs comparison as AllSameQuad,
                            // applied to Mixed-style templates.
                            if (extendedIDs != null && extendedIDs != template.ExtendedIDs)
                            {
                                for (int i = 0; i < extendedIDs.Length; i++)
                                {
                                    if (extendedIDs[i] != template.ExtendedIDs[i])
                                    {
                                        selectionFlagged = false;
                                        break;
                                    }
                                }
                            }
                            else
                                extendedIDs = template.ExtendedIDs;
                        }
                        else
                            selectionFlagged = false;
                        break;
                    case SelectionFlag.AllLetterMat:
                        if (letterMat == null)
                            selectionFlagged = false;
                        break;
                    case SelectionFlag.AllTTF:
                        if (ttf == null)
                            selectionFlagged = false;
                        break;
                    case SelectionFlag.AnyVGrooves:
                        // This is the only case that sets the result to true, so it can only
                        // change a run that did not start in All mode. For example, in non-All
                        // mode the first Reserved template sets true and ends the loop.
                        if (template != null && template.Style == TemplateStyle.Reserved)
                            selectionFlagged = true;
                        break;
                }

                // Stops as soon as the result differs from its starting value, because no later
                // item can change it back.
                if (selectionFlagged != exitVal)
                    break;
            }

            return selectionFlagged;
        }

        /// <summary>
        /// Returns every OpeningElement in design.Elements in design order and skips elements of
        /// any other type.
        /// </summary>
        public List<OpeningElement> AttachableOpenings()
        {
            List<OpeningElement> openings = new List<OpeningElement>();

            OpeningElement opening;
            foreach (MatElement element in design.Elements)
            {
                opening = element as OpeningElement;
                if (opening != null)
                    openings.Add(opening);
            }

            return openings;
        }

        /// <summary>
        /// For each attachable opening, designSprites is searched for the sprite whose Element is
        /// that same opening object; openings without a sprite are left out of the result.
        /// </summary>
        private List<OpeningSprite> AttachableSprites()
        {
            List<OpeningSprite> sprites = new List<OpeningSprite>();

            BaseSprite sprite;
            foreach (OpeningElement opening in AttachableOpenings())
            {
                sprite = designSprites.Find(s => { return s.Element == opening; });
                if (sprite != null)
                    sprites.Add(sprite as OpeningSprite);
            }

            return sprites;
        }

        /// <summary>
        /// Determine if a point is inside a BaseSprite.
        /// </summary>
        private BaseSprite ObjectAtPos(Point position)
        {
            // Hit-tests designSprites at the point; an index of -1 means nothing was hit, and null
            // is returned.
            int index = designSprites.SpriteHitTest(position, false);
            if (index > -1)
                return designSprites[index];

            return null;
        }

        /// <summary>
        /// Space selected elements' positions so that the distance between every
        /// two adjacent ones is equal.
        /// </summary>
        /// <param name="direction">Direction to space the elements.</param>
        public void SpaceSelectedElementsEqual(SpacingDirection direction, bool alignRowsCols)
        {
            // The positions are recorded before anything moves, and closing the group keeps the
            // whole spacing action as one undo step.
            AddElementsToUndo(UndoType.ElementChange);
            design.UndoStack.CloseGroup();

            List<List<int>> spacingGroups = null;
            // With alignRowsCols, each row or column along the direction is spaced as its own
            // group; otherwise all selected indexes form a single group.
            if (alignRowsCols)
                spacingGroups = selectionControl.Items.GetSelectedIndexGroups(direction);
            else
            {
                spacingGroups = new List<List<int>>();
                spacingGroups.Add(selectionControl.Items.GetSelectedIndexGroup());
            }

            foreach (List<int> group in spacingGroups)
            {
                // Each group is sorted by position along the direction first, because the spacing
                // is computed and applied between neighbours in sorted order.
                selectionControl.Items.SortSelectionIndexes(group, direction, positionLayer);
                float spacing = selectionControl.Items.CalculateSelectedElementSpacing(direction, group, positionLayer);
                selectionControl.Items.SpaceMatElements(group, direction, spacing, positionLayer);
            }

            // After moving, this runs the outsides check, raises the moved event, rebuilds the
            // viewer and repaints.
            DynamicOutsidesCheck();
            OnDesignElementMoved();
            UpdateViewer();
            this.Invalidate();
        }

        /// <summary>
        /// Space selected elements by a certain distance.
        /// </summary>
        /// <param name="direction">Direction to space the elements.</param>
        /// <param name="spacing">Distance to space the elements.</param>
        public void SpaceSelectedElements(SpacingDirection direction, float spacing, bool alignRowsCols)
        {
            // Same flow as SpaceSelectedElementsEqual, except the caller supplies the gap instead
            // of having it calculated.
            AddElementsToUndo(UndoType.ElementChange);
            design.UndoStack.CloseGroup();

            List<List<int>> spacingGroups = null;
            if (alignRowsCols)
                spacingGroups = selectionControl.Items.GetSelectedIndexGroups(direction);
            else
            {
                spacingGroups = new List<List<int>>();
                spacingGroups.Add(selectionControl.Items.GetSelectedIndexGroup());
            }

            foreach (List<int> group in spacingGroups)
            {
                selectionControl.Items.SortSelectionIndexes(group, direction, positionLayer);
                selectionControl.Items.SpaceMatElements(group, direction, spacing, positionLayer);
            }

            DynamicOutsidesCheck();
            OnDesignElementMoved();
            UpdateViewer();
            this.Invalidate();
        }

        /// <summary>
        /// Set all selected elements' lock size property to the specified value.
        /// </summary>
        public void ChangeSelectedElementsLockSize(bool lockSize)
        {
            // Only acts when the plain selection layer has focus; with the fan layer focused
            // nothing changes. No undo entry is recorded for this change.
            if (FocusedControlStyle != ControlLayerStyle.Selection)
                return;

            foreach (OpeningSprite sprite in selectionControl.Items)
                sprite.Opening.LockSize = lockSize;

            UpdateViewer();
            this.Invalidate();
        }

        /// <summary>
        /// Arrange the selected elements in a radial pattern.
        /// </summary>
        /// <param name="mode">Direction to fan the elements.</param>
        /// <param name="distance">How far from the center to arranged the elements.</param>
        public void FanSelectedElements(FanMode mode, float distance)
        {
            // Fanning is allowed from the selection layer or to refan items already on the fan
            // layer.
            if (FocusedControlStyle != ControlLayerStyle.Selection && FocusedControlStyle != ControlLayerStyle.Fan)
                return;

            // First fan: clones of the selected openings go onto the undo stack, and the fan layer
            // is loaded with the current selection.
            if (!fanControl.IsFocused)
            {
                List<BaseElement> selectedElements = new List<BaseElement>();

                foreach (OpeningSprite sprite in selectionControl.Items)
                    selectedElements.Add(sprite.Opening.Clone());

                AddElementsToUndo(selectedElements, UndoType.ElementChange);
                design.UndoStack.CloseGroup();

                fanControl.Items.Clear();
                fanControl.Items.AddRange(selectionControl.Items);
            }
            else
            {
                // save the positions of the Elements before they are fanned
                List<BaseElement> selectedElements = new List<BaseElement>();

                // Refanning snapshots the fan items in their current fanned positions, so each fan
                // step can be undone on its own.
                foreach (OpeningSprite sprite in fanControl.Items)
                    selectedElements.Add(sprite.Opening.Clone());

                AddElementsToUndo(selectedElements, UndoType.ElementChange);
                design.UndoStack.CloseGroup();
            }

            fanControl.FanElements(mode, distance, true);

            // Gives the fan layer focus, so later calls such as GetSelectionFlag read fanControl's
            // items.
            SetSelectionControlFocus(ControlLayerStyle.Fan);

            this.Invalidate();
        }

        /// <summary>
        /// Group the currently selected openings.
        /// </summary>
        public void GroupSelectedElements()
        {
            // Leaving the fan layer first and recomputing the selection bounds makes the group
            // rectangle cover the fanned positions.
            if (FocusedControlStyle == ControlLayerStyle.Fan)
            {
                FocusedControlStyle = ControlLayerStyle.Selection;
                selectionControl.UpdateBounds();
            }

            // Grouping needs at least two selected items on the selection layer.
            if (FocusedControlStyle != ControlLayerStyle.Selection || selectionControl.Items.Count <= 1)
                return;

            RectangleF bounds = selectionControl.BottomLayerBounds;

            List<OpeningElement> openings = new List<OpeningElement>();
            List<BaseElement> elements = new List<BaseElement>();

            foreach (OpeningSprite sprite in selectionControl.Items)
            {
                // The clone is taken before the offset below, so the undo entry holds the absolute
                // positions.
                elements.Add(sprite.Opening.Clone());

                // Child positions become relative to the group's top-left corner: an opening at X
                // 5 with bounds X 2 is stored at X 3.
                sprite.Opening.X -= bounds.X;
                sprite.Opening.Y -= bounds.Y;

                openings.Add(sprite.Opening);

                // Each child leaves the design's element list, and its sprite, found by matching
                // element Index, leaves designSprites.
                design.Elements.Remove(sprite.Opening);
                int spriteIndex = designSprites.FindIndex(ds => { return ds.Element.Index == sprite.Element.Index; });
                designSprites.RemoveAt(spriteIndex);
            }

            // The old selection and the deletion of the children are recorded before the group is
            // added, and the group is closed only after that.
            AddSelectionToUndo(elements, 1);
            AddElementsToUndo(elements, UndoType.ElementDelete);

            OpeningSprite group = AddGroupedOpening(bounds.X, bounds.Y, bounds.Width, bounds.Height, openings, true);
            design.UndoStack.CloseGroup();

            // Passing false makes the new group the only selected sprite.
            selectionControl.SelectSprite(group, false);

            UpdateSelection();
            this.Invalidate();
            OnSelectionChanged();
        }

        /// <summary>
        /// Ungroup the currently selected grouped opening.
        /// </summary>
        public void UngroupSelectedElement()
        {
            // Ungrouping needs exactly one selected item, and that item must hold a
            // GroupedOpening.
            if (FocusedControlStyle != ControlLayerStyle.Selection || selectionControl.Items.Count != 1)
                return;

            OpeningSprite selection = selectionControl.Items[0] as OpeningSprite;
            GroupedOpening openingGroup = selection.Opening as GroupedOpening;
            if (openingGroup == null)
                return;

            RectangleF bounds = selection.Opening.Position;

            // The group's sprite and the selection are cleared before the children are added back
            // and selected one by one.
            designSprites.Remove(selection);
            selectionControl.Clear();

            // A clone of the group is recorded as both the prior selection and a deleted element,
            // so undo can restore the group.
            BaseElement groupElements = openingGroup.Clone();
            AddSelectionToUndo(groupElements, 1);
            AddElementsToUndo(groupElements, UndoType.ElementDelete);

            OpeningSprite group;
            foreach (OpeningElement openingElem in openingGroup.Openings)
            {
                // Child coordinates are relative to the group and unrotated, so each one is turned
                // into an absolute position using the group's rotation.
                PointF adjLoc = GetAdjustedPoint(bounds, openingGroup.Rotation, openingElem.X, openingElem.Y, openingElem.Width, openingElem.Height);
                // The summed angle is wrapped once into the -π to π range: 2.5 + 1.0 = 3.5 is
                // above π and becomes 3.5 - 2π ≈ -2.78.
                float adjustedRotation = openingElem.Rotation + openingGroup.Rotation;
                if (adjustedRotation > Math.PI)
                    adjustedRotation -= Convert.ToSingle(Math.PI * 2);
                else if (adjustedRotation < -Math.PI)
                    adjustedRotation += Convert.ToSingle(Math.PI * 2);
                group = AddOpening(openingElem, adjLoc.X, adjLoc.Y, adjustedRotation);
                // Passing true adds each restored child to the selection instead of replacing it.
                selectionControl.SelectSprite(group, true);
            }

            // The group element is removed from the design only after all of its children have
            // been added back.
            design.Elements.Remove(openingGroup);
            design.UndoStack.CloseGroup();

            OnDesignElementRemoved(openingGroup);

            this.Invalidate();
            OnSelectionChanged();
        }

        /// <summary>
        /// Takes a rotated group opening's absolute location and calculates, then returns the location of one of its children
        /// without rotation.
        /// </summary>
        private PointF GetAdjustedPoint(RectangleF groupBounds, double groupRotation, double opX, double opY, double opWidth, double opHeight)
        {
            // opX - halfXDiff is the offset of the child's centre from the group's centre, and the
            // same holds for Y.
            double halfXDiff = (groupBounds.Width - opWidth) / 2;
            double halfYDiff = (groupBounds.Height - opHeight) / 2;

            double sin = Math.Sin(groupRotation);
            double cos = Math.Cos(groupRotation);

            // That centre offset is rotated by groupRotation, then the half difference is added
            // back to get a top-left corner. At rotation π, a child 2 wide at opX 0 in a group 10
            // wide gets offset -4, rotated to 4, giving X 8 on the opposite side.
            double relativeAdjustedXLoc = ((opX - halfXDiff) * cos) + ((opY - halfYDiff) * sin) + halfXDiff;
            double relativeAdjustedYLoc = -((opX - halfXDiff) * sin) + ((opY - halfYDiff) * cos) + halfYDiff;

            // Adds the group's own top-left, so with zero rotation the result is simply bounds.X +
            // opX and bounds.Y + opY.
            return new PointF(Convert.ToSingle(groupBounds.X + relativeAdjustedXLoc), Convert.ToSingle(groupBounds.Y + relativeAdjustedYLoc));
        }

        /// <summary>
        /// When Auto, Single and Double Group Bevel CutAs property are set for grouped CutArtOpenings, they break apart into individual openings that mimic
        /// the settings applied.
        /// </summary>
        public void ExplodeSelectedCutArt()
        {
            // Only the plain selection layer can be exploded.
            if (FocusedControlStyle != ControlLayerStyle.Selection)
                return;

            // Populate a list with the viewer selected CutArtOpenings
            List<OpeningSprite> toExplode = new List<OpeningSprite>();
            List<BaseElement> elements = new List<BaseElement>();
            CutArtOpening cutArt;

            // Iterate the viewer's selection and add CutArtOpenings to the toExplode list
            foreach (OpeningSprite opSprite in selectionControl.Items)
            {
                // Only CutArtOpenings are exploded. Other selected items are not changed but lose
                // their selection when the selection is cleared below.
                if (opSprite.Opening is CutArtOpening)
                {
                    toExplode.Add(opSprite);
                    elements.Add(opSprite.Element.Clone());
                }
            }

            // The originals are recorded as the prior selection and as deletions before they are
            // exploded.
            AddSelectionToUndo(elements, 1);
            AddElementsToUndo(elements, UndoType.ElementDelete);

            // Create a list of new OpeningSprites
            List<OpeningSprite> newSprites = new List<OpeningSprite>();

            // Iterate the toExplode list and add exploded CutArtOpening sprites to the newSprites list. Delete the original opening.
            foreach (OpeningSprite opSprite in toExplode)
                newSprites.AddRange(ExplodeCutArt(opSprite));

            // The design is refreshed before the returned sprites are matched against
            // designSprites.
            RefreshDesign();

            // Iterate the newSprites list
            elements.Clear();
            selectionControl.Clear();
            foreach (OpeningSprite sprite in newSprites)
            {
                // Handle adding new elements to the undo stack
                int designIndex = designSprites.FindIndex(s => { return s.ScreenBounds == sprite.ScreenBounds; });

                if (designIndex < 0 || !(designSprites[designIndex] is OpeningSprite))
                    continue;

                elements.Add(designSprites[designIndex].Element.Clone());
                selectionControl.SelectSprite(designSprites[designIndex], true);
                if (designSprites[designIndex].Element is CutArtOpening)
                {
                    cutArt = designSprites[designIndex].Element as CutArtOpening;
                    // Pieces with a drop cut style are brought in front of the others, and some of
                    // those styles are replaced as follows.
                    if (ToolUtil.IsDropCutAs(cutArt.CutAs))
                    {
                        designSprites.BringToFront(designSprites[designIndex]);

                        switch (cutArt.CutAs)
                        {
                            // A60Right45A becomes Auto, and both RightZeroLeftDrop and
                            // RightSquareA15LeftDrop become DropLeft; other drop styles are left
                            // unchanged.
                            case CutAsBevel.A60Right45A:
                                cutArt.CutAs = CutAsBevel.Auto;
                                break;
                            case CutAsBevel.RightZeroLeftDrop:
                                cutArt.CutAs = CutAsBevel.DropLeft;
                                break;
                            case CutAsBevel.RightSquareA15LeftDrop:
                                cutArt.CutAs = CutAsBevel.DropLeft;
                                break;
                        }

                    }
                }
            }

            // The design's stored selection is replaced with clones of the new pieces so it agrees
            // with the viewer's selection.
            design.SelectionState.Selection.Clear();
            design.SelectionState.Selection.AddRange(elements);

            // The new pieces are recorded, and the group is closed so the deletions and additions
            // undo together as one explode step.
            AddElementsToUndo(elements, UndoType.ElementNew);

            design.UndoStack.CloseGroup();

            this.Invalidate();

            // The added event receives every new piece at once, followed by the selection-changed
            // event.
            OnDesignElementAdded(elements);
            OnSelectionChanged();
        }
        #endregion
    }
}
