using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using Torriro.CutEngine.Business;

using Torriro.Common;
using Torriro.Common.Business;
using Torriro.Common.Controls;
using Torriro.Common.Core;
using static Torriro.Common.Core.Types.Ticket;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Common.Project.RenderEngine;
using Torriro.Common.Products;
using static Torriro.Common.Controls.WizFramingSamples;

using Torriro.Designer.Business;
using SizeType = Torriro.Designer.Editor.SizeType;

namespace Torriro.Designer.UI
{
   /// <summary>
   /// Provides common methods used by the Editor form or supporting forms and user controls.
   /// </summary>
   public static class EditorUtil
   {
      private const int frameLayersMaximum = 6;
      private const int maxRecentSizes = 10;

      #region Element Tool Type ContextMenuStrip Builder Methods

      /// <summary>
      /// Adds inch, cm, or mm sized menu items to the size menu dropdown.
      /// </summary>
      private static void AddSizesMenuItem(ContextMenuStrip menu, EventHandler onClick, string size, int index)
      {
         // Expects a "WxH" string. With no "x" there is only one part and reading the second one
         // throws.
         string[] widthHeight = size.Split("x".ToCharArray());
         ToolStripMenuItem item = new ToolStripMenuItem(widthHeight[0] + " x " + widthHeight[1], null, onClick);
         ((ToolStripMenuItem)menu.Items[index]).DropDownItems.Add(item);
      }

      private static void AddSizesMenuItem(ContextMenuStrip menu, EventHandler onClick, SizeF size, int index)
      {
         ToolStripMenuItem item = new ToolStripMenuItem(size.Width.ToString() + " x " + size.Height.ToString(), null, onClick);
         ((ToolStripMenuItem)menu.Items[index]).DropDownItems.Add(item);
      }

      /// <summary>
      /// Build a context menu for the sizes menu   
      /// </summary>
      public static ContextMenuStrip BuildSizesMenu(EventHandler onClick, SizeType type)
      {
         ContextMenuStrip sizesMenu = new ContextMenuStrip();
         // The order of these two items matters: item 0 holds the recent sizes and item 1 holds
         // the stored stock sizes, and the loops below add to them by index.
         sizesMenu.Items.Add(Localization.GetLocaleString(1157));
         sizesMenu.Items.Add(Localization.GetLocaleString(1132));

         //Add recents
         List<SizeF> recentSizes = null;
         // Only Opening, Outside and Sheet are mapped. Any other SizeType leaves the list null and
         // the foreach below throws.
         switch (type)
         {
            case SizeType.Opening:
               recentSizes = DesignerGlobals.Defaults.RecentOpeningSizes;
               break;
            case SizeType.Outside:
               recentSizes = DesignerGlobals.Defaults.RecentOuterSizes;
               break;
            case SizeType.Sheet:
               recentSizes = DesignerGlobals.Defaults.RecentSheetSizes;
               break;
         }
         // Recent sizes are kept newest first, so the submenu lists them in that order.
         foreach (SizeF f in recentSizes)
         {
            AddSizesMenuItem(sizesMenu, onClick, f, 0);
         }

         StringCollection sizeList = null;
         // This uses the same three-way mapping as the recents, here to the stored settings list
         // for the type.
         switch (type)
         {
            case SizeType.Opening:
               sizeList = CommonGlobals.Store.Settings.Sizes.OpeningSizes;
               break;
            case SizeType.Outside:
               sizeList = CommonGlobals.Store.Settings.Sizes.OuterSizes;
               break;
            case SizeType.Sheet:
               sizeList = CommonGlobals.Store.Settings.Sizes.SheetSizes;
               break;
         }
         foreach (string s in sizeList)
         {
            AddSizesMenuItem(sizesMenu, onClick, s, 1);
         }

         return sizesMenu;
      }

      /// <summary>
      /// Build a context menu for the tool types menu.  This takes arrays of same sized items for icons, and either names or 
      /// ToolType; it can optionally take an array of data indicating index values into tooltype based specialized icons such as Bevel Type icons.
      /// </summary>
      /// <param name="icons">An array of icons equal in number to the names or tools listed.</param>
      /// <param name="names">An array of display names for the tools.</param>
      /// <param name="tools">An array of right-aligned ToolType types that link the icon and name together.</param>
      /// <param name="iconTags">An optional array of data specifying index values into a tooltype based specialized icons such as Bevel Type icons (may be null).</param>
      public static ContextMenuStrip BuildToolTypesMenu(Bitmap[] icons, string[] names, ToolType[] tools, int[] iconTags,
                                                         CancelEventHandler onOpening, EventHandler onItemClick)
      {
         ContextMenuStrip insertsMenu = new ContextMenuStrip();
         if(onOpening != null)
            insertsMenu.Opening += onOpening;

         // The icons array sets the count. The names, tools and iconTags arrays, when given, must
         // be at least as long as icons.
         for (int i = 0; i < icons.Length; i++)
         {
            insertsMenu.Items.Add(icons[i]);
            if (names != null) insertsMenu.Items[i].Text = names[i];
            // The tag goes on the Image, not the menu item, so it travels with the glyph when the
            // image is copied to a button. GetBevelTypesFromButtons reads it back from
            // BtnGlyph.Tag.
            if(iconTags != null) insertsMenu.Items[i].Image.Tag = iconTags[i];
            insertsMenu.Items[i].Click += onItemClick;
            // The ToolType stored here is what SelectToolType and UpdateTemplateBevelType cast
            // back out of the Tag.
            insertsMenu.Items[i].Tag = tools[i];
         }

         return insertsMenu;
      }

