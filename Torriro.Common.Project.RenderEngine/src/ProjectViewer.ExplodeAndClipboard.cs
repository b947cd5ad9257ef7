/*
 * Breaks cut-art openings, letter mats and TrueType text into one opening per circuit or
 * character. It also deletes, cuts, copies and pastes openings, guides and tape measures in the
 * viewer. Each explode routine removes its source element from design.Elements and adds new
 * openings through the editor's add methods. It then hands the pieces to RotateSprites to turn
 * them about the source's center. Delete and paste record undo entries and close the undo group,
 * so one undo reverses the whole action. The clipboard list keeps the sprites themselves; element
 * copies are only made when pasting.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Torriro.Common.Core;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Common.Project.Drawing;
using Torriro.Common.Products;

namespace Torriro.Common.Project.RenderEngine {
    public partial class ProjectViewer : DesignEditor {
        /// <summary>
        /// Turns each circuit of a cut-art opening into its own cut-art opening and returns the new
        /// sprites. A non-cut-art opening or an opening with no circuits gives an empty list and
        /// leaves the design unchanged.
        /// </summary>
        private List<OpeningSprite> ExplodeCutArt(OpeningSprite origSprite) {
            List<OpeningSprite> sprites = new List<OpeningSprite>();

            CutArtOpening cutArt = origSprite.Opening as CutArtOpening;
            if (cutArt == null || cutArt.Circuits.Count == 0) {
                return sprites;
            }

            // The source's top-left corner; each piece is placed at this corner plus its own
            // circuit bounds.
            float left = cutArt.X;
            float top = cutArt.Y;

            // Create export folder if it doesn't exist
            string exportFolder = Torriro.Common.Business.RepositoryRec.TorriroPath(@"C:\Torriro\CutArt\Exploded\");
            if (!Directory.Exists(exportFolder)) {
                Directory.CreateDirectory(exportFolder);
            }

            // Build export file name
            string exportFile = exportFolder + Path.GetFileName(cutArt.FileName);
            string fileNameNoExt = Path.GetFileNameWithoutExtension(cutArt.FileName);
            // Position just after the bare file name inside the full export path, so the piece
            // number goes in before the extension. For "Rose.svg" with 12 circuits, piece 3
            // becomes "C:\Torriro\CutArt\Exploded\Rose_03.svg".
            int appendLoc = exportFile.IndexOf(fileNameNoExt) + fileNameNoExt.Length;

            // Temporarily set rotation value to 0
            float rotation = cutArt.Rotation;
            // Rotation is cleared and the element rebuilt so the circuit bounds below are measured
            // unrotated. The saved value is put back onto the pieces through RotateSprites at the
            // end.
            cutArt.Rotation = 0;
            cutArt.BuildElement();

            // One reusable collection is cleared and refilled on every pass, so each generated
            // path string holds exactly one circuit.
            Circuits circuits = new Circuits();
            // Bounds of all circuits together, taken once before any circuit is moved; every
            // circuit's mirror and shift is measured against it.
            RectangleF bounds = cutArt.Circuits.GetBoundsRec(true);
            for (int i = 0; i < cutArt.Circuits.Count; ++i) {
                cutArt.Circuits[i].Mirror(bounds.Width); // Vertical drawing flip fix
                RectangleF rec = cutArt.Circuits[i].GetBoundsRec();
                cutArt.Circuits[i].Translate(-rec.X - bounds.X, -rec.Y - bounds.Y);
                cutArt.Circuits[i].Mirror(rec.Width); // Horizontal drawing flip fix
                cutArt.Circuits[i].Reverse();
                circuits.Clear();
                circuits.Add(cutArt.Circuits[i]);

                // The piece is sized to its circuit's own bounds, measured after the first mirror.
                OpeningSprite sprite = AddCutArtOpening(PathStringUtil.Generate(circuits, 1.0f), left + rec.X, top + rec.Y, rec.Width, rec.Height);
                CutArtOpening newOpening = sprite.Opening as CutArtOpening;
                // A fresh ContentID keeps each piece from sharing the source art's identity.
                newOpening.ContentID = Guid.NewGuid();
                // Each piece is cut with the tool its own circuit carried, not the source
                // opening's CutAs.
                newOpening.CutAs = ToolUtil.CutAsFromTool(cutArt.Circuits[i].Tool);

                newOpening.FileName = exportFile.Insert(appendLoc, "_" + (i + 1).ToString(GetNumberFormat(cutArt.Circuits.Count)));
                sprites.Add(sprite);
            }

            // Delete original opening
            design.Elements.Remove(cutArt);

            // Passing the negated saved rotation makes RotateSprites set each piece's Rotation
            // back to the source value. The pieces are also swung about the source opening's
            // center.
            RotateSprites(sprites, -rotation, origSprite.Opening.Center);
            return sprites;
        }

        /// <summary>
        /// Chooses a zero-padded format wide enough for the largest piece number. 9 pieces use "D1"
        /// ("1".."9"); 10 pieces use "D2" ("01".."10"). Counts of 10000 or more all get "D5".
        /// </summary>
        private string GetNumberFormat(int count) {
            if (count < 10) {
                return "D1";
            } else if (count < 100) {
                return "D2";
            } else if (count < 1000) {
                return "D3";
            } else if (count < 10000) {
                return "D4";
            } else {
                return "D5";
            }
        }

        /// <summary>
        /// Explodes every selected letter mat and TrueType opening into single-letter openings. The
        /// result is selected and recorded as one undo group. Nothing happens unless the selection
        /// layer has focus.
        /// </summary>
        public void ExplodeSelectedFonts() {

            if (FocusedControlStyle != ControlLayerStyle.Selection) {
                return;
            }

            List<OpeningSprite> originalSprites = new List<OpeningSprite>();
            List<BaseElement> originalElements = new List<BaseElement>();

            foreach (OpeningSprite spr in selectionControl.Items) {
                if ((spr.Opening is LetterMatOpening) || (spr.Opening is TTFOpening)) {
                    originalSprites.Add(spr);
                    // Clones are kept so the undo entries hold the elements as they were before
                    // exploding.
                    originalElements.Add(spr.Element.Clone());
                }
            }

            // The selection is recorded first, then the originals as deleted, so undo restores
            // both.
            AddSelectionToUndo(originalElements, (int)ControlLayerStyle.Selection);
            AddElementsToUndo(originalElements, UndoType.ElementDelete);

            List<OpeningSprite> sprites = new List<OpeningSprite>();
            foreach (OpeningSprite item in originalSprites) {
                if (item.Opening is LetterMatOpening) {
                    sprites.AddRange(ExplodeLetterMat(item));
                } else {
                    sprites.AddRange(ExplodeTrueTypeFont(item));
                }
            }
            // After the refresh, the new sprites are looked up again in designSprites by matching
            // screen bounds, and the matching entries there are the ones selected.
            RefreshDesign();

            // The list is reused to collect clones of the new letter elements for the selection
            // state and the ElementNew undo entry.
            originalElements.Clear();
            selectionControl.Clear();
            foreach (OpeningSprite sprite in sprites) {
                int index = designSprites.FindIndex((s) => (s.ScreenBounds == sprite.ScreenBounds));
                if (index >= 0) {
                    originalElements.Add(designSprites[index].Element.Clone());
                    selectionControl.SelectSprite(designSprites[index], true);
                }
            }

            design.SelectionState.Selection.Clear();
            design.SelectionState.Selection.AddRange(originalElements);
            AddElementsToUndo(originalElements, UndoType.ElementNew);
            // Closing here joins the delete and new entries into one undo step.
            design.UndoStack.CloseGroup();
            Invalidate();
            OnDesignElementAdded(originalElements);
            OnSelectionChanged();
        }

        /// <summary>
        /// Splits a letter mat of two or more characters into one letter mat per character. Each
        /// piece copies the source's font, spacing, layers, cut and pen settings. Shorter text
        /// gives an empty list.
        /// </summary>
        private List<OpeningSprite> ExplodeLetterMat(OpeningSprite origSprite) {
            List<OpeningSprite> sprites = new List<OpeningSprite>();

            LetterMatOpening letterMat = origSprite.Opening as LetterMatOpening;
            if (letterMat == null || letterMat.Text.Length < 2) {
                return sprites;
            }

            // Calculate next letter offset
            float left = letterMat.X;
            float top = letterMat.Y;
            float width = 0.0f;
            // Vertical text starts from the bottom edge and walks upward, so top begins at Y +
            // Height.
            if (letterMat.Direction == FontDirection.Vertical) {
                top += letterMat.Height;
            }

            // The source sprite leaves designSprites before the pieces are added.
            designSprites.Remove(origSprite);
            for (int i = 0; i < letterMat.Text.Length; ++i) {
                if (letterMat.Text[i] == ' ') {
                    // A space takes the tracking value as its width; other letters use their glyph
                    // width scaled by LetterWidth.
                    width = letterMat.Tracking;
                } else {
                    width = letterMat.GetLetterWidth(letterMat.Text[i]) * letterMat.LetterWidth;
                }
                // Any non-horizontal direction steps top upward before placing the letter. With
                // Y=0, Height=10, LetterHeight=3, Kerning=0.5, the text "AB" puts A at top 7 and B
                // at top 3.5.
                if (letterMat.Direction != FontDirection.Horizontal) {
                    if (letterMat.Text[i] == ' ') {
                        top -= letterMat.Tracking; // Vertical space is still counted with tracking
                    } else {
                        top -= letterMat.LetterHeight;
                    }
                }

                OpeningSprite sprite = AddLetterMat(letterMat.Text[i].ToString(), letterMat.FontName, left, top, width, letterMat.LetterHeight, letterMat.Kerning, letterMat.Tracking, letterMat.MaintainRatio, false, letterMat.CutAs, letterMat.PenNumber, letterMat.PenColor);
                LetterMatOpening opening = sprite.Opening as LetterMatOpening;
                opening.TotalLayers = letterMat.TotalLayers;
                opening.DataXML = letterMat.DataXML; // Rough Edge/Drop Shadow
                opening.CutAs = letterMat.CutAs;
                // The package number is carried over so each letter keeps the source's DRM
                // package.
                opening.DRM.PackageNum = letterMat.DRM.PackageNum;
                sprites.Add(sprite);

                // Horizontally, a space advances left by tracking alone; a letter advances by its
                // width plus kerning.
                if (letterMat.Direction == FontDirection.Horizontal) {
                    if (letterMat.Text[i] == ' ') {
                        left += width;
                    } else {
                        left += width + letterMat.Kerning;
                    }
                } else {
                    if (letterMat.Text[i] != ' ') {
                        top -= letterMat.Kerning;
                    }
                }
            }

            design.Elements.Remove(letterMat);

            // The pieces were laid out unrotated, so they are swung about the source center by the
            // sprite's rotation.
            RotateSprites(sprites, origSprite.Rotation, origSprite.Opening.Center);
            return sprites;
        }

        /// <summary>
        /// Splits TrueType text of two or more characters into one TrueType opening per character
        /// along a single horizontal line. Shorter text gives an empty list. Text direction is not
        /// consulted here.
        /// </summary>
        private List<OpeningSprite> ExplodeTrueTypeFont(OpeningSprite origSprite) {
            List<OpeningSprite> sprites = new List<OpeningSprite>();

            TTFOpening ttf = origSprite.Opening as TTFOpening;
            if (ttf == null || ttf.Text.Length < 2) {
                return sprites;
            }

            // Calculate next letter offset
            float left = ttf.X;
            float top = ttf.Y;
            float width = 0.0f;
            designSprites.Remove(origSprite);
            for (int i = 0; i < ttf.Text.Length; ++i) {
                // Same width rule as letter mats: a space is Tracking wide; a letter is its glyph
                // width times LetterWidth.
                if (ttf.Text[i] == ' ') {
                    width = ttf.Tracking;
                } else {
                    width = ttf.GetLetterWidth(ttf.Text[i]) * ttf.LetterWidth;
                }

                OpeningSprite sprite = AddTTF(ttf.Text[i].ToString(), ttf.FontName, left, top, width, ttf.LetterHeight, ttf.Kerning, ttf.Tracking, true, ttf.TotalLayers, ttf.CutAs, ttf.PenNumber, ttf.PenColor, true);
                sprites.Add(sprite);

                if (ttf.Text[i] == ' ') {
                    left += width;
                } else {
                    left += width + ttf.Kerning;
                }
            }

            design.Elements.Remove(ttf);

            RotateSprites(sprites, origSprite.Rotation, origSprite.Opening.Center);
            return sprites;
        }

        /// <summary>
        /// Moves each sprite's center around the given point and sets each opening's Rotation to
        /// the negated argument. The argument is added to an Atan2 angle, so Math.Cos and Math.Sin
        /// treat it as radians. Example: center (0,0), sprite center (10,0), rotation π/2 gives
        /// distance 10, angle 0 and a new center (0,10). X and Y are that center minus half the
        /// sprite's size. A zero rotation changes nothing.
        /// </summary>
        private void RotateSprites(List<OpeningSprite> sprites, float rotation, PointF center) {
            if (rotation != 0) {
                foreach (OpeningSprite spr in sprites) {
                    spr.Opening.Rotation = -rotation;
                    double distance = MathUtil.Distance(spr.Opening.Center, center);
                    double angle = Math.Atan2(spr.Opening.CenterY - center.Y, spr.Opening.CenterX - center.X);

                    spr.Opening.X = Convert.ToSingle(distance * Math.Cos(angle + rotation) + center.X - spr.Opening.Width / 2f);
                    spr.Opening.Y = Convert.ToSingle(distance * Math.Sin(angle + rotation) + center.Y - spr.Opening.Height / 2f);
                    spr.UpdatePosition(true);
                }
            }
        }

        /// <summary>
        /// Deletes without asking, then refreshes the selection.
        /// </summary>
        public void DeleteSelectedElements() {
            DeleteSelectedElements(false);
            UpdateSelection();
        }

        public void DeleteSelectedElements(bool confirm) {
            // Nothing is deleted when no layer has focus, when the border or fan layer has focus,
            // or when the focused layer has no items.
            if (controlLayers.FocusedControl == null || controlLayers.FocusedControl == borderControl || controlLayers.FocusedControl == fanControl || controlLayers.FocusedControl.Items.Count == 0) {
                return;
            }

            if (confirm && MessageBox.Show(Localization.GetLocaleString(14), Localization.GetLocaleString(1433), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) {
                return;
            }

            // Each element's position in design.Elements is found by matching Index. The elements
            // are then sorted by that position, so undo can re-insert them in their original
            // order. An element not found gets -1 and sorts first.
            BaseElement[] l = SaveSelectionState().ToArray();
            int[] indexes = new int[l.Length];
            for (int i = 0; i < l.Length; i++) {
                indexes[i] = design.Elements.FindIndex((MatElement e) => e.Index == l[i].Index);
            }
            Array.Sort(indexes, l);

            List<BaseElement> elements = new List<BaseElement>(l);
            List<int> indexValues = new List<int>(indexes);
            // V-groove attachments are captured before removal so undo can reattach them.
            SortedDictionary<int, Guid> vGrooveAttachments = GetVGrooveAttachments(elements);

            AddSelectionToUndo(elements, (int)FocusedControlStyle);
            AddElementsToUndo(elements, indexValues, vGrooveAttachments, UndoType.ElementDelete);
            // The undo group is closed before anything is removed, so the recorded state is the
            // one before deletion.
            design.UndoStack.CloseGroup();

            switch (FocusedControlStyle) {
                case ControlLayerStyle.Selection:
                    foreach (OpeningSprite spr in selectionControl.Items) {
                        RemoveOpeningSprite(spr);
                    }
                    selectionControl.Clear();
                    DynamicOutsidesCheck();
                    // Once no fillet openings remain, leftover fillet layers are converted to
                    // plain mats.
                    if (FilletLayersExist() && !FilletOpeningsExist()) {
                        ConvertFilletLayersToMats();
                    }
                    break;

                case ControlLayerStyle.Guides:
                    foreach (GuideSprite spr in guideControl.Items) {
                        RemoveGuideSprite(spr);
                    }
                    guideControl.Clear();
                    break;

                case ControlLayerStyle.TapeMeasures:
                    foreach (TapeMeasureSprite spr in tapeMeasureControl.Items) {
                        RemoveTapeMeasureSprite(spr);
                    }
                    tapeMeasureControl.Clear();
                    break;
            }

            // Focus is cleared since the focused layer is now empty.
            controlLayers.FocusedControl = null;
            DrawBackground();
            Invalidate();
            OnDesignElementRemoved(elements);
            OnSelectionChanged();
        }

        private void RemoveTapeMeasureSprite(TapeMeasureSprite measure) {
            design.TapeMeasures.Remove(measure.TapeMeasure);
            designSprites.Remove(measure);
        }

        private void RemoveGuideSprite(GuideSprite guideSprite) {
            design.Guides.Remove(guideSprite.Guide);
            designSprites.Remove(guideSprite);
        }

        /// <summary>
        /// Removes an opening from the design and from designSprites and disposes the passed
        /// sprite's surface. The entry in designSprites is found by element Index, so a sprite copy
        /// such as a selection item removes the matching drawn sprite.
        /// </summary>
        public void RemoveOpeningSprite(OpeningSprite sprite) {
            OpeningElement element = sprite.Opening as OpeningElement;

            // Since this is a copy of the opening, remove the reference to the original opening
            if (element.Region != null && element.Region.Parent != null) {
                element.Region.Parent.Regions.Remove(element.Region);
            }

            design.Elements.Remove(sprite.Opening);
            // Mat layers are rebuilt after the opening leaves design.Elements.
            design.DoUpdateMatLayers();
            OpeningSprite spr = designSprites.Find(s => s.Element.Index == sprite.Element.Index) as OpeningSprite;
            designSprites.Remove(spr);
            if (sprite.Surface != null)
                sprite.Surface.Dispose();
        }

        /// <summary>
        /// Finds the sprite drawn for the element and removes it according to its type. Null
        /// throws. An element with no sprite, or of another sprite type, is ignored without
        /// repainting.
        /// </summary>
        private void RemoveElement(BaseElement element) {
            if (element == null) {
                throw new ArgumentNullException("element");
            }

            BaseSprite sprite = designSprites.SpriteByIndex(element.Index);

            OpeningSprite spr = sprite as OpeningSprite;
            if (spr != null) { // An opening sprite was removed
                RemoveOpeningSprite(spr);
                Invalidate();
                return;
            }

            GuideSprite gspr = sprite as GuideSprite;
            if (gspr != null) { // A guide sprite was removed
                RemoveGuideSprite(gspr);
                Invalidate();
                return;
            }

            TapeMeasureSprite tspr = sprite as TapeMeasureSprite;
            if (tspr != null) { // A tapemeasure sprite was removed
                RemoveTapeMeasureSprite(tspr);
                Invalidate();
                return;
            }
        }

        /// <summary>
        /// Rebuilds the model entry and sprite for an element at the given position. Openings are
        /// inserted into the design and rebuilt; guides and tape measures are appended to their
        /// lists. Any other element type is ignored.
        /// </summary>
        private void AddElement(BaseElement element, int index) {
            BaseSprite sprite = null;

            if (element is OpeningElement) {
                OpeningElement opening = element as OpeningElement;
                design.AddOpening(opening, index);
                opening.BuildElement();
                sprite = new OpeningSprite(opening, design, designStage, WorldToScreen, WorldToScreen, ScreenToWorld, design.MatLayers, renderedLayers, pens, BackColor, renderMode, designScale, zoomFactor, Width, Height, vinylColor, UseScrollPosition);
            } else if (element is Guide) {
                Guide guide = element as Guide;
                // A guide outside the outside edge is pulled 1 unit inside it. Only the first
                // failing test in the chain is applied: a guide at (-5, 500) on a 300-high outside
                // becomes (1, 500).
                if (guide.Location.X < 0) {
                    guide.Location = new PointF(1.0f, guide.Location.Y);
                }
                else if (guide.Location.X > design.OutsideWidth) {
                    guide.Location = new PointF(design.OutsideWidth - 1.0f, guide.Location.Y);
                }
                else if (guide.Location.Y < 0) {
                    guide.Location = new PointF(guide.Location.X, 1.0f);
                }
                else if (guide.Location.Y > design.OutsideHeight) {
                    guide.Location = new PointF(guide.Location.X, design.OutsideHeight - 1.0f);
                }
                design.Guides.Add(guide);
                sprite = new GuideSprite(this, guide);
            } else if (element is TapeMeasure) {
                TapeMeasure measure = element as TapeMeasure;
                design.TapeMeasures.Add(measure);
                sprite = new TapeMeasureSprite(this, measure);
            }

            if (sprite == null) {
                return;
            }
            sprite.UpdatePosition();
            // An index outside 0..Count appends the sprite instead of inserting it.
            if (index >= 0 && index <= designSprites.Count) {
                designSprites.Insert(index, sprite);
            } else {
                designSprites.Add(sprite);
            }
            Invalidate();
        }

        /// <summary>
        /// Copying must come first, because deleting clears the selection the copy reads from.
        /// </summary>
        public void CutSelectedObjects() {
            CopySelectedObjects();
            DeleteSelectedElements();
        }

        /// <summary>
        /// The clipboard holds references to the selected sprites from all three layers, not
        /// copies. Element copies are made only at paste time.
        /// </summary>
        public void CopySelectedObjects() {
            clipboard.Clear();

            foreach(OpeningSprite spr in selectionControl.Items) {
                clipboard.Add(spr);
            }
            foreach (GuideSprite spr in guideControl.Items) {
                clipboard.Add(spr);
            }
            foreach (TapeMeasureSprite spr in tapeMeasureControl.Items) {
                clipboard.Add(spr);
            }
        }

        /// <summary>
        /// Pastes copies of the clipboard items with the clipboard's bounding box's top-left at the
        /// given location. Each item keeps its offset: with bounds X=4, an item at X=6 pasted at
        /// X=10 lands at 12.
        /// </summary>
        public void PasteCopiedObjects(PointF location) {
            if (clipboard.Count == 0) {
                return;
            }
            // The current selection is recorded before it is replaced, inside the same undo group
            // closed below.
            AddSelectionToUndo(SaveSelectionState(), (int)FocusedControlStyle);

            // With no focused layer, focus goes to the layer matching the first clipboard item's
            // type.
            if (controlLayers.FocusedControl == null) {
                if (clipboard[0] is OpeningSprite) {
                    controlLayers.FocusedControl = selectionControl;
                } else if (clipboard[0] is GuideSprite) {
                    controlLayers.FocusedControl = guideControl;
                } else if (clipboard[0] is TapeMeasureSprite) {
                    controlLayers.FocusedControl = tapeMeasureControl;
                }
            }
            // Only the focused layer's selection is cleared; pasted items are then selected in
            // their own layers.
            controlLayers.FocusedControl.Items.Clear();

            Dictionary<Guid, Guid> vGrooveAttachmentLookup = new Dictionary<Guid, Guid>();
            RectangleF bounds = GetClipboardBoundsRect();
            foreach (BaseSprite spr in clipboard) {
                if (spr is OpeningSprite) {
                    OpeningElement opening = spr.Element.Copy() as OpeningElement;
                    // The lookup maps each source opening's Index to its copy's Index. Once every
                    // opening exists, CopyVGrooveAttachments uses it to rebuild attachments
                    // between the copies.
                    vGrooveAttachmentLookup.Add(spr.Element.Index, opening.Index); // Track old GUID to new GUID for VGroovePosition in Mats
                    OpeningSprite sprite = AddOpening(opening, location.X + opening.X - bounds.X, location.Y + opening.Y - bounds.Y, opening.Rotation);

                    TemplateOpening template = sprite.Element as TemplateOpening;
                    if (template != null && template.Style == TemplateStyle.VGroove) {
                        template.ExtendedParams[0][0] = -1; // Add new LetterZ id
                    }
                    selectionControl.SelectSprite(sprite, true);
                    // Outside size and design bounds are re-checked after each pasted opening.
                    DynamicOutsidesCheck();
                    EnforceDesignBounds();
                }
                else if (spr is GuideSprite) {
                    Guide currentGuide = spr.Element.Copy() as Guide;
                    GuideSprite sprite = AddGuide(currentGuide.Direction, new PointF(location.X + currentGuide.Location.X - bounds.X, location.Y + currentGuide.Location.Y - bounds.Y));
                    guideControl.SelectSprite(sprite, true);
                }
                else if (spr is TapeMeasureSprite) {
                    TapeMeasure measure = spr.Element.Copy() as TapeMeasure;
                    PointF newLocation1 = new PointF(location.X + measure.Location1.X - bounds.X, location.Y + measure.Location1.Y - bounds.Y);
                    PointF newLocation2 = new PointF(location.X + measure.Location2.X - bounds.X, location.Y + measure.Location2.Y - bounds.Y);
                    TapeMeasureSprite sprite = AddTapeMeasure(newLocation1, newLocation2);
                    tapeMeasureControl.SelectSprite(sprite, true);
                }
            }
            CopyVGrooveAttachments(vGrooveAttachmentLookup);
            design.UndoStack.CloseGroup();
            Invalidate();

            OnSelectionChanged();
        }

        /// <summary>
        /// Centers the pasted group on the outside: with OutsideWidth 20 and clipboard width 8, the
        /// left edge goes to 6.
        /// </summary>
        public void PasteCopiedObjects() {
            RectangleF bounds = GetClipboardBoundsRect();
            PointF location = new PointF((OutsideWidth - bounds.Width) / 2, (OutsideHeight - bounds.Height) / 2);
            PasteCopiedObjects(location);
        }

    }
}
