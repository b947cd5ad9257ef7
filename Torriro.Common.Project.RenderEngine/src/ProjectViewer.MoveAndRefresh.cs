/*
 * Handles keyboard nudging, resizing and rotation of whatever the focused control layer holds, and
 * keeps V-groove openings in step with the openings they are attached to. It also cycles the
 * selection, measures the clipboard's bounds, clears and rebuilds sprites and mat layers, and
 * restores a saved selection. Move and resize branch on FocusedControlStyle, so the same arrow key
 * acts on openings, guides or tape measures depending on which layer has focus. V-groove links are
 * stored as a position in design.Elements plus 2 in ExtendedParams[0][0], which
 * GetVGrooveAttachments reads and CopyVGrooveAttachments writes. Mat layer refresh polls the
 * CheckUpdateCancelled event between layers so a subscriber can stop it part way.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Text;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Xml.XPath;

using Torriro.Common.Core;
using Torriro.Common.Project.Drawing;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Common.Products;


namespace Torriro.Common.Project.RenderEngine
{
    #region ProjectViewer

    public partial class ProjectViewer : DesignEditor
    {
        #region VGroove Attachments

        /// <summary>
        /// For each given element, finds its position in design.Elements and scans every element
        /// for V-groove template openings whose ExtendedParams[0][0] equals that position plus 2.
        /// Each match maps the V-groove's position to the given element's Index, and the sorted
        /// keys come out in ascending position order. Example: an element at position 3 matches
        /// V-grooves holding 5. An element missing from design.Elements gives FindIndex -1, so
        /// V-grooves holding 1 would match.
        /// </summary>
        private SortedDictionary<int, Guid> GetVGrooveAttachments(List<BaseElement> elements)
        {
            SortedDictionary<int, Guid> attachments = new SortedDictionary<int, Guid>();
            int targetIndex;
            TemplateOpening vgroove;
            foreach (BaseElement element in elements)
            {
                targetIndex = design.Elements.FindIndex(e => e.Index == element.Index);
                for (int i = 0; i < design.Elements.Count; i++)
                {
                    vgroove = design.Elements[i] as TemplateOpening;
                    if (vgroove != null && vgroove.Style == TemplateStyle.VGroove &&
                        vgroove.ExtendedParams[0][0] == targetIndex + 2)
                    {
                        // Add throws ArgumentException if the same V-groove position is found
                        // twice, for example when the same element appears twice in the list.
                        attachments.Add(i, element.Index); // don't have correct guid yet
                    }
                }
            }
            return attachments;
        }

        /// <summary>
        /// Runs after a paste. The map takes each clipboard element's Index to its copy's Index.
        /// Only pairs where both the opening and its attached V-groove are in the clipboard are
        /// relinked. The copied V-groove is pointed at the copied opening rather than the source.
        /// Both copies must already be in the map and in designSprites, or the indexer throws
        /// KeyNotFoundException or the casts fail.
        /// </summary>
        private void CopyVGrooveAttachments(Dictionary<Guid, Guid> map)
        {
            foreach (BaseSprite copy in clipboard)
            {
                if (copy is OpeningSprite)
                {
                    OpeningSprite source = GetAttachedVGroove(clipboard, copy as OpeningSprite);
                    if (source != null)
                    {
                        Guid copyId = map[(copy as OpeningSprite).Element.Index];
                        OpeningSprite copySprite = ((OpeningSprite)designSprites.SpriteByIndex(copyId));

                        Guid vgrooveId = map[source.Element.Index];
                        OpeningSprite vgrooveSprite = (OpeningSprite)designSprites.SpriteByIndex(vgrooveId);

                        TemplateOpening vgroove = vgrooveSprite.Opening as TemplateOpening;
                        vgroove.AttachedTo = (OpeningElement)copySprite.Opening; // now have the right references
                        // Writes the same position-plus-2 link that GetVGrooveAttachments matches
                        // on, so the copy's link follows where the copy sits in design.Elements.
                        vgroove.ExtendedParams[0][0] = design.Elements.IndexOf(copySprite.Opening) + 2; // assume +2 since inside borders was +1
                    }
                }
            }
        }

        #endregion 

        #region Moving And Resizing

        /// <summary>
        /// Ctrl takes precedence over Alt when both are held. The element snapshot for undo is
        /// taken before any item moves, and the group is closed once all items have moved. Up adds
        /// to Y and Down subtracts from it. The key is a single value, so at most one axis changes
        /// per call.
        /// </summary>
        private void MoveSelectedObjects(Keys direction, bool ctrl, bool alt)
        {
            float amount = CoreGlobals.CurrentUnitOfMeasureIncrement;
            if (ctrl)
                amount = CoreGlobals.CurrentUnitOfMeasureCtrlIncrement;
            else if (alt)
                amount = CoreGlobals.CurrentUnitOfMeasureAltIncrement;

            AddElementsToUndo(UndoType.ElementChange);

            switch (FocusedControlStyle)
            {
                case ControlLayerStyle.Selection:
                    OpeningSprite vGroove = null;
                    PointF start = PointF.Empty;
                    foreach (OpeningSprite sprite in selectionControl.Items)
                    {
                        // The starting point is captured so that the attached V-groove gets the
                        // same delta the opening actually received.
                        start = new PointF(sprite.Opening.X, sprite.Opening.Y);
                        if (direction == Keys.Right)
                            sprite.Opening.X += amount;
                        else if (direction == Keys.Left)
                            sprite.Opening.X -= amount;
                        if (direction == Keys.Up)
                            sprite.Opening.Y += amount;
                        else if (direction == Keys.Down)
                            sprite.Opening.Y -= amount;

                        sprite.UpdatePosition();

                        vGroove = GetAttachedVGroove(designSprites, sprite);
                        if (vGroove != null && !selectionControl.Items.Cast<BaseSprite>().Contains(vGroove))
                        {
                            // A V-groove that is also selected moves as its own item, so it is
                            // not moved again here.
                            vGroove.Opening.X += sprite.Opening.X - start.X;
                            vGroove.Opening.Y += sprite.Opening.Y - start.Y;
                            vGroove.UpdatePosition();
                        }
                    }
                    // Bounds are recomputed once, after every selected opening has moved.
                    selectionControl.UpdateBounds();
                    UpdateAttachedTapeMeasures();
                    break;
                case ControlLayerStyle.Guides:
                    foreach (GuideSprite sprite in guideControl.Items)
                    {
                        // A guide only moves across its own line: vertical guides react to Left
                        // and Right, horizontal guides to Up and Down. Other keys leave a guide
                        // where it is.
                        if (direction == Keys.Right && (GuideDirection)sprite.Direction == GuideDirection.Vertical)
                            sprite.Location = new PointF(sprite.Location.X + amount, sprite.Location.Y);
                        else if (direction == Keys.Left && (GuideDirection)sprite.Direction == GuideDirection.Vertical)
                            sprite.Location = new PointF(sprite.Location.X - amount, sprite.Location.Y);
                        if (direction == Keys.Up && (GuideDirection)sprite.Direction == GuideDirection.Horizontal)
                            sprite.Location = new PointF(sprite.Location.X, sprite.Location.Y + amount);
                        else if (direction == Keys.Down && (GuideDirection)sprite.Direction == GuideDirection.Horizontal)
                            sprite.Location = new PointF(sprite.Location.X, sprite.Location.Y - amount);
                    }
                    break;
                case ControlLayerStyle.TapeMeasures:
                    // Both endpoints shift by the same amount, so a tape measure keeps its length
                    // and only changes position.
                    foreach (TapeMeasureSprite sprite in tapeMeasureControl.Items)
                    {
                        if (direction == Keys.Right)
                        {
                            sprite.Location1 = new PointF(sprite.Location1.X + amount, sprite.Location1.Y);
                            sprite.Location2 = new PointF(sprite.Location2.X + amount, sprite.Location2.Y);
                        }
                        else if (direction == Keys.Left)
                        {
                            sprite.Location1 = new PointF(sprite.Location1.X - amount, sprite.Location1.Y);
                            sprite.Location2 = new PointF(sprite.Location2.X - amount, sprite.Location2.Y);
                        }
                        if (direction == Keys.Up)
                        {
                            sprite.Location1 = new PointF(sprite.Location1.X, sprite.Location1.Y + amount);
                            sprite.Location2 = new PointF(sprite.Location2.X, sprite.Location2.Y + amount);
                        }
                        else if (direction == Keys.Down)
                        {
                            sprite.Location1 = new PointF(sprite.Location1.X, sprite.Location1.Y - amount);
                            sprite.Location2 = new PointF(sprite.Location2.X, sprite.Location2.Y - amount);
                        }
                    }
                    break;
            }
            // Ends the undo group that the snapshot at the top of the method belongs to, after
            // every focused item has been changed.
            design.UndoStack.CloseGroup();

            Invalidate();
        }
        /// <summary>
        /// Openings change only Width or Height, never X or Y. Right and Up grow the opening, Left
        /// and Down shrink it. Unlike in MoveSelectedObjects, the four keys form one else-if chain,
        /// and no undo snapshot is taken in this method.
        /// </summary>
        private void ResizeSelectedObjects(Keys direction, bool ctrl, bool alt)
        {
            float amount = CoreGlobals.CurrentUnitOfMeasureIncrement;
            if (ctrl)
                amount = CoreGlobals.CurrentUnitOfMeasureCtrlIncrement;
            else if (alt)
                amount = CoreGlobals.CurrentUnitOfMeasureAltIncrement;

            switch (FocusedControlStyle)
            {
                case ControlLayerStyle.Selection:
                    OpeningSprite vGroove = null;
                    SizeF start = SizeF.Empty;
                    foreach (OpeningSprite sprite in selectionControl.Items)
                    {
                        // The starting size is captured so that the attached V-groove grows or
                        // shrinks by exactly the size change the opening received.
                        start = new SizeF(sprite.Opening.Width, sprite.Opening.Height);
                        // With Ctrl held, amount is replaced by the step that reaches the next
                        // multiple of the Ctrl increment. Each sprite is snapped against the Ctrl
                        // increment itself, not against the previous sprite's step.
                        if (ctrl) // use whatever is needed to conform to the next multiple of amount
                            amount = AdjustSizeChange(direction, sprite.Opening.Width, sprite.Opening.Height, CoreGlobals.CurrentUnitOfMeasureCtrlIncrement);
                        if (direction == Keys.Right)
                            sprite.Opening.Width += amount;
                        else if (direction == Keys.Left)
                            sprite.Opening.Width -= amount;
                        else if (direction == Keys.Up)
                            sprite.Opening.Height += amount;
                        else if (direction == Keys.Down)
                            sprite.Opening.Height -= amount;

                        sprite.UpdatePosition();

                        vGroove = GetAttachedVGroove(designSprites, sprite);
                        if (vGroove != null && !selectionControl.Items.Cast<BaseSprite>().Contains(vGroove))
                        {
                            // An attached V-groove that is not selected itself grows by the same
                            // width and height delta as its opening. Its X and Y are not changed.
                            vGroove.Opening.Width += sprite.Opening.Width - start.Width;
                            vGroove.Opening.Height += sprite.Opening.Height - start.Height;
                            vGroove.UpdatePosition();
                        }
                    }
                    selectionControl.UpdateBounds();
                    UpdateAttachedTapeMeasures();
                    break;
                // Tape measures are resized by moving the endpoint that lies farther along the
                // key's axis: the larger X for Left and Right, the larger Y for Up and Down. Right
                // and Up lengthen the span, while Left and Down shorten it. When the coordinates
                // are equal, the else branch moves Location1.
                case ControlLayerStyle.TapeMeasures:
                    float width, height;
                    foreach (TapeMeasureSprite sprite in tapeMeasureControl.Items)
                    {
                        // The spans are taken as absolute values, so the endpoint order does not
                        // affect the size that is snapped when Ctrl is held.
                        width = Math.Abs(sprite.TapeMeasure.Location1.X - sprite.TapeMeasure.Location2.X);
                        height = Math.Abs(sprite.TapeMeasure.Location1.Y - sprite.TapeMeasure.Location2.Y);
                        if (ctrl)
                            amount = AdjustSizeChange(direction, width, height, amount);
                        if (direction == Keys.Right)
                        {
                            if (sprite.TapeMeasure.Location2.X > sprite.TapeMeasure.Location1.X)
                                sprite.TapeMeasure.Location2 = new PointF(sprite.TapeMeasure.Location2.X + amount,
                                                               sprite.TapeMeasure.Location2.Y);
                            else
                                sprite.TapeMeasure.Location1 = new PointF(sprite.TapeMeasure.Location1.X + amount,
                                                               sprite.TapeMeasure.Location1.Y);
                        }
                        else if (direction == Keys.Left)
                        {
                            if (sprite.TapeMeasure.Location2.X > sprite.TapeMeasure.Location1.X)
                                sprite.TapeMeasure.Location2 = new PointF(sprite.TapeMeasure.Location2.X - amount,
                                                               sprite.TapeMeasure.Location2.Y);
                            else
                                sprite.TapeMeasure.Location1 = new PointF(sprite.TapeMeasure.Location1.X - amount,
                                                               sprite.TapeMeasure.Location1.Y);
                        }
                        else if (direction == Keys.Up)
                        {
                            if (sprite.TapeMeasure.Location2.Y > sprite.TapeMeasure.Location1.Y)
                                sprite.TapeMeasure.Location2 = new PointF(sprite.TapeMeasure.Location2.X,
                                    sprite.TapeMeasure.Location2.Y + amount);
                            else
                                sprite.TapeMeasure.Location1 = new PointF(sprite.TapeMeasure.Location1.X,
                                    sprite.TapeMeasure.Location1.Y + amount);
                        }
                        else if (direction == Keys.Down)
                        {
                            if (sprite.TapeMeasure.Location2.Y > sprite.TapeMeasure.Location1.Y)
                                sprite.TapeMeasure.Location2 = new PointF(sprite.TapeMeasure.Location2.X,
                                                               sprite.TapeMeasure.Location2.Y - amount);
                            else
                                sprite.TapeMeasure.Location1 = new PointF(sprite.TapeMeasure.Location1.X,
                                                               sprite.TapeMeasure.Location1.Y - amount);
                        }
                        sprite.UpdatePosition();
                    }
                    selectionControl.UpdateBounds();
                    break;
            }

            Invalidate();
        }
        /// <summary>
        /// Returns the step that takes the width or height from its current value to a multiple of
        /// amount in the direction of the key. Right and Up subtract the size from
        /// NearestMultiple(..., true), and Left and Down subtract NearestMultiple(..., false) from
        /// the size, so the step comes out as a positive distance. Example: with width 7.3, amount
        /// 1 and a multiple of 8 returned for Right, the step is 0.7.
        /// </summary>
        private float AdjustSizeChange(Keys direction, float width, float height, float amount)
        {
            float offset = 0;
            if (direction == Keys.Right && width % amount != amount)
                offset = MathUtil.NearestMultiple(width, amount, true) - width;
            else if (direction == Keys.Left)
                offset = width - MathUtil.NearestMultiple(width, amount, false);
            else if (direction == Keys.Up)
                offset = MathUtil.NearestMultiple(height, amount, true) - height;
            else if (direction == Keys.Down)
                offset = height - MathUtil.NearestMultiple(height, amount, false);

            // The fallback is always the global Ctrl increment, whatever amount was passed in, so
            // a size already on a multiple moves by one full Ctrl step.
            if (offset == 0)
                offset = CoreGlobals.CurrentUnitOfMeasureCtrlIncrement; // just in case nothing needs adjustment, don't return 0
            return offset;
        }
        /// <summary>
        /// Rotates each selected opening a quarter turn after first snapping it down to a multiple
        /// of 90 degrees. The undo snapshot is taken and its group closed before any rotation
        /// changes. Trace: -0.3 rad becomes 5.983 after adding 2π. That is not a multiple of 90
        /// degrees, so 5.983 % (π/2) = 1.271 is removed, leaving 4.712 (270 degrees). Adding π/2
        /// gives 2π, which is at least π, so it wraps to about 0.
        /// </summary>
        public void RotateSelectedObjects()
        {
            AddElementsToUndo(UndoType.ElementChange);

            Design.UndoStack.CloseGroup();
            foreach (OpeningSprite sprite in Selection.Items)
            {
                // Negative angles are first lifted into the positive range, so the modulo below
                // snaps downward instead of toward zero from below.
                if (sprite.Opening.Rotation < 0)
                    sprite.Opening.Rotation += (float)(Math.PI * 2);
                if ((sprite.Opening.Rotation * 180 / (float)Math.PI) % 90 != 0)
                    sprite.Opening.Rotation -= Math.Abs(sprite.Opening.Rotation % (float)(Math.PI / 2));
                sprite.Opening.Rotation += (float)(Math.PI / 2);
                // Keeps the result in the range from -π up to but excluding π. For example, π/2
                // plus a quarter turn gives π, which wraps to -π.
                if (sprite.Opening.Rotation >= (Math.PI))
                    sprite.Opening.Rotation -= (float)(Math.PI * 2);
                sprite.UpdatePosition(true);
            }
           
            UpdateSelection();
            DynamicOutsidesCheck();
            OnDesignElementMoved();
        }

        /// <summary>
        /// When multiplesOnly is set, the current angle, rounded to two decimal places in degrees,
        /// is snapped to a multiple of degrees. If that snap did not move in the requested
        /// direction, one more step is added. Example with degrees 90: given 90 for 95 degrees, 90
        /// &lt;= 95, so the result is 180; given 90 for 50 degrees, 50 is simply raised to 90.
        /// Negative degrees mirror this. Without multiplesOnly, degrees is added as-is and no wrap
        /// into a fixed range is done.
        /// </summary>
        public void RotateSelectedObjects(int degrees, bool multiplesOnly)
        {
            AddElementsToUndo(UndoType.ElementChange);

            Design.UndoStack.CloseGroup();
            foreach (OpeningSprite sprite in Selection.Items)
            {
                if (multiplesOnly)
                {
                    double rotation1 = Math.Round((float)MathUtil.RadiansToDegrees(sprite.Opening.Rotation), 2);
                    double rotation2 = MathUtil.RoundToNearest((float)rotation1, degrees);
                    if (((degrees > 0 && rotation2 <= rotation1) || (degrees < 0 && rotation2 >= rotation1)))
                        rotation2 += degrees;
                    sprite.Opening.Rotation = (float)MathUtil.DegreesToRadians(rotation2);
                }
                else
                    sprite.Opening.Rotation += (float)MathUtil.DegreesToRadians(degrees);
                sprite.UpdatePosition(true);
            }

            UpdateSelection();
            DynamicOutsidesCheck();
            OnDesignElementMoved();
        }
        #endregion

        #region Views

        #region Update

        /// <summary>
        /// Copies undo data into the live element whose sprite has the same Index, then refreshes
        /// the sprite's position and size. Elements with no sprite on the canvas are ignored, and a
        /// null element throws.
        /// </summary>
        private void DesignElementUpdateFromUndo(BaseElement element)
        {
            if (element == null)
                throw new ArgumentNullException("element");

            BaseSprite sprite = designSprites.SpriteByIndex(element.Index);
            if (sprite == null)
                return;
            sprite.Element.Update(element);
            sprite.UpdatePosition();
            sprite.DoSizeUpdate();

            UpdateSelection();
            Invalidate();
        }

        /// <summary>
        /// Mat layers are rebuilt before the attached V-grooves are updated. The repaint and the
        /// properties-changed notification follow both steps.
        /// </summary>
        public void UpdateFromDesignChange()
        {
            RefreshMatLayers();
            UpdateAttachedVGrooves();
            Invalidate();
            OnDesignPropertiesChanged();
        }

        /// <summary>
        /// Forces a size update by default.
        /// </summary>
        public void UpdateSpriteFromEdit(BaseSprite sprite)
        {
            UpdateSpriteFromEdit(sprite, true);
        }
        /// <summary>
        /// Refreshes in a fixed order: sprite position, selection, background, outside check, then
        /// the element-changed notification and the repaint. A null sprite throws.
        /// </summary>
        public void UpdateSpriteFromEdit(BaseSprite sprite, bool forceSizeUpdate)
        {
            if (sprite == null)
                throw new ArgumentNullException("sprite");
            
            sprite.UpdatePosition(forceSizeUpdate);

            UpdateSelection();
            DrawBackground();
            DynamicOutsidesCheck();

            OnDesignElementChanged();

            Invalidate();
        }

        /// <summary>
        /// With no borders sprite, this returns before raising the change event or closing the undo
        /// group. Otherwise the size is updated before the position.
        /// </summary>
        public void UpdateBorders()
        {
            BordersSprite ps = borderControl.BordersSprite;
            if (ps == null)
                return;
            ps.DoSizeUpdate();
            ps.UpdatePosition();

            borderControl.UpdateBounds();

            OnDesignElementChanged();
            
            DynamicOutsidesCheck();
            // wrap up the undo stack
            design.UndoStack.CloseGroup();
            Invalidate();
        }

        /// <summary>
        /// Does nothing when the borders layer has focus or fewer than two items of the focused
        /// kind exist. A single selection moves to the next sprite of the same kind in
        /// designSprites order, wrapping around. Going forward brings the new sprite to the front,
        /// and going back sends the old sprite to the back. A multiple selection only moves its
        /// leader. An undo entry is added only when the selection actually changed, and it records
        /// the previous selection and layer style.
        /// </summary>
        public void CycleSelection(bool forward)
        {
            if (FocusedControlStyle != ControlLayerStyle.Borders && CountByType(FocusedControlStyle) >= 2)
            {
                List<BaseElement> prevSelection = SaveSelectionState();
                ControlLayerStyle prevStyle = FocusedControlStyle;
                if (controlLayers.FocusedControl.Items.Count == 1)
                {
                    // FindNextSprite throws ArgumentOutOfRangeException if the selected item is
                    // not in designSprites and IndexOf returns -1.
                    int focusedIndex = designSprites.IndexOf(controlLayers.FocusedControl.Items[0]);
                    BaseSprite focusedSprite = designSprites[focusedIndex];
                    BaseSprite nextSprite = FindNextSprite(focusedIndex, FocusedControlStyle, forward);
                    if (nextSprite != null)
                    {
                        controlLayers.FocusedControl.SelectSprite(nextSprite, false);
                        if (forward)
                            designSprites.BringToFront(nextSprite);
                        else
                            designSprites.SendToBack(focusedSprite);
                    }
                }
                else if (controlLayers.FocusedControl.Items.Count > 1)
                {
                    controlLayers.FocusedControl.AdvanceLeader(forward);
                    // For multiple selections, SelectionChanged is raised here and may be raised
                    // again below when the selection differs from the saved state.
                    OnSelectionChanged();
                }
                Invalidate();
                if (!CurrentSelectionIsEqual(prevSelection, (int)FocusedControlStyle))
                {
                    AddSelectionToUndo(prevSelection, (int)prevStyle);
                    design.UndoStack.CloseGroup(); // don't want redos to clear bring to front commands
                    OnSelectionChanged();
                }
            }
        }

        public void SendSelectedToBack()
        {
            // Walks from the last selected item to the first, so the first selected item is the
            // last one sent back.
            for (int i = selectionControl.Items.Count - 1; i >= 0; i--)
                designSprites.SendToBack(selectionControl.Items[i]);
            Invalidate();
        }

        /// <summary>
        /// Walks designSprites circularly from startingIndex and returns the first sprite of the
        /// kind matching selectionType. It returns null once the walk comes back to the start,
        /// which also happens for any style without a case, such as Borders. Example: with 5
        /// sprites, forward from 4 visits 0, 1, 2 and 3, then stops at 4.
        /// </summary>
        private BaseSprite FindNextSprite(int startingIndex, ControlLayerStyle selectionType, bool forward)
        {
            if (startingIndex < 0 || startingIndex >= designSprites.Count)
                throw new ArgumentOutOfRangeException("startingIndex");
            int currentIndex = startingIndex;
            bool found = false;
            while (!found)
            {
                currentIndex = forward ? currentIndex + 1 : currentIndex - 1;
                if (currentIndex >= designSprites.Count)
                    currentIndex = 0;
                else if (currentIndex < 0)
                    currentIndex = designSprites.Count - 1;
                if (currentIndex == startingIndex)
                    break;

                switch (selectionType)
                {
                    case ControlLayerStyle.Selection:
                        if (designSprites[currentIndex] is OpeningSprite)
                            return designSprites[currentIndex];
                        break;
                    case ControlLayerStyle.Guides:
                        if (designSprites[currentIndex] is GuideSprite)
                            return designSprites[currentIndex];
                        break;
                    case ControlLayerStyle.TapeMeasures:
                        if (designSprites[currentIndex] is TapeMeasureSprite)
                            return designSprites[currentIndex];
                        break;
                }
            }
            return null; // none found
        }

        /// <summary>
        /// Builds the union of the clipboard items' extents. Openings count their reveal on all
        /// four sides, guides only count on the axis they lie on, and tape measures count both
        /// endpoints. An axis that no item touched keeps MaxValue above MinValue and collapses to 0
        /// at 0. Example: a lone horizontal guide at Y=10 gives (0, 10, 0, 0).
        /// </summary>
        public RectangleF GetClipboardBoundsRect()
        {
            PointF rectPt1 = new PointF(float.MaxValue, float.MaxValue);
            PointF rectPt2 = new PointF(float.MinValue, float.MinValue);

            foreach (BaseSprite sprite in clipboard)
            {
                if (sprite is OpeningSprite)
                {
                    OpeningSprite os = sprite as OpeningSprite;
                    // Openings whose Opening is not an OpeningElement add nothing to the bounds.
                    if (os.Opening is OpeningElement)
                    {
                        OpeningElement openingPE = os.Opening as OpeningElement;
                        // The bounds start empty, so the first item sets each extent, and any
                        // value, zero or negative included, can widen them.
                        if (openingPE.X - openingPE.TotalReveal < rectPt1.X)
                        {
                            rectPt1.X = openingPE.X;
                            // The comparison and the stored value both include the reveal.
                            rectPt1.X -= openingPE.TotalReveal;
                        }
                        if (openingPE.Y - openingPE.TotalReveal < rectPt1.Y)
                        {
                            rectPt1.Y = openingPE.Y;
                            rectPt1.Y -= openingPE.TotalReveal;
                        }
                        if (openingPE.X + openingPE.Width + openingPE.TotalReveal > rectPt2.X)
                        {
                            rectPt2.X = openingPE.X + openingPE.Width;
                            rectPt2.X += openingPE.TotalReveal;
                        }
                        if (openingPE.Y + openingPE.Height + openingPE.TotalReveal > rectPt2.Y)
                        {
                            rectPt2.Y = openingPE.Y + openingPE.Height;
                            rectPt2.Y += openingPE.TotalReveal;
                        }
                    }
                }
                else if (sprite is GuideSprite)
                {
                    Guide guide = (sprite as GuideSprite).Guide;
                    if (guide.Direction == GuideDirection.Horizontal)
                    {
                        if (guide.Location.Y < rectPt1.Y)
                            rectPt1.Y = guide.Location.Y;
                        if (guide.Location.Y > rectPt2.Y)
                            rectPt2.Y = guide.Location.Y;
                    }
                    else
                    {
                        if (guide.Location.X < rectPt1.X)
                            rectPt1.X = guide.Location.X;
                        if (guide.Location.X > rectPt2.X)
                            rectPt2.X = guide.Location.X;
                    }
                }
                else if (sprite is TapeMeasureSprite)
                {
                    TapeMeasure measure = (sprite as TapeMeasureSprite).TapeMeasure;
                    if (measure.Location1.X < rectPt1.X)
                        rectPt1.X = measure.Location1.X;
                    if (measure.Location1.Y < rectPt1.Y)
                        rectPt1.Y = measure.Location1.Y;
                    if (measure.Location1.X > rectPt2.X)
                        rectPt2.X = measure.Location1.X;
                    if (measure.Location1.Y > rectPt2.Y)
                        rectPt2.Y = measure.Location1.Y;
                    if (measure.Location2.X < rectPt1.X)
                        rectPt1.X = measure.Location2.X;
                    if (measure.Location2.Y < rectPt1.Y)
                        rectPt1.Y = measure.Location2.Y;
                    if (measure.Location2.X > rectPt2.X)
                        rectPt2.X = measure.Location2.X;
                    if (measure.Location2.Y > rectPt2.Y)
                        rectPt2.Y = measure.Location2.Y;
                }
            }

            // An empty clipboard trips both resets and returns an empty rectangle at the origin.
            if (rectPt1.X > rectPt2.X)
            {
                rectPt1.X = 0;
                rectPt2.X = 0;
            }
            if (rectPt1.Y > rectPt2.Y)
            {
                rectPt1.Y = 0;
                rectPt2.Y = 0;
            }
            return new RectangleF(rectPt1.X, rectPt1.Y, rectPt2.X - rectPt1.X, rectPt2.Y - rectPt1.Y);
        }

        /// <summary>
        /// Selects and deletes everything on each layer in turn: openings, then guides, then tape
        /// measures. A layer is deleted only when it has items. Borders are not touched.
        /// </summary>
        public void ClearDesign()
        {
            SelectAllObjects(ControlLayerStyle.Selection);
            if (selectionControl.Items.Count > 0)
                DeleteSelectedElements(false);
            SelectAllObjects(ControlLayerStyle.Guides);
            if (guideControl.Items.Count > 0)
                DeleteSelectedElements(false);
            SelectAllObjects(ControlLayerStyle.TapeMeasures);
            if (tapeMeasureControl.Items.Count > 0)
                DeleteSelectedElements(false);
        }
        /// <summary>
        /// The sprites are cleared even when there is no design. The design's elements are cleared
        /// only when a design exists.
        /// </summary>
        public void ClearSprites(bool invalidate)
        {
            designSprites.Clear();
            if (design == null)
                return;
            design.Elements.Clear();
            if (invalidate)
            {
                UpdateViewer();
                Invalidate();
            }
        }
        /// <summary>
        /// Without a design, this returns before clearing renderedLayers, so any rendered mats stay
        /// in place.
        /// </summary>
        public void ClearMats(bool invalidate)
        {
            if (design == null)
                return;
            if (design.MatLayers != null)
                design.MatLayers.Clear();
            renderedLayers.Clear();
            if (invalidate)
            {
                UpdateViewer();
                Invalidate();
            }
        }
        public void ClearFrames(bool invalidate)
        {
            if (design == null)
                return;
            if (design.FrameLayers != null)
                design.FrameLayers.Clear();
            if (invalidate)
            {
                UpdateViewer();
                Invalidate();
            }
        }

        #endregion

        /// <summary>
        /// Raised before each mat layer is rendered. A handler sets Value to true to stop the
        /// refresh.
        /// </summary>
        [Category("Editor")]
        public event BoolEventHandler CheckUpdateCancelled;

        /// <summary>
        /// Returns false when there are no subscribers. Otherwise it returns what the handlers left
        /// in Value and logs when a cancel was requested.
        /// </summary>
        private bool IsCancelled()
        {
            if (CheckUpdateCancelled == null)
                return false;
            BoolEventArgs args = new BoolEventArgs();
            CheckUpdateCancelled(this, args);
            if (args.Value)
                logger.Debug("project viewer: cancelled");
            return args.Value;
        }
        public void Update(float outsideWidth, float outsideHeight, string projectXML)
        {
        }

        /// <summary>
        /// The current selections are always cleared first. With no saved SelectionState, the
        /// selection stays empty and the focused style is left unchanged. Saved elements without a
        /// sprite are skipped, and UpdateSelection runs only when a saved selection exists and a
        /// layer has focus.
        /// </summary>
        public void RefreshSelectionFromDesign()
        {
            ClearSelections();
            if (design.SelectionState == null)
                return;
           
            FocusedControlStyle = (ControlLayerStyle)design.SelectionState.ControlLayerStyle;

            if (design.SelectionState.Selection != null && controlLayers.FocusedControl != null)
            {
                foreach (BaseElement element in design.SelectionState.Selection)
                {
                    BaseSprite sprite = designSprites.SpriteByIndex(element.Index);
                    if (sprite != null)
                        controlLayers.FocusedControl.SelectSprite(sprite, true);
                }
                UpdateSelection();
            }
        }

        /// <summary>
        /// Always forces the viewer update.
        /// </summary>
        public void RefreshMatLayers()
        {
            RefreshMatLayers(true);
        }

        /// <summary>
        /// renderedLayers is emptied first and then refilled with one RenderedMatLayer per project
        /// mat layer. Cancellation is checked before the first layer and after each one. An early
        /// return leaves a partly filled list and skips UpdateViewer, the repaint and the forced
        /// garbage collection.
        /// </summary>
        public void RefreshMatLayers(bool forceUpdate)
        {
            renderedLayers.Clear();

            // Abort if there's something new to check
            if (IsCancelled())
                return;

            foreach (ProjectLayer layer in design.MatLayers)
            {
                renderedLayers.Add(new RenderedMatLayer(layer));
                // Abort if there's something new to check
                if (IsCancelled())
                    return;
            }
            UpdateViewer(forceUpdate);

            Invalidate();
            GC.Collect();
        }
        /// <summary>
        /// Rebuilds every sprite from the design in a fixed order: borders, guides, tape measures,
        /// then openings. That order becomes the designSprites order that FindNextSprite walks. The
        /// foreach casts each element to MatElement, so any other element type throws
        /// InvalidCastException.
        /// </summary>
        public void RefreshDesign()
        {
            designSprites.Clear();

            AddBordersSprite(design.Borders);
            foreach (Guide guide in design.Guides)
            {
                AddGuideSprite(guide);
            }
            foreach (TapeMeasure measure in design.TapeMeasures)
            {
                AddTapeMeasureSprite(measure);
            }
            foreach (MatElement element in design.Elements)
            {
                AddOpeningSprite(element);
            }
        }
        #endregion
    }

    #endregion
}