      /// <summary>
      /// Build a context menu for the cut-as types menu.  
      /// </summary>
      /// <param name="vGroove">Optional param to exclude 3pt and higher bevels; used with V-Groove frames.</param>
      public static ContextMenuStrip BuildCutAsTypesMenu(ToolType tool, bool vGroove, EventHandler onItemClick)
      {
         ContextMenuStrip cutAsTypeMenu = new ContextMenuStrip();

         // Images are added only when the image list is non-empty. It must then have at least as
         // many entries as there are types, which holds for Deboss (3 and 3) and Pen (one per
         // pen).
         List<string> cutAsTypes = GetCutAsTypes(tool, vGroove);
         List<Image> cutAsImages = GetCutAsImages(tool);
         for (int i = 0; i < cutAsTypes.Count; i++)
         {
            if (cutAsImages.Count > 0) cutAsTypeMenu.Items.Add(cutAsTypes[i], cutAsImages[i], onItemClick);
            else cutAsTypeMenu.Items.Add(cutAsTypes[i], null, onItemClick);
            // The Tag is the item's position in the full cut-as list, the same index that
            // SelectCutAs works out.
            cutAsTypeMenu.Items[i].Tag = i;
         }

         if (tool == ToolType.Pen)
         {
            // Trailing pens past the visible limit are dropped. Indices of the items that remain
            // are unchanged.
            while (cutAsTypeMenu.Items.Count > DesignerGlobals.Defaults.PenVisibleLimit)
               cutAsTypeMenu.Items.RemoveAt(DesignerGlobals.Defaults.PenVisibleLimit);
         }

         return cutAsTypeMenu;
      }

      /// <summary>
      /// Build a context menu for the grid sizes menu.     
      /// </summary>
      public static void BuildGridSizesMenu(ToolStripMenuItem container, EventHandler onItemClick, float[] gridSizes, float currentGridSize)
      {
         if (gridSizes != null)
         {
            container.DropDownItems.Clear();
            ToolStripMenuItem item;
            foreach (float g in gridSizes)
            {
               item = (ToolStripMenuItem)container.DropDownItems.Add(g.ToString(), null, onItemClick);
               // Exact float equality: the current size is checked only if it matches a list entry
               // exactly.
               if (currentGridSize == g)
                  item.Checked = true;
            }
         }
      }
      #endregion Element Tool Type ContextMenuStrip Builder Methods

      #region Bevel and CutAs Management

      /// <summary>
      /// Toggle the state of the Reverse Bevel checkbox buttons in the Opening Info user control.
      /// </summary>
      public static void ToggleRBCheckBoxes(Control parent, int totalLayers, string tag)
      {
         // If every layer is already checked, all are unchecked. Otherwise all are checked. A
         // checkbox named cbRB{n}{tag} must exist for every layer from 1 to totalLayers, or the
         // cast result is null and the access throws.
         bool enabled = true;
         for (int i = 1; i <= totalLayers; i++)
         {
            if (!((parent.Controls["cbRB" + i.ToString() + tag] as IWizCheckedControl).Checked))
            {
               enabled = false;
               break;
            }
         }

         for (int i = 1; i <= totalLayers; i++)
         {
            (parent.Controls["cbRB" + i.ToString() + tag] as IWizCheckedControl).Checked = !enabled;
         }
      }

      public static void ToggleReverseBevel(TemplateOpening opening, IWizCheckedControl rb)
      {
         // The checkbox Tag holds a 1-based layer number, so subtract one to index Bevels.
         int layer = rb.Tag.ToInt() - 1;
         opening.Bevels[layer] = CMCBevelTool.SetReversableBevel(opening.Bevels[layer], rb.Checked);
      }

      /// <summary>
      /// Toggle all reverse beveling based on value of the layer's reverse bevel checkbox button
      /// </summary>
      public static void ToggleReverseBevels(TemplateOpening opening, Control parent, string tag)
      {
         // All six layers are walked whatever the opening's layer count, so all six checkboxes
         // must exist on the parent.
         for (int i = 1; i <= frameLayersMaximum; i++)
         {
            IWizCheckedControl rb = parent.Controls["cbRB" + i.ToString() + tag] as IWizCheckedControl;
            ToggleReverseBevel(opening, rb);
         }
      }

      public static void UpdateTemplateBevelType(ToolStripMenuItem menuItem, WizButton button, TemplateOpening template)
      {
         // The glyph is updated even for tool types that leave the bevel unchanged below.
         button.BtnGlyph = menuItem.Image;
         ToolType t = (ToolType)menuItem.Tag;
         // The button Tag holds a 1-based layer number.
         int layer = button.Tag.ToInt();
         if (t == ToolType.Beveler)
         {
            // Beveler maps to FirstBeveler, Liner to ThirdBeveler and Scorer to SecondBeveler. Any
            // other tool leaves the layer's bevel as it was.
            template.Bevels[layer - 1] = CMCBevelTool.GetBevelFromTool(template.Bevels[layer - 1], BevelType.FirstBeveler);
         }
         else if (t == ToolType.Liner)
         {
            template.Bevels[layer - 1] = CMCBevelTool.GetBevelFromTool(template.Bevels[layer - 1], BevelType.ThirdBeveler);
         }
         else if (t == ToolType.Scorer)
         {
            template.Bevels[layer - 1] = CMCBevelTool.GetBevelFromTool(template.Bevels[layer - 1], BevelType.SecondBeveler);
         }
      }

      public static void UpdateVGrooveCutAs(ToolStripMenuItem menuItem, TemplateOpening template)
      {
         ToolType t = (ToolType)menuItem.Tag;
         if (t == ToolType.Beveler)
         {
            // Slot 4 of the first extended-parameter row holds the V-groove cut-as value. Tools
            // other than Beveler and Scorer leave it untouched.
            template.ExtendedParams[0][4] = (int)CutAsBevel.ZeroSteepBevel;
         }
         else if (t == ToolType.Scorer)
         {
            template.ExtendedParams[0][4] = (int)CutAsBevel.SteepBevel;
         }
      }

      /// <summary>
      /// Override to set VGroove cutAs for template bevel changes.
      /// </summary>
      /// <param name="bevel"></param>
      public static void UpdateVGrooveCutAs(BevelType bevel, TemplateOpening template)
      {
         // Only ZeroSteep and Steep change the stored cut-as. Other bevel types leave it as it
         // was.
         if (bevel == BevelType.ZeroSteep)
         {
            template.ExtendedParams[0][4] = (int)CutAsBevel.ZeroSteepBevel;
         }
         else if (bevel == BevelType.Steep)
         {
            template.ExtendedParams[0][4] = (int)CutAsBevel.SteepBevel;
         }
      }

