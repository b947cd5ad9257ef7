/*
 * Builds the viewer's right-click menus and keeps them in step with the current state. Build
 * methods replace the contextMenu field with a new strip, and every item added through AddMenuItem
 * clicks into MenuHandler. Popup handlers show, hide, enable or check items from the selection and
 * the snap settings before the menu appears. MenuHandler turns the clicked item's Tag back into a
 * MenuFunction and passes it on, with the pointer position, to OnContextMenuItemSelected. The file
 * also holds small event argument holders, an area comparer for sprites, and a selection
 * collection that clears the previous selection when focus moves.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Torriro.Common.Core;
using Torriro.Common.Project.Drawing;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Common.UI;

namespace Torriro.Common.Project.RenderEngine
{
    public delegate void MenuFunctionEventHandler(object sender, MenuFunctionEventArgs e);
    public delegate void UndoEventHandler(object sender, UndoEventArgs e);
    public delegate void ObjectHoverEventHandler(object sender, ObjectHoverEventArgs e);
    public delegate void DesignElementsEventHandler(object sender, DesignElementsEventArgs e);

    public partial class ProjectViewer : DesignEditor
    {
        /// <summary>
        /// One logger shared by all viewers, named after the declaring type found through
        /// reflection.
        /// </summary>
        private static readonly Logger logger = new Logger(MethodInfo.GetCurrentMethod().DeclaringType);

        public enum ControlLayerStyle
        {
            None,
            Selection,
            Borders,
            Guides,
            TapeMeasures,
            Fan
        }

        public enum ViewerEditMode
        {
            Full,
            Partial,
            None
        }

        public enum DesignChangeType
        {
            Size,
            OutsideID,
            Frame,
            Mat,
            FloatLayer
        }

        public enum ObjectSelectionType
        {
            None,
            Single,
            Multi
        }

        public enum ObjectType
        {
            Opening,
            Guide,
            TapeMeasure
        }

        public enum SelectionFlag
        {
            NoTemplates,
            AllTemplates,
            AllSameTemplate,
            AllQuad,
            AllSameQuad,
            AllMixed,
            AllSameMixed,
            AllLetterMat,
            AllTTF,
            AnyVGrooves,
        }

        public enum SelectionFlagType
        {
            All,
            Some
        }

        public enum ClipboardMode
        {
            Copy,
            Cut
        }

        /// <summary>
        /// Assigns a fresh strip to contextMenu, so any menu built before is no longer the one
        /// shown. The Opening handler is attached here because the activate and inactivate entries
        /// and the apply-to checks depend on state at open time.
        /// </summary>
        private void BuildBordersMenu()
        {
            contextMenu = new ContextMenuStrip();

            AddMenuItem(contextMenu, Localization.GetLocaleString(1746), MenuFunction.Edit, false);
            AddMenuItem(contextMenu, Localization.GetLocaleString(1168), MenuFunction.InactivateBorders, false);
            AddMenuItem(contextMenu, Localization.GetLocaleString(1337), MenuFunction.ActivateBorders, false);
            AddMenuItem(contextMenu, Localization.GetLocaleString(1427), MenuFunction.None, false);
            // Only these two entries pass subItem as true; BordersMenuPopup sets their check
            // marks.
            AddMenuItem(contextMenu, Localization.GetLocaleString(1428), MenuFunction.ApplyBordersTop, true);
            AddMenuItem(contextMenu, Localization.GetLocaleString(1429), MenuFunction.ApplyBordersBottom, true);

            contextMenu.Opening += BordersMenuPopup;
        }

        /// <summary>
        /// No Opening handler is attached, so these items stay visible and enabled exactly as
        /// built.
        /// </summary>
        private void BuildMeasureMenu()
        {
            contextMenu = new ContextMenuStrip();

            AddMenuItem(contextMenu, Localization.GetLocaleString(1747), MenuFunction.Edit, false);
            AddMenuItem(contextMenu, Localization.GetLocaleString(1161), MenuFunction.Delete, false);

            // The "-" text entry carries MenuFunction.None, so clicking it forwards None.
            AddMenuItem(contextMenu, "-", MenuFunction.None, false);
            AddMenuItem(contextMenu, Localization.GetLocaleString(5017), MenuFunction.Cut, false);
            AddMenuItem(contextMenu, Localization.GetLocaleString(5018), MenuFunction.Copy, false);
            AddMenuItem(contextMenu, Localization.GetLocaleString(5019), MenuFunction.Paste, false);
        }

        /// <summary>
        /// Passes MenuHandler as the click handler, so every item made through this overload
        /// reports back through MenuHandler.
        /// </summary>
        private ToolStripItem AddMenuItem(ContextMenuStrip menu, string text, MenuFunction function, bool subItem)
        {
            return AddMenuItem(menu, text, function, subItem, MenuHandler);
        }

        /// <summary>
        /// The `as` cast yields null for any other element type, so the result is true only for a
        /// cut art opening with at least two circuits. One circuit or a null list gives false.
        /// </summary>
        public static bool IsExplodableCutArt(MatElement opening)
        {
            CutArtOpening o = opening as CutArtOpening;
            return o != null && o.Circuits != null && o.Circuits.Count > 1;
        }

        /// <summary>
        /// True when a letter mat or TTF opening has more than one character. For example, "AB" is
        /// length 2 and gives true, while "A" gives false. Any other opening type gives false.
        /// </summary>
        public static bool IsExplodableFont(MatElement opening)
        {
            if (opening is Torriro.Common.Project.DesignEngine.PictureFraming.LetterMatOpening)
                return (opening as Torriro.Common.Project.DesignEngine.PictureFraming.LetterMatOpening).Text.Length > 1;
            if (opening is Torriro.Common.Project.DesignEngine.PictureFraming.TTFOpening)
                return (opening as Torriro.Common.Project.DesignEngine.PictureFraming.TTFOpening).Text.Length > 1;

            return false;
        }

        /// <summary>
        /// Reads Items[0] as an OpeningSprite, so the menu expects at least one selected item whose
        /// first entry is an opening. Lock and Unlock are shown as opposites from that first
        /// opening alone, even when several items are selected.
        /// </summary>
        private void ElementsMenuPopup(object sender, System.ComponentModel.CancelEventArgs e)
        {
            OpeningSprite sprite = selectionControl.Items[0] as OpeningSprite;
            
            SetMenuItemVisible(contextMenu, MenuFunction.LockSize, !sprite.Opening.LockSize);
            SetMenuItemVisible(contextMenu, MenuFunction.UnlockSize, sprite.Opening.LockSize);
            SetMenuItemVisible(contextMenu, MenuFunction.ExplodeCutArt, IsExplodableCutArt(sprite.Opening));
            SetMenuItemVisible(contextMenu, MenuFunction.ExplodeFont, IsExplodableFont(sprite.Opening));
            SetMenuItemVisible(contextMenu, MenuFunction.Group, selectionControl.Items.Count > 1);
            // Ungroup appears only when exactly one item is selected and it is a grouped opening.
            SetMenuItemVisible(contextMenu, MenuFunction.Ungroup, selectionControl.Items.Count == 1 && sprite.Opening is GroupedOpening);

            SetMenuItemEnabled(contextMenu, MenuFunction.ChangeTemplate, GetSelectionFlag(SelectionFlag.AllTemplates));
            // Group is visible for any multi-selection but is disabled while the selection
            // contains template 108.
            SetMenuItemEnabled(contextMenu, MenuFunction.Group, !selectionControl.ContainsTemplateID(WizTemplates.IDToGuid(108)));
            SetMenuItemEnabled(contextMenu, MenuFunction.NameSelection, selectionControl.Items.Count > 1);

            // Runs last, after every visibility change above.
            RemoveDuplicateSeparators(contextMenu);
        }

        private void GuideMenuPopup(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Exactly one of the pair shows: the action that flips the current guide snap state.
            SetMenuItemVisible(contextMenu, MenuFunction.ActivateGuides, !guideSnapsEnabled);
            SetMenuItemVisible(contextMenu, MenuFunction.InactivateGuides, guideSnapsEnabled);
        }

        private void BordersMenuPopup(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Works the same way as for guides. The check marks below follow applyBordersTo, so
            // when it is neither Top nor Bottom, neither entry is checked.
            SetMenuItemVisible(contextMenu, MenuFunction.ActivateBorders, !borderSnapsEnabled);
            SetMenuItemVisible(contextMenu, MenuFunction.InactivateBorders, borderSnapsEnabled);

            SetMenuItemChecked(contextMenu, MenuFunction.ApplyBordersTop, applyBordersTo == PositioningLayer.Top);
            SetMenuItemChecked(contextMenu, MenuFunction.ApplyBordersBottom, applyBordersTo == PositioningLayer.Bottom);
        }

        private void MenuHandler(object sender, EventArgs e)
        {
            // The cast expects the item's Tag to hold a MenuFunction. The cursor is read when the
            // item is clicked and converted from screen to client coordinates, so the location is
            // where the pointer is now, not where the menu opened.
            MenuFunction mf = (MenuFunction)((ToolStripItem)sender).Tag;
            Point cp = PointToClient(Cursor.Position);
            OnContextMenuItemSelected(mf, cp);
        }
    }

    public class SpriteSelectionControlCollection : RegionControlCollection
    {
        public SpriteSelectionControlCollection(DesignEditor parentPanel) : base(parentPanel)
        {
        }

        /// <summary>
        /// Hides the base property. The getter returns null when the focused control is not a
        /// SpriteSelectionControl.
        /// </summary>
        public new SpriteSelectionControl FocusedControl
        {
            get { return focusedControl as SpriteSelectionControl; }
            set
            {
                SpriteSelectionControl old = focusedControl as SpriteSelectionControl;
                focusedControl = value;
                // Only a real change clears the old selection box and raises the event; setting
                // the same control again does nothing.
                if (old != focusedControl)
                {
                    // used this to clear selection box when other panels get focus
                    if (old != null)
                        old.Clear();

                    OnFocusedControlChanged();
                }
            }
        }
    }

    public class MenuFunctionEventArgs : EventArgs
    {
        private MenuFunction function;
        private PointF location;

        public MenuFunction Function
        {
            get { return function; }
            set { function = value; }
        }

        public PointF Location
        {
            get { return location; }
            set { location = value; }
        }



        /// <summary>
        /// The Point from MenuHandler reaches here through the implicit Point to PointF conversion.
        /// </summary>
        public MenuFunctionEventArgs(MenuFunction function, PointF location)
        {
            this.function = function;
            this.location = location;
        }
    }

    /// <summary>
    /// Sorts by ascending area, with sprites whose element is not a MatElement placed after all mat
    /// elements. For example, a 2 by 3 element (area 6) against a 4 by 1 element (area 4) returns
    /// 1, so the smaller one comes first.
    /// </summary>
    public class SpriteSizeComparer : IComparer<BaseSprite>
    {
        public int Compare(BaseSprite s1, BaseSprite s2)
        {
            MatElement s1b =s1.Element as MatElement;
            MatElement s2b = s2.Element as MatElement;

            if( s1b==null && s2b==null )
                return 0;
            if ( s1b==null && s2b!=null )
                return 1;
            if( s1b!=null && s2b==null )
                return -1;

            float s1size = s1b.Width * s1b.Height;
            float s2size = s2b.Width * s2b.Height;

            if (s1size < s2size) { return -1; }
            else if (s1size > s2size) { return 1; }
            return 0;
        }
    }

    public class UndoEventArgs : EventArgs
    {
        private UndoItemGroup undoGroup;

        public UndoItemGroup UndoGroup
        {
            get { return undoGroup; }
            set { undoGroup = value; }
        }

        public UndoEventArgs(UndoItemGroup undoGroup)
        {
            this.undoGroup = undoGroup;
        }
    }

    public class ObjectHoverEventArgs : EventArgs
    {
        private string description;
        public string Description
        {
            get { return description; }
        }

        public ObjectHoverEventArgs(string description)
        {
            this.description = description;
        }
    }

    public class DesignElementsEventArgs : EventArgs
    {
        /// <summary>
        /// Holds the list passed in by reference, so later changes to that list show through
        /// Elements.
        /// </summary>
        private List<BaseElement> elements;
        public List<BaseElement> Elements
        {
            get { return elements; }
        }

        public DesignElementsEventArgs(List<BaseElement> elements)
        {
            this.elements = elements;
        }
    }
}
