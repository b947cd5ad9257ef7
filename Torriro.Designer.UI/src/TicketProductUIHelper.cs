/*
 * Binds a set of SKU text-button boxes to a product list so that typing, picking, leaving and
 * dragging between boxes keep each box's SelectedIndex (an index into the list's cache) in step
 * with its text. Selection changes refresh the box tooltip, lock or release the matching mat
 * reveal, and raise TicketChanged with the box's Tag as layer index. A drag-drop swaps the
 * selections of two boxes and raises one TicketChanged for both layers. The isLoading flag mutes
 * selection handling during programmatic changes, and isClosing mutes leave-time validation.
 * Static helpers copy a selected cache item into a ticket material record with computed usage, and
 * open a read-only product browser.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Torriro.Common;
using Torriro.Common.BusinessUI;
using Torriro.Common.Business;
using Torriro.Common.Controls;
using Torriro.Common.Core;
using Torriro.Common.Products;
using Torriro.Common.UI;
using Torriro.Designer.Business;
using Torriro.RM.UI;
using Core = Torriro.Common.Core;

namespace Torriro.Designer.UI
{
  public class TicketProductUIHelper
  {
    /// <summary>
    /// Compared by reference with the Matboard product type; only then does a selection touch the
    /// reveals.
    /// </summary>
    private MasterType productType;
    /// <summary>
    /// Source of the cache that each box's SelectedIndex points into, and of the SKU lookups used
    /// on leave and key-down.
    /// </summary>
    private TProductList productList;

    /// <summary>
    /// Each box's Tag is parsed as its layer index when TicketChanged is raised.
    /// </summary>
    private WizTextButtonBox[] textBoxes;
    /// <summary>
    /// May be null; reveal handling is then skipped.
    /// </summary>
    private WizUpDown2[] reveals;

    /// <summary>
    /// May be null; both hint methods return at once when it is.
    /// </summary>
    private ToolTip toolTip;

    /// <summary>
    /// Cast to TProjectRec on selection to read the outside width and height used in frame hints.
    /// </summary>
    private AssetRec project;

    private bool isClosing = false;
    private bool isLoading = false;
    /// <summary>
    /// True between mouse-down and mouse-up or drag start; MouseMove starts a drag only while it is
    /// set.
    /// </summary>
    private bool isSKUDown = false;

    /// <summary>
    /// Only productType, productList and textBoxes are null-checked; reveals and toolTip may be
    /// null. Every box gets the same handlers, so one helper serves all layers.
    /// </summary>
    public TicketProductUIHelper(MasterType productType, TProductList productList, WizTextButtonBox[] textBoxes, WizUpDown2[] reveals, ToolTip toolTip, bool supportsDragDrop)
    {
      if (productType == null)
        throw new System.ArgumentNullException("productType");

      if (productList == null)
        throw new System.ArgumentNullException("productList");

      if (textBoxes == null)
        throw new System.ArgumentNullException("textBoxes");

      this.productType = productType;
      this.productList = productList;
      this.textBoxes = textBoxes;
      this.reveals = reveals;
      this.toolTip = toolTip;

      for (int i = 0; i < this.textBoxes.Length; i++)
      {
        textBoxes[i].SelectedIndexChanged += new EventHandler(this.SKU_SelectedIndexChanged);
        textBoxes[i].KeyDown += new KeyEventHandler(this.SKU_KeyDown);
        textBoxes[i].TextChanged += new EventHandler(this.SKU_TextUpdate);
        textBoxes[i].Leave += new EventHandler(this.SKU_Leave);

        // Mouse and drag handlers are attached only when asked for, so boxes without them never
        // start or accept a swap.
        if (supportsDragDrop)
        {
          textBoxes[i].MouseDown += new MouseEventHandler(this.SKU_MouseDown);
          textBoxes[i].MouseUp += new MouseEventHandler(this.SKU_MouseUp);
          textBoxes[i].MouseMove += new MouseEventHandler(this.SKU_MouseMove);
          textBoxes[i].DragOver += new DragEventHandler(this.SKU_DragOver);
          textBoxes[i].DragDrop += new DragEventHandler(this.SKU_DragDrop);
        }
      }
    }

    #region Properties

    public AssetRec Project
    {
      get { return this.project; }
      set { this.project = value; }
    }
    
    /// <summary>
    /// While true, SKU_Leave returns at once, so focus changes during close do not rewrite or clear
    /// box text.
    /// </summary>
    public bool IsClosing
    {
      get { return isClosing; }
      set { isClosing = value; }
    }
    
    /// <summary>
    /// While true, SKU_SelectedIndexChanged returns early, so index changes made in code update
    /// neither hints, reveals nor TicketChanged.
    /// </summary>
    public bool IsLoading
    {
      get { return isLoading; }
      set { isLoading = value; }
    }
    
    #endregion

    #region Event TicketChanged

    /// <summary>
    /// The first index is the changed layer; the second is -1 for a single-box change or the other
    /// layer in a drag swap.
    /// </summary>
    public event TicketChangeEventHandler TicketChanged;

    private void OnTicketChanged(int layerIndex1, int layerIndex2)
    {
      if (TicketChanged != null)
      {
        TicketChanged(this, new TicketChangeEventArgs(layerIndex1, layerIndex2));
      }
    }

    #endregion

    #region Event OutsideSizeChanged

    /// <summary>
    /// Raised only when a Matboard fillet is selected, carrying that item's width and height.
    /// </summary>
    public event SizeEventHandler OutsideSizeChanged;

    private void OnOutsideSizeChanged(SizeF newSize)
    {
      if (OutsideSizeChanged != null)
      {
        OutsideSizeChanged(this, new SizeEventArgs(newSize));
      }
    }

    #endregion

    #region UI code

    /// <summary>
    /// Emptying the text drops the selection, so a stale cache index never sits under a blank box.
    /// </summary>
    private void SKU_TextUpdate(object sender, EventArgs e)
    {
      WizTextButtonBox tb = sender as WizTextButtonBox;
      if (tb == null)
        return;

      if (String.IsNullOrEmpty(tb.Text))
      {
        tb.SelectedIndex = -1;
      }
    }

    /// <summary>
    /// Reconciles typed text with the selection when focus leaves. If the text no longer equals the
    /// autocomplete entry at the current index, the index is looked up again by SKU, and a miss
    /// clears the text unless the box allows free text. Example: index 3 holds "AB12" but the user
    /// typed "AB13"; the lookup gives -1, so the text is cleared.
    /// </summary>
    private void SKU_Leave(object sender, EventArgs e)
    {
      if (isClosing)
        return;

      WizTextButtonBox tb = sender as WizTextButtonBox;
      if (tb == null)
        return;

      if (String.IsNullOrEmpty(tb.Text))
      {
        tb.SelectedIndex = -1;
      }

      // With SelectedIndex at -1 the || short-circuits, so AutoCompleteCustomSource is never
      // indexed with -1.
      if ((tb.SelectedIndex == -1) || (tb.Text != tb.AutoCompleteCustomSource[tb.SelectedIndex]))
      {
        tb.SelectedIndex = productList.GetCacheIdxBySKU(tb.Text);
        if ((tb.SelectedIndex == -1) && (!tb.AllowNonIndexedText))
          tb.Text = string.Empty;
      }
    }

    private void SKU_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (isLoading)
        return;

      WizTextButtonBox tb = sender as WizTextButtonBox;
      if (tb == null)
        return;

      // A valid index picks the hint by comparing the cached item's material category guid string;
      // other categories get no hint change.
      if (tb.SelectedIndex >= 0)
      {
        TProjectRec proj = this.project as TProjectRec;
        ProductCacheItem item = (ProductCacheItem)productList.Cache[tb.SelectedIndex];

        if (item.MaterialCategory.GuidString == Core.Types.Ticket.MaterialCategory.Matboard.Mat.guidstring)
        {
          SetMatHint(toolTip, tb, item);
        }
        else if (item.MaterialCategory.GuidString == Core.Types.Ticket.MaterialCategory.Matboard.Fillet.guidstring)
        {
          tb.DataStorage = null;
          this.OnOutsideSizeChanged(new SizeF(item.Width, item.Height));
          SetFrameHint(toolTip, tb, proj.OutsideWidth, proj.OutsideHeight, item);
        }
        else if (item.MaterialCategory.GuidString == Core.Types.Ticket.MaterialCategory.Moulding.Frame.guidstring ||
                 item.MaterialCategory.GuidString == Core.Types.Ticket.MaterialCategory.Moulding.ReadyMade.guidstring ||
                 item.MaterialCategory.GuidString == Core.Types.Ticket.MaterialCategory.Moulding.Fillet.guidstring)
        {
          tb.DataStorage = null;
          SetFrameHint(toolTip, tb, proj.OutsideWidth, proj.OutsideHeight, item);
        }

        if (productType == Core.Types.Product.Matboard.instance)
        {
          if (reveals != null)
          {
            // The seventh character of the box name is read as a 1-based layer digit selecting the
            // matching reveal; names too short to have it throw, and digits outside
            // 1..reveals.Length leave the reveals untouched.
            int layerNumber = Framework.ToInt(((WizTextButtonBox)sender).Name[6].ToString());
            if (((layerNumber - 1) >= 0) && ((layerNumber - 1) < reveals.Length))
            { 
              // Fillet layers copy the frame width into the reveal and lock it, so reveal and
              // fillet width cannot drift apart.
              if (item.MaterialCategory == Core.Types.Ticket.MaterialCategory.Matboard.Fillet.instance ||
                  item.MaterialCategory == Core.Types.Ticket.MaterialCategory.Moulding.Fillet.instance )
              { // Make sure if using Fillet that reveal is locked and set to frame width
                reveals[layerNumber - 1].ReadOnly = true;
                TFrameRec frm = ProductGlobals.GetProduct(item.ID) as TFrameRec;
                reveals[layerNumber - 1].Value = frm.Width;
              }
              else
              {
                // Only a reveal that a fillet had locked is reset to the store's default reveal;
                // an editable reveal keeps the user's value when another mat is chosen.
                if (reveals[layerNumber - 1].ReadOnly)
                {
                  reveals[layerNumber - 1].Value = CommonGlobals.Store.Settings.StoreSetup.DefaultReveal;
                }
                reveals[layerNumber - 1].ReadOnly = false;
              }
            }
          }
        }
      }
      else
      {
        // Selection cleared: the tooltip keeps its title but loses its text.
        if (toolTip != null)
        {
          toolTip.ToolTipTitle = Core.Localization.GetLocaleString(15592);
          toolTip.SetToolTip((WizTextButtonBox)sender, string.Empty);
        }
      }

      // Raised for every handled change, including a cleared selection; the second layer index is
      // -1.
      this.OnTicketChanged(Framework.ToInt(tb.Tag), -1);
    }

    /// <summary>
    /// Return or Tab turns the typed text into an exact SKU match. A leading '~' is dropped, then
    /// the upper-cased text is searched in SKUStrings. Example: "~ab12" becomes "ab12", and the
    /// index of "AB12" is selected, or -1 when absent.
    /// </summary>
    private void SKU_KeyDown(object sender, KeyEventArgs e)
    {
      if ((e.KeyCode != Keys.Return) && (e.KeyCode != Keys.Tab))
        return;

      WizTextButtonBox tb = sender as WizTextButtonBox;
      if ((tb == null) || (tb.ReadOnly))
        return;

      if ((tb.Text.Length > 0) && (tb.Text[0] == '~'))
      {
        tb.Text = tb.Text.Substring(1);
      }
      // Without SKU strings the selection is left as it was.
      if (productList.SKUStrings != null)
      {
        tb.SelectedIndex = Array.IndexOf(productList.SKUStrings, tb.Text.ToUpper());
      }
    }

    /// <summary>
    /// Accepts a drop only when the payload is a WizTextButtonBox whose Tag differs from the
    /// target's Tag. Dropping a box on itself, or on another box with the same layer Tag, is
    /// refused with no effect.
    /// </summary>
    private bool ValidateSKUDragDrop(DragEventArgs e, Control sender)
    {
      if (!e.Data.GetDataPresent(typeof(WizTextButtonBox)))
      {
        e.Effect = DragDropEffects.None;
        return false;
      }

      WizTextButtonBox tb = e.Data.GetData(typeof(WizTextButtonBox)) as WizTextButtonBox;
      if ((tb == null) || ((string)tb.Tag == (string)sender.Tag))
      {
        e.Effect = DragDropEffects.None;
        return false;
      }

      return true;
    }

    private void SKU_DragOver(object sender, DragEventArgs e)
    {
      if (!this.ValidateSKUDragDrop(e, sender as Control))
        return;

      e.Effect = DragDropEffects.Move;
    }

    /// <summary>
    /// Swaps the selections of the dragged box and the target. isLoading is held during the two
    /// assignments so neither box's selection handler runs midway. One TicketChanged then names
    /// both layers. Example: target index 5, source -1; afterwards the target is -1 with empty text
    /// and the source is 5.
    /// </summary>
    private void SKU_DragDrop(object sender, DragEventArgs e)
    {
      if (!this.ValidateSKUDragDrop(e, sender as Control))
        return;

      WizTextButtonBox tb = e.Data.GetData(typeof(WizTextButtonBox)) as WizTextButtonBox;
      WizTextButtonBox tbTo = sender as WizTextButtonBox;
      if (tbTo == null)
        return;

      this.isLoading = true;
      int i = tbTo.SelectedIndex;
      tbTo.SelectedIndex = tb.SelectedIndex;
      tb.SelectedIndex = i;
      // A box that receives -1 gets its text cleared so no old SKU text is left without a
      // selection.
      if (tbTo.SelectedIndex == -1)
      {
        tbTo.Text = string.Empty;
      }
      if (tb.SelectedIndex == -1)
      {
        tb.Text = string.Empty;
      }
      this.isLoading = false;

      this.OnTicketChanged(Framework.ToInt(tbTo.Tag), Framework.ToInt(tb.Tag));
    }

    private void SKU_MouseDown(object sender, MouseEventArgs e)
    {
      this.isSKUDown = true;
    }

    /// <summary>
    /// A drag starts only once the pointer leaves the box bounds with the button still down, so
    /// clicks and text selection inside the box behave normally.
    /// </summary>
    private void SKU_MouseMove(object sender, MouseEventArgs e)
    {
      if (!this.isSKUDown)
        return;

      WizTextButtonBox tb = sender as WizTextButtonBox;
      if (tb == null)
        return;

      if ((e.X >= 0) && (e.Y >= 0) && (e.X < tb.Width) && (e.Y < tb.Height))
        return;

      // DoDragDrop returns only when the drag ends, so the flag is reset after the whole
      // drag-drop, swap included.
      tb.DoDragDrop(tb, DragDropEffects.Move);

      this.isSKUDown = false;
    }

    private void SKU_MouseUp(object sender, MouseEventArgs e)
    {
      this.isSKUDown = false;
    }

    #endregion

    /// <summary>
    /// Public and static, so other forms can share it. A null cache item leaves the title but
    /// clears the text, matching the cleared-selection case.
    /// </summary>
    public static void SetMatHint(ToolTip toolTip, Control textBox, ProductCacheItem cacheItem)
    {
      if (toolTip == null)
        return;

      if (cacheItem == null)
      {
        toolTip.ToolTipTitle = Core.Localization.GetLocaleString(15592);
        toolTip.SetToolTip(textBox, string.Empty);
        return;
      }

      //// Force it to update toolTip
      toolTip.Active = false;

      // Built from localized labels joined with SKU-description and vendor name.
      string toolTipText = Core.Localization.GetLocaleString(15593) +
        cacheItem.Sku + "-" + cacheItem.Description +
        Core.Localization.GetLocaleString(15595) + cacheItem.VendorName;

      toolTip.ToolTipTitle = Core.Localization.GetLocaleString(15592);
      toolTip.SetToolTip(textBox, toolTipText);
      toolTip.Active = true;
    }

    /// <summary>
    /// Resolves the full frame record for the cached item; with no tooltip, item or frame record it
    /// clears or skips the hint. When the box text differs from the frame's primary SKU, the
    /// mismatch is logged and shown to the user, but the hint is still built from the frame record.
    /// </summary>
    public static void SetFrameHint(ToolTip toolTip, Control textBox, float outsideWidth, float outsideHeight, ProductCacheItem cacheItem)
    {
      if (toolTip == null)
        return;

      if (cacheItem == null)
      {
        toolTip.ToolTipTitle = Core.Localization.GetLocaleString(15592);
        toolTip.SetToolTip(textBox, string.Empty);
        return;
      }

      TFrameRec frame = ProductGlobals.GetProduct(cacheItem.ID) as TFrameRec;
      if (frame == null)
      {
        toolTip.ToolTipTitle = Core.Localization.GetLocaleString(15592);
        toolTip.SetToolTip(textBox, string.Empty);
        return;
      }

      if (textBox.Text != frame.PrimarySKU)
      {
        CoreGlobals.LogException(new Exception(Core.Localization.GetLocaleString(15597) +
                                               Core.Localization.GetLocaleString(15598) +
                                               textBox.Text +
                                               Core.Localization.GetLocaleString(15599) + frame.PrimarySKU));
        frmException.ReportException(Core.Localization.GetLocaleString(15600),
                                     String.Format(Core.Localization.GetLocaleString(15601),
                                     frame.PrimarySKU, textBox.Text),
                                     Core.Localization.GetLocaleString(15603));
      }

      //// Force it to update toolTip
      toolTip.Active = false;

      // Unit label for the current unit of measure; format string 15604 gets an empty first
      // argument and this unit.
      string footage = CoreGlobals.FootageUnitString(CoreGlobals.CurrentUnitOfMeasure.Guid);
      string toolTipText = Core.Localization.GetLocaleString(7094) + ": " + frame.PrimarySKU +
                 "\r" + Core.Localization.GetLocaleString(7093) + ": " + cacheItem.VendorName +
                 "\r" + Core.Localization.GetLocaleString( 15596) + ": " + frame.Location +
                 "\r" + String.Format(Core.Localization.GetLocaleString(15604), string.Empty, footage) +
                 "\r" + Core.Localization.GetLocaleString(1154) + ": " + frame.Width.ToString();

      // Ready-made mouldings also show their height after the width.
      if (cacheItem.MaterialCategory == Core.Types.Ticket.MaterialCategory.Moulding.ReadyMade.instance)
      {
        toolTipText += Core.Localization.GetLocaleString(15608) + frame.Height.ToString();
      }

      toolTip.ToolTipTitle = Core.Localization.GetLocaleString(15592);
      toolTip.SetToolTip(textBox, toolTipText);
      toolTip.Active = true;
    }

    /// <summary>
    /// Copies the frame chosen in frameTextBox into the material record for layerIdx and computes
    /// its usage. With no selection the record is left unchanged and only the layer-0 outside-size
    /// lock is released.
    /// </summary>
    public static void AddTicketFrame(TTicketMaterialRec material, TProjectRec project, WizTextButtonBox frameTextBox, int layerIdx, ToolTip toolTip, TicketSizeEdit ticketSizeEdit)
    {
      if (material == null)
        throw new System.ArgumentNullException(Core.Localization.GetLocaleString(7036));

      if (project == null)
        throw new System.ArgumentNullException("project");

      if (frameTextBox == null)
        throw new System.ArgumentNullException("frameTextBox");

      if (frameTextBox.SelectedIndex == -1)
      {
        if ((ticketSizeEdit != null) && (layerIdx == 0))
          ticketSizeEdit.OutsideLocked = false;
        return;
      }

      bool productChanged = false;
      ProductCacheItem item = (ProductCacheItem)Torriro.Common.Products.ProductGlobals.Frames.Cache[frameTextBox.SelectedIndex];
      TFrameRec frame = ProductGlobals.GetProduct(item.ID) as TFrameRec;

      // Layer 0 releases the outside-size lock even when a frame is selected.
      if (ticketSizeEdit != null && layerIdx == 0)
        ticketSizeEdit.OutsideLocked = false;

      if (frame != null)
      {
        // Compares the record's nullable product ID with the new frame ID; a first assignment onto
        // an empty record also counts as a change.
        productChanged = material.ProductID != frame.ID;

        material.Layer = layerIdx;
        material.ProductID = frame.ID;
        material.MaterialCategoryID = item.MaterialCategory.Guid;
        material.Description = frame.PrimarySKU + "-" + frame.Description;
        material.DefaultSKU = frame.PrimarySKU;

        float outsideWidth = project.OutsideWidth;
        float outsideHeight = project.OutsideHeight;

        float usage = 0;
        // Ready-made and sectional frames use one unit and keep the project outside size as their
        // dimensions.
        if (item.MaterialCategory == Core.Types.Ticket.MaterialCategory.Moulding.ReadyMade.instance ||
            item.MaterialCategory == Core.Types.Ticket.MaterialCategory.Moulding.Sectional.instance)
        {
          usage = 1;
        }
        else
        {
          // Other mouldings wrap the frames of lower layers, so each side grows by twice the
          // summed widths below. Example: outside 16x20 with layers 0 and 1 of width 1.5 and 0.75;
          // for layer 2 the size becomes 20.5x24.5 before footage is calculated with the frame
          // width and minimum quantity.
          float totalFootageOfPreviousFrames = GetFrameWidthFromLayer(layerIdx, project.Frames) * 2;
          outsideWidth += totalFootageOfPreviousFrames;
          outsideHeight += totalFootageOfPreviousFrames;

          usage = ProductGlobals.CalcFootageNeeded(outsideWidth, outsideHeight, frame.Width, frame.MinimumQty);
        }
        material.Usage = usage;
        material.Width = outsideWidth;
        material.Height = outsideHeight;
      }
      else
      {
        // No frame record found: only the typed SKU is stored, and layer, usage and size are left
        // as they were.
        material.DefaultSKU = frameTextBox.Text;
      }

      // Graphics tied to the old product are dropped only when the product actually changed.
      if (productChanged)
      {
        //clear rubber/ornate graphics
        material.RegionID = null;
        material.Region = null;
      }
    }

    /// <summary>
    /// Sums the widths of frames on layers below layerIdx. An index outside the list returns 0, and
    /// layer 0 also gives 0 because the loop does not run.
    /// </summary>
    private static float GetFrameWidthFromLayer(int layerIdx, TicketMaterialList frames)
    {
      if (layerIdx < 0 || layerIdx >= frames.Count)
        return 0;

      float retWidth = 0;
      for (int i = 0; i < layerIdx; i++)
      {
        // Empty slots (null record, no product ID, or Guid.Empty) add nothing.
        if (frames[i] != null && frames[i].ProductID.HasValue && frames[i].ProductID.Value != Guid.Empty)
        {
          int cacheIdx = ProductGlobals.Frames.GetCacheIdxByProductID(frames[i].ProductID.Value);
          // Products missing from the frames cache add nothing.
          if (cacheIdx != -1)
          {
            ProductCacheItem item = (ProductCacheItem)Torriro.Common.Products.ProductGlobals.Frames.Cache[cacheIdx];
            if (item.MaterialCategory != Core.Types.Ticket.MaterialCategory.Moulding.ReadyMade.instance &&
                item.MaterialCategory != Core.Types.Ticket.MaterialCategory.Moulding.Fillet.instance )
            { // Don't include Single Fillet ReadyMade as it doesn't occupy real estate.
                retWidth += item.Width;
            }
          }
        }
      }
      return retWidth;
    }

    /// <summary>
    /// Copies the mat or fillet chosen in matTextBox into the material record for layerIdx. With no
    /// selection the record is cleared unless it carries a region, so a record holding graphics
    /// survives an empty box.
    /// </summary>
    public static void AddTicketMat(TTicketMaterialRec material, TProjectRec project, WizTextButtonBox matTextBox, int layerIdx, ToolTip toolTip)
    {
      if (material == null)
        throw new System.ArgumentNullException(Core.Localization.GetLocaleString(7036));

      if (project == null)
        throw new System.ArgumentNullException("project");

      if (matTextBox == null)
        throw new System.ArgumentNullException("frameTextBox");

      if (matTextBox.SelectedIndex == -1)
      {
        if (material.Region == null)
        {
          material.ClearRec();
        }
        return;
      }

      float outsideWidth = project.OutsideWidth;
      float outsideHeight = project.OutsideHeight;

      bool productChanged = false;
      ProductCacheItem item = (ProductCacheItem)Torriro.Common.Products.ProductGlobals.Mats.Cache[matTextBox.SelectedIndex];

      // Both fillet categories resolve to a frame record, and the stored category is always the
      // Matboard fillet guid.
      if (item.MaterialCategory == Core.Types.Ticket.MaterialCategory.Matboard.Fillet.instance || 
          item.MaterialCategory == Core.Types.Ticket.MaterialCategory.Moulding.Fillet.instance)
      {     // Fillet Material
        TFrameRec frame = ProductGlobals.GetProduct(item.ID) as TFrameRec;

        if (frame != null)
        {
          productChanged = material.ProductID != frame.ID;

          material.ProductID = frame.ID;

          float usage = 0;
          // Usage is the design's fillet footage for this layer, raised to the frame's minimum
          // quantity. With no design it stays 0.
          if (project.Design != null)
            usage = Math.Max(project.Design.GetFootageForFillet(layerIdx), frame.MinimumQty);

          material.Width = outsideWidth;
          material.Height = outsideHeight;
          material.MaterialCategoryID = Core.Types.Ticket.MaterialCategory.Matboard.Fillet.guid;
          material.Description = frame.PrimarySKU + "-" + frame.Description;
          material.DefaultSKU = frame.PrimarySKU;
          material.Usage = usage;
        }
        else
        {
          material.DefaultSKU = matTextBox.Text;
        }
      }
      else
      { // Not Fillet Material (Ie. Mat)
        TMatRec mat = ProductGlobals.GetProduct(item.ID) as TMatRec;

        if (mat != null)
        {
          productChanged = material.ProductID != mat.ID;

          material.ProductID = mat.ID;

          // Usage is 0 only when both sides are 0; otherwise the area comes from CalcAreaNeeded,
          // even if only one side is 0.
          if (outsideWidth == 0.0f && outsideHeight == 0.0f)
          {
            material.Usage = 0.0f;
          }
          else
          {
            material.Usage = ProductGlobals.CalcAreaNeeded(outsideWidth, outsideHeight);
          }

          material.MaterialCategoryID = Core.Types.Ticket.MaterialCategory.Matboard.Mat.guid;
          material.Description = mat.PrimarySKU + "-" + mat.Description;
          material.DefaultSKU = mat.PrimarySKU;
          material.Width = outsideWidth;
          material.Height = outsideHeight;
        }
        else
        {
          material.DefaultSKU = matTextBox.Text;
        }
      }

      if (productChanged)
      {
        //clear rubber/ornate graphics
        material.RegionID = null;
        material.Region = null;
      }

      // Set after every path that has a selection, including those where the product record was
      // not found.
      material.Layer = layerIdx;
    }

    /// <summary>
    /// Calls ProductGlobals.AssignProduct with proper product
    /// </summary>
    public static void AssignProduct(WizTextButtonBox textButtonBox, string caption, TProductList productList)
    {
      // Ask for help
      TProductRec product = AssignProduct(caption, productList, textButtonBox.Text, textButtonBox.SelectedIndex);

      // Update the search
      if (product != null)
      {
        if (product.ID.HasValue)
        {
          textButtonBox.SelectedIndex = productList.GetCacheIdxByProductID(product.ID.Value);
          textButtonBox.SelectAll();
        }
      }
    }

    /// <summary>
    /// Calls ProductGlobals.AssignProduct with proper product
    /// </summary>
    public static TProductRec AssignProduct(string caption, TProductList productList, string text, int selectedIndex)
    {
      Application.UseWaitCursor = true;

      ucEditProducts editControl = new ucEditProducts(caption, productList);
      // The browser's product type is taken from the first cached item, so an empty cache leaves
      // it unset.
      if (productList.Cache != null && productList.Cache.Count > 0)
        editControl.ProductType = ((ProductCacheItem)productList.Cache[0]).Category;

      //Show edit forms
      frmEditBase editForm = new frmEditBase(editControl);
      // Searches by the cached SKU when selectedIndex is a valid cache index; otherwise it
      // searches by the raw text.
      editForm.SearchText = (selectedIndex >= 0 && productList.Cache.Count > selectedIndex ? ((ProductCacheItem)productList.Cache[selectedIndex]).Sku : text);
      editForm.SelectedClose = true;
      // Read-only
      editForm.SetReadOnly();

      // Setup Search
      if ((selectedIndex > -1) && (selectedIndex < editForm.lvRecords.Items.Count))
      {
        editForm.lvRecords.Items[selectedIndex].Selected = true;
      }

      // The wait cursor is cleared before the modal dialog, since it stays set during form setup
      // only.
      Application.UseWaitCursor = false;

      // User Interaction Here
      editForm.ShowDialog();
      if ((editForm.Cancelled) || (!editForm.SelectedRec))
      {
        return null;
      }
      else
      {
        return editForm.CurEdit.CurRec as TProductRec;
      }
    }
  } 

}