      public static BevelType[] GetBevelTypesFromButtons(Control parent, string tag)
      {
         // A layer with no button, or with a glyph tag not matched below, keeps the enum's default
         // value.
         BevelType[] bevels = new BevelType[frameLayersMaximum];
         for (int i = 1; i <= frameLayersMaximum; i++)
         {
            WizButton ctl = parent.Controls["btnBevelType" + i.ToString() + tag] as WizButton;

            if (ctl != null)
            {
               IWizCheckedControl rb = parent.Controls["cbRB" + i.ToString() + tag] as IWizCheckedControl;
               // The glyph tag is the icon-tag value attached in BuildToolTypesMenu. Each value is
               // paired with a normal bevel and a reverse bevel, chosen by that layer's checkbox.
               switch (ctl.BtnGlyph.Tag.ToInt())
               {
                  case 45:
                     bevels[i - 1] = rb.Checked ? BevelType.ReverseBeveler : BevelType.FirstBeveler;
                     break;
                  case 52:
                     bevels[i - 1] = rb.Checked ? BevelType.ReverseLiner : BevelType.SecondBeveler;
                     break;
                  case 90:
                     bevels[i - 1] = rb.Checked ? BevelType.ReverseScorer : BevelType.ThirdBeveler;
                     break;
               }
            }
         }

         return bevels;
      }
      #endregion Bevel and CutAs Management

      /// <summary>
      /// Adds a size to the front of the recent sizes list of the given type and saves the designer settings.
      /// </summary>
      public static void AddSizeToRecent(float width, float height, SizeType type)
      {
         List<SizeF> recentSizes = null;
         switch (type)
         {
            case SizeType.Opening:
               recentSizes = DesignerGlobals.Defaults.RecentOpeningSizes;
               break;
            case SizeType.Outside:
               recentSizes = DesignerGlobals.Defaults.RecentOuterSizes;
               break;
            case SizeType.Sheet:
               recentSizes = DesignerGlobals.Defaults.RecentSheetSizes;
               break;
         }

         if (recentSizes != null)
         {
            // A size already in the list returns early, so the list keeps its order and settings
            // are not saved.
            if (IsDuplicateSize(recentSizes, width, height)) return;

            //Drop the oldest size when the list is full
            if (recentSizes.Count == maxRecentSizes)
               recentSizes.RemoveAt(maxRecentSizes - 1);

            recentSizes.Insert(0, new SizeF(width, height));
         }

         // This saves even when the type matched no list.
         DesignerGlobals.Defaults.SaveDesignerSettings();
      }

      private static bool IsDuplicateSize(List<SizeF> list, float width, float height)
      {
         foreach (SizeF size in list)
         {
            // Exact float comparison: 8 and 8.0001 count as different sizes.
            if (size.Width == width && size.Height == height)
               return true;
         }
         return false;
      }

      /// <summary>
      /// Set a button representation of a doc template based on the persisted set of template images.
      /// </summary>      
      public static void SetButtonTemplateImage(WizButton button, Guid templateID, string tag)
      {
         if (button == null) throw new ArgumentNullException("button");

         //Get the image
         Image templateImage;

         TemplateStyle? templateStyle = TemplateUtil.PrimaryStyleFromID(templateID);

         // A template with no cached small bitmap returns here and leaves the button's image and
         // text unchanged.
         if (templateStyle == TemplateStyle.Plugin)
         {
            PluginManager.GetPluginsHelper().TemplateByID(templateID);

            //If we don't have the existing image, then bail out.  Let the use regenerate a new icon by retaking the image.
            if (DesignerGlobals.TemplateBitmapsSmall.ContainsKey(templateID) == false) return;

         }
         else if (DesignerGlobals.TemplateBitmapsSmall.ContainsKey(templateID) == false)
            return;

         templateImage = DesignerGlobals.TemplateBitmapsSmall[templateID];

         //Assign to button
         Bitmap drawingBox = new Bitmap(button.Width, button.Height);
         // The bitmap is made the size of the button and, once drawn, becomes its background
         // image.
         using (Graphics g = Graphics.FromImage(drawingBox))
         {
            //Draw the data onto the image.
            g.SmoothingMode = SmoothingMode.HighQuality;

            if (templateImage != null)
               g.DrawImage(templateImage, new Rectangle(0, 0, drawingBox.Width - 1, drawingBox.Height - 1),
                              new Rectangle(0, 0, templateImage.Width, templateImage.Height), GraphicsUnit.Pixel);

            // The tag line is drawn one font height above the centred line, and the template code
            // sits on the centre. With a height of 55 and a font height of 13, the tag spans y
            // 8–21 and the code spans y 21–34.
            PictureFrameRender.DrawSkuText(g,
                                             new Rectangle(0, (drawingBox.Height - button.Font.Height)/2 - button.Font.Height, button.Width,
                                                           button.Font.Height), tag, button.Font, Color.Black);
            PictureFrameRender.DrawSkuText(g,
                                             new Rectangle(0, (drawingBox.Height - button.Font.Height)/2, button.Width,
                                                           button.Font.Height), 
                                             TemplateUtil.GetTemplateCode(templateID), button.Font, Color.Black);
         }

         button.BackgroundImage = drawingBox;
         // Text is cleared so only the drawn image shows.
         button.Text = string.Empty;
      }

      public static void SelectToolType(WizButton btnToolType, ToolType tool)
      {
         btnToolType.Tag = tool;
         ToolStripItem item = null;
         // The first popup item whose Tag equals the tool wins. With no match the glyph and text
         // are cleared, but the Tag still records the tool.
         for (int i = 0; i < btnToolType.PopupMenu.Items.Count; i++)
         {
            if ((ToolType)btnToolType.PopupMenu.Items[i].Tag == tool)
            {
               item = btnToolType.PopupMenu.Items[i];
               break;
            }
         }

         btnToolType.BtnGlyph = (item != null) ? item.Image : null;
         btnToolType.Text = (item != null) ? item.Text : string.Empty;
         btnToolType.Tag = tool;
      }

      /// <summary>
      /// Fill the combobox based on the tool type.
      /// </summary>
      public static void FillCutAsTypeList(ComboBox cbCutAsType, ToolType tool)
      {
         FillCutAsTypeList(cbCutAsType, tool, false, true);
      }

      /// <summary>
      /// Fill the combobox based on the tool type.
      /// </summary>      
      /// <param name="vGroove">When true, compose combobox values for a v-groove opening.</param>
      /// <param name="clearItems">When true, empty the combobox's items.</param>
      public static void FillCutAsTypeList(ComboBox cbCutAsType, ToolType tool, bool vGroove, bool clearItems)
      {
         // Passing false appends to existing items, so the indices of new entries are offset by
         // what was already there.
         if (clearItems == true) cbCutAsType.Items.Clear();

         foreach (string s in GetCutAsTypes(tool, vGroove))
            cbCutAsType.Items.Add(s);

         if (tool == ToolType.Pen)
         {
            while (cbCutAsType.Items.Count > DesignerGlobals.Defaults.PenVisibleLimit)
               cbCutAsType.Items.RemoveAt(DesignerGlobals.Defaults.PenVisibleLimit);
         }

         // The first entry is always selected when any exist. Callers that restore a saved value
         // call SelectCutAs afterwards.
         if (cbCutAsType.Items.Count > 0) cbCutAsType.SelectedIndex = 0;
      }

      public static List<string> GetCutAsTypes(ToolType tool, bool vGroove)
      {
         List<string> cutsList = new List<string>();

         // The list order here is the index that SelectCutAs maps to and that BuildCutAsTypesMenu
         // stores in each item's Tag. Reordering entries changes which cut is selected for saved
         // values.
         switch (tool)
         {
            case ToolType.Beveler:
            case ToolType.Scorer:
               //All the types the beveler and scorer can cut as.
               cutsList.Add(Localization.GetLocaleString(1081)); //First Beveler
               cutsList.Add(Localization.GetLocaleString(1113));//First Beveler w/Flat Bottom 

               // V-groove openings keep only the first two entries, so SelectCutAs indices of 2
               // and above fall outside the list and select nothing.
               if (!vGroove)
               {
                  cutsList.Add(Localization.GetLocaleString(1151));//Second Beveler
                  cutsList.Add(Localization.GetLocaleString(1484));//Second Beveler w/Flat Bottom
                  cutsList.Add(Localization.GetLocaleString(1713));//Third Beveler
               }
               break;
            case ToolType.Liner:
               //All the types the liner can cut as.
               cutsList.Add(Localization.GetLocaleString(1081)); //First Beveler

               // The liner list has different entries at each index from the beveler list, so the
               // same index names a different cut depending on the tool.
               if (!vGroove)
               {
                  cutsList.Add(Localization.GetLocaleString(1484));//Second Beveler w/Flat Bottom
                  cutsList.Add(Localization.GetLocaleString(1713));//Third Beveler (Slot), Reverse Third
               }
               break;
            case ToolType.Router:
               //The type the router can cut as
               cutsList.Add(Localization.GetLocaleString(18704));//Material
               break;
            case ToolType.Deboss:
               //Single Cut types close to what design supports.  
               //These are 10, 15, and 20 mil cut widths.
               cutsList.Add(Localization.GetLocaleString(22054));//Single Cut Width
               cutsList.Add(Localization.GetLocaleString(22055));//Single Cut Width - 15 Mil
               cutsList.Add(Localization.GetLocaleString(22056));//Single Cut Width - 20 Mil
               break;
            case ToolType.Pen:
               //Composed from the pens
               for (int i = 0; i < DesignerGlobals.Defaults.Pens.Count; i++)
               {
                  cutsList.Add((i+1) + " - " + DesignerGlobals.Defaults.Pens[i].Label);
               }
               break;
            case ToolType.Spur:
               //Single Cut type close to what design supports
               cutsList.Add(Localization.GetLocaleString(22057));//Spur cutter
               break;
            default:
               //Nothing needed
               break;
         }

         return cutsList;
      }

      public static List<Image> GetCutAsImages(ToolType tool)
      {
         // Tools not listed get an empty list, and their menus are built without images. Lists
         // that are filled must match GetCutAsTypes one for one.
         List<Image> imageList = new List<Image>();

         switch (tool)
         {
            case ToolType.Router:
               imageList.Add(Resources.toolVinylIcon);
               break;
            case ToolType.Deboss:
               imageList.Add(Resources.toolDebossIcon);
               imageList.Add(Resources.toolDebossMedIcon);
               imageList.Add(Resources.toolDebossThinIcon);
               break;
            case ToolType.Pen:
               for (int i = 0; i < DesignerGlobals.Defaults.Pens.Count; i++)
               {
                  // Each pen gets a 16x16 swatch of its stored ARGB color, in the same order as
                  // its label.
                  imageList.Add(ColorUtil.GetColorSwatch(Color.FromArgb(DesignerGlobals.Defaults.Pens[i].Color), 16, 16));
               }
               break;
            case ToolType.Spur:
               //Single Cut type close to what design supports
               imageList.Add(Resources.ConfigsSpur_small);
               break;
         }

         return imageList;
      }

      /// <summary>
      /// Helper method to select the item in the Cut As Type combobox depending on the CutAsBevel enum value passed in
      /// </summary>
      public static void SelectCutAs(ComboBox cbCutAsType, CutAsBevel cutAs, int penNumber)
      {
         // -1 means no match, and the current selection is left alone.
         int tabSelection = -1;
         switch (cutAs)
         {
            case CutAsBevel.FirstBevel:
            case CutAsBevel.ZeroSteepBevel:
            case CutAsBevel.ZeroFlatBevel:
            case CutAsBevel.ThinFractionBevel:
            case CutAsBevel.ZeroSteepAsFractionBevel:
            case CutAsBevel.ZeroFlatAsFractionBevel:
               tabSelection = 0;
               break;

            case CutAsBevel.SecondBevel:
            case CutAsBevel.SecondFlatBevel:
            case CutAsBevel.AllDefaultFlatBevel:
            case CutAsBevel.AllDefaultBevel:
               tabSelection = 1;
               break;

            case CutAsBevel.ThirdBevel:
            case CutAsBevel.ThirdFlatBevel:
            case CutAsBevel.AllDefaultFlatUsed:
            case CutAsBevel.AllDefaultUsed:
               tabSelection = 2;
               break;

            case CutAsBevel.ThirdSlot:
            case CutAsBevel.ThinFractionToLine:
            case CutAsBevel.ThinFractionAsLiner:
            case CutAsBevel.ThinFractionAsLinerFlat:
               tabSelection = 3;
               break;

            case CutAsBevel.FractionAsLine:
            case CutAsBevel.ZeroSteepAsThinFractionBevel:
               tabSelection = 4;
               break;

            // penNumber is 1-based. With 3 items, pen 2 selects index 1 and pen 5 falls back to
            // index 0. Pen 0 gives -1, so nothing is selected.
            case CutAsBevel.UsePenColor:
               if (cbCutAsType.Items.Count > 0)
               {
                  tabSelection = penNumber <= cbCutAsType.Items.Count ? penNumber - 1 : 0;
               }
               break;
         }

         // The bound check lets short lists, such as V-groove or liner lists, ignore indices they
         // do not have.
         if (tabSelection != -1 && cbCutAsType.Items.Count > tabSelection)
            cbCutAsType.SelectedIndex = tabSelection;
      }

      /// <summary>
      /// Helper method to select the item in the Cut As Type button for the opening depending on the CutAsBevel enum value passed in.
      /// </summary>
      public static void SelectCutAs(WizButton btnCutAsType, CutAsBevel cutAs, int penNumber)
      {
         int tabSelection = -1;
         switch (cutAs)
         {
            case CutAsBevel.FirstBevel:
            case CutAsBevel.ZeroSteepBevel:
            case CutAsBevel.ZeroFlatBevel:
            case CutAsBevel.ThinFractionBevel:
            case CutAsBevel.ZeroSteepAsFractionBevel:
            case CutAsBevel.ZeroFlatAsFractionBevel:
               tabSelection = 0;
               break;

            case CutAsBevel.SecondBevel:
            case CutAsBevel.SecondFlatBevel:
            case CutAsBevel.AllDefaultFlatBevel:
            case CutAsBevel.AllDefaultBevel:
               tabSelection = 1;
               break;

            case CutAsBevel.ThirdBevel:
            case CutAsBevel.ThirdFlatBevel:
            case CutAsBevel.AllDefaultFlatUsed:
            case CutAsBevel.AllDefaultUsed:
               tabSelection = 2;
               break;

            case CutAsBevel.ThirdSlot:
            case CutAsBevel.ThinFractionToLine:
            case CutAsBevel.ThinFractionAsLiner:
            case CutAsBevel.ThinFractionAsLinerFlat:
               tabSelection = 3;
               break;

            case CutAsBevel.FractionAsLine:
            case CutAsBevel.ZeroSteepAsThinFractionBevel:
               tabSelection = 4;
               break;

            case CutAsBevel.UsePenColor:
               if (btnCutAsType.PopupMenu.Items.Count > 0)
               {
                  tabSelection = penNumber <= btnCutAsType.PopupMenu.Items.Count ? penNumber - 1 : 0;
               }
               break;
         }

         // When there is no valid selection the glyph and text are cleared. The Tag still receives
         // the index, which can be -1.
         bool validTabSelection = tabSelection != -1 && btnCutAsType.PopupMenu != null && btnCutAsType.PopupMenu.Items.Count > tabSelection;

         btnCutAsType.BtnGlyph = validTabSelection ? btnCutAsType.PopupMenu.Items[tabSelection].Image : null;
         btnCutAsType.Text = validTabSelection ? btnCutAsType.PopupMenu.Items[tabSelection].Text : string.Empty;
         btnCutAsType.Tag = tabSelection;
      }

      public static void SetLockedSizeState(bool isLocked, PictureBox pictureBox, Label label)
      {
         pictureBox.Image = isLocked ? Resources.locked : Resources.unlocked;
         label.Text = (isLocked) ? Localization.GetLocaleString(17470) : Localization.GetLocaleString(17471);
         // The label is right-aligned 4 pixels left of the picture box, using its width at the
         // time of the call.
         label.Left = pictureBox.Left - label.Width - 4;
      }

      /// <summary>
      /// Helper method to set the uncuttable region for the project in the editor.
      /// </summary>
      public static void SetupUncutableRegion(ProjectViewer projectViewer)
      {
         CMCSpooler spooler = ControllerGlobals.Spooler;
         // Board values are in machine steps. Dividing by steps per inch gives inches, and the
         // multiplier converts to the current unit. For example, 8000 steps at 200 steps per inch
         // is 40 inches, times the unit multiplier.
         double stepsPerInch = spooler.BoardIni.StepsPerInch;
         float uomMultiplier = CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
         projectViewer.RailMin = (spooler.BoardIni.RailMin / stepsPerInch).ToFloat() * uomMultiplier;
         projectViewer.BoardSize = new SizeF((spooler.BoardIni.BoardWidth / stepsPerInch).ToFloat() * uomMultiplier,
                                              (spooler.BoardIni.BoardHeight / stepsPerInch).ToFloat() * uomMultiplier);
      }

      /// <summary>
      /// Helper method to decompose a frame layer into a framing sample.
      /// </summary>
      public static FramingSample FrameSampleFromLayer(FrameLayer frameLayer, float frameSampleScale)
      {
         float width = 10f;
         Image img;
         // A missing layer, or one with no texture and zero width, is shown as an untextured
         // sample 2 scale units wide.
         if (frameLayer == null || (frameLayer.Texture == null && frameLayer.FrameWidth == 0f))
         {
            width = 2 * (frameSampleScale);
            img = null;
         }
         else
         {
            // FrameWidth is divided by the unit multiplier to get inches before scaling. A 2-inch
            // frame at scale 10 gives width 20.
            width = (frameLayer.FrameWidth * (frameSampleScale) / CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches);
            if (frameLayer.Texture == null)
            {
               img = null;
            }
            else
            {
               img = frameLayer.Texture.TextureImage;
            }
         }

         return new FramingSample(SampleStyle.Frame, Color.Silver, img, width, string.Empty);
      }

      /// <summary>
      /// Helper method to decompose a mat layer or fillet layer into framing sample.
      /// </summary>
      public static FramingSample MatSampleFromLayer(ProjectLayer layer, float filletSampleScale)
      {
         Image img;
         if(layer == null)
         {
            img = null;
         }
         else
         {
            // An untextured mat with a fully transparent color is shown as a checkerboard so it
            // does not render as blank. An untextured frame or fillet is shown as silver.
            if(layer is MatLayer && layer.Texture == null)
            {
               if(((MatLayer)layer).LayerColor.A > 0)
                  img = ((MatLayer)layer).LayerColor.BitmapFromColor(10);
               else
                  img = ColorUtil.GetCheckerBoard(4, Color.White);
            }
            else if(layer is FrameLayer && layer.Texture == null)
               img = Color.Silver.BitmapFromColor(10);
            else
               img = layer.Texture.TextureImage;
         }


         FramingSample f;
         // Any layer other than a MatLayer or null is cast to FrameLayer here, so callers must
         // pass a MatLayer, a FrameLayer or null.
         if (layer is MatLayer || layer == null)
         {
            f = new FramingSample(SampleStyle.Mat, Color.Silver, img, 0f, string.Empty);
         }
         else
         {
            // The fillet width is converted to inches and scaled the same way as in
            // FrameSampleFromLayer.
            float width = (((FrameLayer)layer).FrameWidth * (filletSampleScale) / CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches);
            f = new FramingSample(SampleStyle.Fillet, Color.Silver, img, width, string.Empty);
         }
         return f;
      }

      /// <summary>
      /// The body is the same as MatSampleFromLayer, and the same layer-type rules apply.
      /// </summary>
      public static FramingSample MatSampleFromProduct(ProjectLayer layer, float filletSampleScale)
      {
         Image img;
         if (layer == null)
         {
            img = null;
         }
         else
         {
            if (layer is MatLayer && layer.Texture == null)
            {
               if (((MatLayer)layer).LayerColor.A > 0)
                  img = ((MatLayer)layer).LayerColor.BitmapFromColor(10);
               else
                  img = ColorUtil.GetCheckerBoard(4, Color.White);
            }
            else if (layer is FrameLayer && layer.Texture == null)
               img = Color.Silver.BitmapFromColor(10);
            else
               img = layer.Texture.TextureImage;
         }


         FramingSample f;
         if (layer is MatLayer || layer == null)
         {
            f = new FramingSample(SampleStyle.Mat, Color.Silver, img, 0f, string.Empty);
         }
         else
         {
            float width = (((FrameLayer)layer).FrameWidth * (filletSampleScale) / CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches);
            f = new FramingSample(SampleStyle.Fillet, Color.Silver, img, width, string.Empty);
         }
         return f;
      }

      /// <summary>
      /// Hack to make sure that we don't end up with empty layers.  There appears to be some instabiltiy in the textbox, not sure if beveltracker or this text box, so this forces
      /// the underlying layer to match what is in the UI.  The size checking is needed so we don't overwrite in runtime.
      /// </summary>
      public static void UpdateFramesFromUI(WizGroupBox pnlFrame, TProjectRec project, int numFrames)
      {
         //Only save if we have the proper number of controls created yet.
         if (project.Frames.Count == numFrames)
         {
            WizTextButtonBox txtFrame;
            for (int i = 0; i < project.Frames.Count; i++)
            {
               txtFrame = pnlFrame.Controls["txtFrame" + i.ToString()] as WizTextButtonBox;
               if (txtFrame != null)
               {
                  // SelectedIndex -1 means the text was typed, not picked from the product cache.
                  // The frame keeps the raw SKU text and drops its product link.
                  if (txtFrame.SelectedIndex == -1)
                  {
                     project.Frames[i].ProductID = Guid.Empty;                  
                     project.Frames[i].DefaultSKU = txtFrame.Text;            
                     project.Frames[i].Layer = i;
                  }
                  else
                  {
                     // A picked product fills the frame through the ticket helper instead.
                     TicketProductUIHelper.AddTicketFrame(project.Frames[i], project, txtFrame, i, null, null);
                  }                   
               }
            }                        
         }
      }
      
      /// <summary>
      /// Hack to make sure that we don't end up with empty layers.  There appears to be some instabiltiy in the textbox, not sure if beveltracker or this text box, so this forces
      /// the underlying layer to match what is in the UI.  The size checking is needed so we don't overwrite in runtime.
      /// </summary>
      public static void UpdateMatsFromUI(WizGroupBox pnlMat, TProjectRec project, int numMats, ref bool isLoading)
      {
         if(project.Mats.Count > 0)
         {
            WizTextButtonBox txtMat;
            // The first mat's SKU is captured before the loop so a change that turns mat 0 into a
            // fillet can be reverted to it.
            string oldSKU = project.Mats[0].DefaultSKU;

            if(project.Mats.Count == numMats)
            {
               for(int i = 0; i < project.Mats.Count; i++)
               {
                  txtMat = pnlMat.Controls["txtMat" + i.ToString()] as WizTextButtonBox;
                  if(txtMat != null)
                  {
                     if (txtMat.SelectedIndex == -1)
                     {
                        // When a mat that had a SKU is cleared, its category is reset to plain
                        // mat, so the fillet check below does not see a stale fillet category.
                        if (project.Mats[i].DefaultSKU != String.Empty && txtMat.Text == String.Empty)
                        {
                           project.Mats[i].MaterialCategoryID = MaterialCategory.Matboard.Mat.guid;
                        }
                        project.Mats[i].ProductID = Guid.Empty;
                        project.Mats[i].DefaultSKU = txtMat.Text;
                        project.Mats[i].Layer = i;
                     }
                     else
                     {
                        TicketProductUIHelper.AddTicketMat(project.Mats[i], project, txtMat, i, null);
                     }
                  }
               }
            }

            //Confirm that the Frist Mat is not a Fillet.
            if(project.Mats[0].DefaultSKU != oldSKU && project.Mats[0].MaterialCategoryID == MaterialCategory.Matboard.Fillet.guid)
            {
               MessageBox.Show(Localization.GetLocaleString(83));
               // isLoading is raised around the restore so the caller's change handlers can tell
               // this programmatic edit apart from a user edit. It is passed by ref so the caller
               // sees it.
               isLoading = true;
               WizTextButtonBox txtMat0 = pnlMat.Controls["txtMat0"] as WizTextButtonBox;
               txtMat0.SelectedIndex = ProductGlobals.Mats.GetCacheIdxBySKU(oldSKU);
               TicketProductUIHelper.AddTicketMat(project.Mats[0], project, txtMat0, 0, null);
               // An old SKU not found in the product cache is put back as typed text.
               if (txtMat0.SelectedIndex == -1)
                  txtMat0.Text = oldSKU; 
               isLoading = false;
            }
         }

      }


      #region Nav Structures and Methods

      /// <summary>
      /// The navigation strip state is static, so there is one thumbnail strip per process.
      /// InitNavThumbControls must run before any other Nav method.
      /// </summary>
      private static WizButton[] navThumbs = null;
      private static Control parent = null;
      private static List<TProjectRec> projects = null;
      private static Image[] thumbnails = null;
      /// <summary>
      /// navIndex is the highlighted slot within the visible strip. navStartIndex is the project
      /// index shown in slot 0, so the current project is navStartIndex + navIndex.
      /// </summary>
      private static int navIndex = -1;
      private static int navStartIndex = 0;
      private static int navThumbSize = 55;

      public static int NavMaxThumbs = 5;

      public static int NavStartIndex
      {
         get { return navStartIndex; }
      }

      public static void InitNavThumbControls(Panel panel, MouseEventHandler eventMouseClick, MouseEventHandler eventMouseMove,
                                               Panel panelHighlight, WizButton leftButton, WizButton rightButton)
      {
         parent = panel;
         nav_highlight = panelHighlight;
         btnLeft = leftButton;
         btnRight = rightButton;
         mouseClick = eventMouseClick;
         mouseMove = eventMouseMove;
         projects = null;
         // Cached thumbnails and existing buttons are disposed and handlers detached before
         // rebinding, so re-initialising does not leak images or fire old handlers.
         if (thumbnails != null)
         {
            for (int i = 0; i < thumbnails.Length; i++)
            {
               if (thumbnails[i] != null)
                  thumbnails[i].Dispose();
               thumbnails[i] = null;
            }
            thumbnails = null;
         }
         if (navThumbs != null)
         {
            foreach (WizButton button in navThumbs)
            {
               button.MouseClick -= mouseClick;
               button.MouseMove -= mouseMove;
               button.Dispose();
            }
            navThumbs = null;
         }
         navIndex = 0;
         navStartIndex = 0;
      }

      static MouseEventHandler mouseClick;
      static MouseEventHandler mouseMove;

      static WizButton btnLeft = null;
      static WizButton btnRight = null;

      static Panel nav_highlight = null;

      public static void UpdateNavProjectState(List<TProjectRec> projects, int projectIndex, int maxProjectsShown)
      {
         // Nothing happens until InitNavThumbControls has supplied the highlight panel.
         if (nav_highlight == null || projects == null) return;
         
         // The right edge is saved so the strip stays anchored on the right when its width
         // changes.
         int savedRight = parent.Right;

         EditorUtil.projects = projects;

         // Thumbnails past the new project count are disposed before Array.Resize drops them.
         if (thumbnails != null && thumbnails.Length > projects.Count)
         {
            //Dispose of removed image
            for (int i = projects.Count; i < thumbnails.Length; i++)
            {
               if (thumbnails[i] != null)
                  thumbnails[i].Dispose();
               thumbnails[i] = null;
            }
         }
         Array.Resize(ref thumbnails, projects.Count);

         PrepareNavThumbsControls(Math.Min(maxProjectsShown, projects.Count));

         // The start index is moved only when the current project lies outside the visible window.
         // With 5 slots, start 0 and project 7, the start becomes 3 and the highlight goes to slot
         // 4.
         navIndex = projectIndex - navStartIndex;

         if (navIndex < 0)
         {
            navStartIndex = projectIndex;
            navIndex = 0;
         }

         if (navIndex >= navThumbs.Length)
         {
            navStartIndex = (navIndex - navThumbs.Length) + 1;
            navIndex = navThumbs.Length - 1;
         }

         btnLeft.Left = 0;
         int locationX = btnLeft.Right + 4;
         // Slots are 55 pixels wide with a 5-pixel gap, a step of 60. Five slots put the right
         // button 300 pixels past the first slot's left edge.
         for (int i = 0; i < navThumbs.Length; i++)
         {
            navThumbs[i].Location = new Point(locationX, 2);
            locationX += navThumbSize + 5;
         }
         btnRight.Left = locationX;

         // The panel ends 1 pixel past the right button and is shifted so its right edge returns
         // to the saved value.
         parent.Width = btnRight.Right + 1;
         parent.Left = savedRight - parent.Width;

         // The highlight sits 2 pixels left of the slot it marks.
         nav_highlight.Left = navThumbs[navIndex].Left - 2;
         nav_highlight.Visible = true;
         btnLeft.Enabled = projectIndex > 0;
         btnRight.Enabled = projectIndex < projects.Count - 1;
         UpdateThumbnailsFromProjects();
      }

      private static void UpdateThumbnailsFromProjects()
      {
         if (projects == null) return;

         // Thumbnails are loaded lazily from each project's stored image and cached by project
         // index. navStartIndex plus the slot count must not exceed the project count.
         for (int i = 0; i < navThumbs.Length; i++)
         {
            if (thumbnails[navStartIndex + i] != null)
            {
               navThumbs[i].BtnGlyph = thumbnails[navStartIndex + i];
            }
            else
            {
               ImageRec rec = projects[navStartIndex + i].GetThumbnailImageRec();
               thumbnails[navStartIndex + i] = (rec != null) ? ((Image)rec.GetImageData()) : null;
               navThumbs[i].BtnGlyph = thumbnails[navStartIndex + i];
            }
         }
      }

      public static void UpdateCurrentThumbnail(Bitmap thumbnail, bool needSave)
      {
         if (projects == null || navIndex >= navThumbs.Length || navIndex < 0) return;

         // The badge is drawn onto the passed bitmap itself, not a copy.
         if (needSave)
            thumbnail = AddSaveBadge(thumbnail);

         //Save Image in case they move off
         thumbnails[navStartIndex + navIndex] = thumbnail;
         navThumbs[navIndex].BtnGlyph = thumbnail;
      }

      public static void RemoveNavThumbnail(int projectIndex)
      {
         // Thumbnails after the removed one shift down one place to stay aligned with project
         // indices.
         if (projectIndex < 0 || projectIndex >= thumbnails.Length) return;

         if (thumbnails[projectIndex] != null)
            thumbnails[projectIndex].Dispose();

         thumbnails[projectIndex] = null;

         Image[] newList = new Image[thumbnails.Length - 1];
         if (projectIndex > 0) Array.Copy(thumbnails, 0, newList, 0, projectIndex);
         if (projectIndex < thumbnails.Length - 1)
            Array.Copy(thumbnails, projectIndex + 1, newList, projectIndex, thumbnails.Length - projectIndex - 1);

         thumbnails = newList;

         // Stepping the window back one keeps the strip filled after a project is removed.
         if (navStartIndex > 0)
            navStartIndex--;
      }

      /// <summary>
      /// Draws an unsaved-changes badge onto the thumbnail.
      /// </summary>
      private static Bitmap AddSaveBadge(Bitmap thumbnail)
      {
         if (thumbnail == null) return null;
         using (Graphics g = Graphics.FromImage(thumbnail))
         {
            using (Font font = new Font("Arial", 64))
            {
               // The black star is drawn one pixel down and right of the orange one, so it shows
               // as a shadow.
               g.DrawString("*", font, Brushes.Black, new Point(-12, -13));
               g.DrawString("*", font, Brushes.OrangeRed, new Point(-13, -14));
            }
         }
         return thumbnail;
      }

      private static void PrepareNavThumbsControls(int projectCount)
      {
         // Growing keeps the existing buttons and creates only the missing ones. Shrinking
         // disposes the surplus from the end.
         if (navThumbs == null || navThumbs.Length < projectCount)
         {
            Array.Resize(ref navThumbs, projectCount);
            for (int i = 0; i < projectCount; i++)
            {
               if (navThumbs[i] == null)
               {
                  navThumbs[i] = new WizButton();
                  navThumbs[i].Parent = parent;
                  navThumbs[i].Type = WizButtonType.Large;

                  navThumbs[i].Size = new Size(navThumbSize, navThumbSize);
                  navThumbs[i].BackColor = Color.White;

                  navThumbs[i].Cursor = Cursors.Hand;
                  navThumbs[i].Visible = true;
                  // The Tag is the slot index, not a project index. Click handlers add
                  // navStartIndex, as NavMoveToClick does.
                  navThumbs[i].Tag = i;
                  navThumbs[i].MouseClick += mouseClick;
                  navThumbs[i].MouseMove += mouseMove;
                  navThumbs[i].BringToFront();
               }
            }
         }
         else if (navThumbs.Length > projectCount)
         {
            for (int i = navThumbs.Length - 1; i >= projectCount; i--)
            {
               if (navThumbs[i] != null)
               {
                  navThumbs[i].MouseClick -= mouseClick;
                  navThumbs[i].MouseMove -= mouseMove;
                  navThumbs[i].Dispose();
                  navThumbs[i] = null;
               }
            }
            Array.Resize(ref navThumbs, projectCount);
         }
      }

      public static void NavMoveLeft(ref int projectIndex)
      {
         // This returns without change at the first project or with fewer than two projects.
         if (projects == null || projects.Count < 2 || projectIndex <= 0) return;

         projectIndex--;
         //Display goes LEFT, which is LOWER index
         btnLeft.Enabled = projectIndex > 0;
         btnRight.Enabled = true;

         //For Graphical Highlight
         navIndex--;
         // The highlight moves until the left edge is reached, then the window scrolls one project
         // instead.
         if (navIndex < 0)
         {
            navIndex = 0;
            navStartIndex--;
         }
         nav_highlight.Left = navThumbs[navIndex].Left - 2;

         UpdateThumbnailsFromProjects();
      }

      public static void NavMoveRight(ref int projectIndex)
      {
         if (projects == null || projects.Count < 2 || projectIndex >= projects.Count - 1) return;

         projectIndex++;
         //Display goes RIGHT, which is HIGHER index
         btnRight.Enabled = projectIndex < projects.Count - 1;
         btnLeft.Enabled = true;

         //For Graphical Highlight
         navIndex++;
         // At the last slot the highlight stays put and the window scrolls one project right.
         if (navIndex >= navThumbs.Length)
         {
            navIndex--;
            navStartIndex++;
         }
         nav_highlight.Left = navThumbs[navIndex].Left - 2;

         UpdateThumbnailsFromProjects();
      }

      public static void NavMoveToClick(int index, ref int projectIndex)
      {
         if (projects == null || projects.Count < 2) return;

         // index is the clicked slot. The project is found by offsetting it with the window start.
         navIndex = index;
         projectIndex = navStartIndex + index;

         btnRight.Enabled = projectIndex < projects.Count - 1;
         btnLeft.Enabled = projectIndex > 0;

         //For Graphical Highlight
         nav_highlight.Left = navThumbs[navIndex].Left - 2;

         UpdateThumbnailsFromProjects();
      }
      #endregion Nav Structures and Methods
   }
}
