/*
 * Loads the zone's nesting layout into the cut preview, keeps the layer-dependent controls (depth,
 * swatch, SKU, board size, cut-from-front toggle, labels) in step with the selected layer, and
 * drives zoom, coordinate readout, alignment and the start of a cut. LoadTargetLayout is the entry
 * point: it seeds the sheet viewer and then calls the same per-layer helpers that ChangeLayer
 * calls again when the user picks another layer. The isLoading flag is raised around programmatic
 * writes to value controls so that change handlers such as edCurrentLayer_ValueChanged return
 * early. Alignment shares the isCutPrepOKed and isCutPrepCanceled flags, which are reset and then
 * polled until something else sets one of them. A cut starts in btnCut_Click, which sizes the
 * progress bar and hands a Cut button push to the controller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Torriro.Common;
using Torriro.Common.Business;
using Torriro.Common.Controls;
using Torriro.Common.Core;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Common.Project.RenderEngine;
using Torriro.Common.Products;
using Torriro.Common.UI;
using Torriro.CutEngine.Business;
using Torriro.CutEngine.UI;
using Torriro.Designer.Business;
using Torriro.Designer.UI;

namespace Torriro.Designer.CutPreview
{
  public partial class frmCutPreview : frmWizBaseForm
  {

    /// <summary>
    /// Rebuilds the viewer from zone.Layout. It clears the viewer, places the sheets at the dodge
    /// offset, records which sheet paths cut from the front, and queues each project asset. It then
    /// syncs the quantity and board-size boxes and makes the first or last layer current, depending
    /// on isTopDown. Finally it refreshes depth, swatch, SKU, size needed, caption and queue
    /// quantities.
    /// </summary>
    private void LoadTargetLayout()
    {
      sheetViewer.RemoveAllSheets();
      sheetViewer.ClearChanges();

      NestingLayout layout = zone.Layout;

      // Empty or missing layout: the caption and size labels are reset. A null layout stops here.
      // An existing layout with no projects gets one sheet of the current board size, so the
      // viewer still has a sheet to show.
      if (layout == null || layout.Projects.Count == 0)
      {
        pnlMain.Caption = Localization.GetLocaleString(16099);

        lblDesignSize.Text = string.Empty;
        lblDesignLayers.Text = string.Empty;
        lblSizeNeeded.Text = string.Empty;
        lblSizeNeededShort.Text = string.Empty;
        InitMatThickness();

        if (layout == null)
          return;

        layout.AddSheet(new SizeF(edBoardWidth.Value, edBoardHeight.Value));
      }

      sheetViewer.SetNestLayout(layout, GetDefaultProjectLocation(),
                                new SizeF(edBoardWidth.Value, edBoardHeight.Value));

      //If this is a stacked mat, then the prev sheet may have been overridden, so check
      //against the cutfronts
      bool hasCutFront = false;
      // cuts holds one flag per sheet path. Its values are later copied by index into
      // LeftZone.CutFromFront for each of that zone's layers.
      string[] pathArr = sheetViewer.GetSheetPaths(false, true, zone.TileSpacing, false);
      bool[] cuts = new bool[pathArr.Length];

      for (int i = 0; i < pathArr.Length; ++i)
      {
        if (PathStringUtil.IsCutFromFront(pathArr[i]))
        {
          cuts[i] = true;
          hasCutFront = true;
        }
      }

      foreach (var p in layout.Projects)
      {
        AssignToProjectsQueue(p.Value.Asset);
      }


      // These writes are programmatic, so isLoading is raised to let handlers that check it ignore
      // them.
      isLoading = true;

      edNumMats.Value = zone.State.CutQuantity;

      if (layout.Sheets.Count > 0)
      {
        // The board-size boxes follow the first sheet. Tile settings are reapplied only when the
        // size actually differs.
        if (edBoardWidth.Value != layout.Sheets[0].SheetSize.Width ||
            edBoardHeight.Value != layout.Sheets[0].SheetSize.Height)
        {
          edBoardWidth.Value = layout.Sheets[0].SheetSize.Width;
          edBoardHeight.Value = layout.Sheets[0].SheetSize.Height;
          ApplyTileSettings();
        }
      }

      edSheetCount.Value = zone.State.SheetQuantity;

      isLoading = false;

      // isTopDown picks the starting layer: index 0 when true, otherwise LayerCount - 1. For
      // example, three layers shown bottom-up start at index 2. The viewer's sheet then follows
      // the zone's current index.
      zone.MakeLayerCurrent(isTopDown ? 0 : (zone.LayerCount - 1), true);
      sheetViewer.CurrentSheet = zone.CurrentLayerIndex;

      // Any front-cut path locks cut-from-front on and stacked mats off. Otherwise front cuts are
      // turned on only when the zone forces them and previous cut settings are not being kept.
      if (hasCutFront)
      {
        toggleCutFront.TabDown = true;
        toggleCutFront.Enabled = false;
        toggleStackedMats.TabDown = false;
        toggleStackedMats.Enabled = false;
      }
      else if (!DesignerGlobals.Defaults.RemPrevCutSettings && zone.ForceFrontCuts)
      {
        toggleCutFront.TabDown = true;
      }

      //Populate CutFromFront flipped with the proper state
      for (int i = 0; i < ControllerGlobals.CMC.LeftZone.LayerCount; ++i)
        ControllerGlobals.CMC.LeftZone.CutFromFront[i] = cuts[i];

      LoadCurrentLayer();

      zone.Configs.layerCount = zone.LayerCount;
      AutoSelectCurrentLayer();

      InitMatThickness();
      SetLayersVisible();

      edDepth.Value = GetLayerDepth();
      SetCurrentLayerSwatch(zone.CurrentLayerIndex);
      SetCurrentLayerSKU(zone);
      SetCurrentSizeNeeded(GetTiledBounds());

      // With several projects the layout's file name is used, with one project its asset's file
      // name, and with none an empty name. An empty name falls back to the default caption string.
      string workingName = layout.Projects.Count > 1 ? layout.FileName :
        (layout.Projects.Count > 0 ? Path.GetFileName(layout.Projects.First().Value.Asset.FilePath) : string.Empty);
      pnlMain.Caption = !string.IsNullOrEmpty(workingName) ? workingName : Localization.GetLocaleString(16099);

      // openingDepth is read later by InitMatThickness, InitConfigs and the cut log in
      // btnCut_Click.
      openingDepth = ControllerGlobals.CalcBladeDepth(zone.Configs.matThickness[zone.CurrentLayerIndex]);
      UpdateQueueQuantities();
    }

    /// <summary>
    /// Grows the board to fit a lone design project. The design's outside size is swapped if any
    /// sheet holds the project rotated. If either side then exceeds the board boxes, both boxes
    /// take the design size. For example, a 20 x 16 design, rotated on a 32 x 18 board, becomes 16
    /// x 20; since 20 &gt; 18 the board becomes 16 x 20, so the width shrinks too. The viewer sheet
    /// and zone state are then updated and the preview refreshed.
    /// </summary>
    private void UpdateSheetSize()
    {
      // fit nest to current projects
      if (zone.Layout.Projects.Count != 1)
        return;

      var projGuid = zone.Layout.Projects.Keys.First();
      if (zone.Layout.Projects[projGuid].Asset.AssetTypeID != Types.Project.Design.guid)
        return;
      TProjectRec proj = zone.Layout.Projects[projGuid].Asset as TProjectRec;
      if (proj == null)
        return;

      float workingWidth = proj.Design.OutsideWidth;
      float workingHeight = proj.Design.OutsideHeight;

      foreach (var sheet in zone.Layout.Sheets)
      {
        var nestLayer = sheet.Find(l => l.ProjectID == proj.ID);
        // note that nestLayer.Rotation always defaults to zero for the design editor
        if (nestLayer != null && nestLayer.Rotation != 0)
        {
          workingWidth = proj.Design.OutsideHeight;
          workingHeight = proj.Design.OutsideWidth;
          break;
        }
      }

      if (workingWidth <= edBoardWidth.Value && workingHeight <= edBoardHeight.Value)
        return;

      edBoardWidth.Value = workingWidth;
      edBoardHeight.Value = workingHeight;
      sheetViewer.SetCurrentSheetSize(edBoardWidth.Value, edBoardHeight.Value, true);
      sheetViewer.Zone.State.SheetSize = new SizeF(edBoardWidth.Value, edBoardHeight.Value);
      RefreshPreview();
    }

    /// <summary>
    /// Each project is placed at (d, d), where d is GetDodgeAmount().
    /// </summary>
    private PointF GetDefaultProjectLocation()
    {
      float dodgeAmount = GetDodgeAmount();
      return new PointF(dodgeAmount, dodgeAmount);
    }

    /// <summary>
    /// Size is in current UOM
    /// </summary>
    /// <param name="size"></param>
    private void SetCurrentSizeNeeded(SizeF size)
    {
      // Rounds through MathUtil.RoundToNearest with half the unit control increment, then adds one
      // full increment to each side. For example, a rounded 10 x 8 with an increment of 0.125
      // shows "10.125 x 8.125". The "0.####" format drops trailing zeros and keeps at most four
      // decimals. The short label puts the height on a second line.
      size = MathUtil.RoundToNearest(size, CoreGlobals.CurrentUnitOfMeasureCtrlIncrement / 2.0f);

      size = new SizeF(size.Width + CoreGlobals.CurrentUnitOfMeasureCtrlIncrement,
                       size.Height + CoreGlobals.CurrentUnitOfMeasureCtrlIncrement);
      lblSizeNeeded.Text = size.Width.ToString("0.####") + " x " + size.Height.ToString("0.####");
      lblSizeNeededShort.Text = size.Width.ToString("0.####") + " x" + System.Environment.NewLine + size.Height.ToString("0.####");
      // Centres the caption and value pair inside pnlPlaceLong, with the value placed right after
      // the caption.
      lblSizeNeededLabel.Left = (pnlPlaceLong.Width - (lblSizeNeededLabel.Width + lblSizeNeeded.Width)) / 2;
      lblSizeNeeded.Left = lblSizeNeededLabel.Right;
    }

    /// <summary>
    /// Uses the product's primary SKU when the current layer has product info with a non-empty ID.
    /// Otherwise it searches the quick-depth menu. Tag receives the SKU's index in the mat cache,
    /// matched case-insensitively, or -1 when it is not found or there is no cache.
    /// </summary>
    private void SetCurrentLayerSKU(Zone zone)
    {
      var sku = zone.GetProductInfo(zone.CurrentLayerIndex);
      if (sku == null || sku.ID == null || sku.ID == Guid.Empty)
      {
        this.msCurLayer.SKU = string.Empty;
        //This is a workaround to work with DesignIT projects that have not yet been updated to the correct
        //SKUs - attempt to search the SKU from the current list of mat depths on the box

        float cd = GetLayerDepth();
        float td = 0;
        foreach (ToolStripItem tsmi in cmsQuickDepth.Items)
        {
          // Only entries that split into exactly two parts on ':' are tried. The first part must
          // equal the layer depth exactly as a float, and the second part becomes the SKU. The
          // first match wins.
          var parts = tsmi.Text.Split(":".ToCharArray());
          if (parts.Length == 2)
          {
            td = Framework.ToFloat(parts[0]);
            if (cd == td)
            {
              msCurLayer.SKU = parts[1];
              break;
            }
          }
        }
      }
      else
      {
        this.msCurLayer.SKU = sku != null ? sku.PrimarySKU : string.Empty;
      }
      if (ProductGlobals.Mats.Cache != null)
        msCurLayer.Tag = (ProductGlobals.Mats.Cache as List<DBCacheItem>).FindIndex(c => string.Compare((c as ProductCacheItem).Sku, msCurLayer.SKU, true) == 0);
      else
        msCurLayer.Tag = -1;
    }

    private void SetCurrentLayerSwatch(int index)
    {
      msCurLayer.SwatchTexture = GetLayerSwatch(index);
    }

    /// <summary>
    /// Resolves the swatch from the first nest item on the sheet at index: its project, then its
    /// mat layer by LayerNum. A plain white swatch is returned as soon as any step cannot be
    /// resolved. A texture takes priority and is returned as a clone. Otherwise a colour with
    /// non-zero alpha is used, and a fully transparent colour gets a checkerboard.
    /// </summary>
    private Image GetLayerSwatch(int index)
    {
      Image swatch = Imaging.BitmapFromColor(Color.White, 10);

      if (index < 0 || index >= zone.LayerCount)
        return swatch;

      if (index >= zone.Layout.Sheets.Count || zone.Layout.Sheets[index].Count == 0)
        return swatch;

      var projectID = zone.Layout.Sheets[index][0].ProjectID;

      if (!zone.Layout.Projects.ContainsKey(projectID))
        return swatch;

      var proj = zone.Layout.Projects[projectID].Asset as TProjectRec;
      if (proj == null)
        return swatch;

      if (proj.Design.MatLayers.Count <= zone.Layout.Sheets[index][0].LayerNum)
        return swatch;

      var matLayer = proj.Design.MatLayers[zone.Layout.Sheets[index][0].LayerNum] as MatLayer;
      if (matLayer == null)
        return swatch;

      if (matLayer.Texture != null && matLayer.Texture.TextureImage != null)
        return matLayer.Texture.TextureImage.Clone() as Image;

      if (matLayer.LayerColor.A > 0)
        return Imaging.BitmapFromColor(matLayer.LayerColor, 10);

      // give them a checker board
      return ColorUtil.GetCheckerBoard(4, Color.White);
    }

    /// <summary>
    /// openingDepth takes the default start depth when it is -1 or LeftZone has no current layer.
    /// Otherwise it is computed from that layer's mat thickness.
    /// </summary>
    private void InitConfigs()
    {
      Zone leftZone = ControllerGlobals.CMC.LeftZone;

      openingDepth = openingDepth == -1.0f || leftZone.CurrentLayerIndex == -1 ? DesignerGlobals.Defaults.StartMatBladeDepth : ControllerGlobals.CalcBladeDepth(leftZone.Configs.matThickness[leftZone.CurrentLayerIndex]);
      vGrooveDepth = DesignerGlobals.Defaults.StartVGBladeDepth;
      vGrooveThickness = DesignerGlobals.Defaults.StartVGThickness;

      // When configs.dat exists, a ConvertConfig loaded from its "Default" entry replaces
      // LeftZone.Configs. The per-layer thickness and cut-from-front arrays are saved first and
      // put back afterwards. The dense flags carry over, and the origin comes from the X/Y boxes
      // multiplied by leftZone.SPU.
      if (File.Exists(Localization.GetWizPath() + @"\Configs\configs.dat"))
      {
        double[] matThickness = leftZone.Configs.matThickness;
        bool[] cutFromFront = leftZone.Configs.cutFromFront;

        ConvertConfig cc = new ConvertConfig();
        cc.Load(Localization.GetWizPath() + @"\Configs\configs.dat", "Default");
        cc.originX = edXOrigin.Value * leftZone.SPU;
        cc.originY = edYOrigin.Value * leftZone.SPU;
        cc.dense = leftZone.Configs.dense;
        cc.extraDense = leftZone.Configs.extraDense;

        leftZone.Configs = cc;

        leftZone.Configs.matThickness = matThickness;
        leftZone.Configs.cutFromFront = cutFromFront;

        leftZone.Configs.vGrooveDepth = (int)vGrooveDepth;
        leftZone.Configs.vGrooveThickness = vGrooveThickness;
      }

      //Next 2 lines are for a bug in the Rail Limits.  The Cutter doesn't read them from the EEProm correctly
      leftZone.Configs.railMinX = spooler.BoardIni.RailMin;
      leftZone.Configs.railMinY = spooler.BoardIni.RailMin;

      // A stored value of 101 is replaced with the default dense speed percentage.
      if (leftZone.Configs.extraDenseSpeedPercent == 101)
        leftZone.Configs.extraDenseSpeedPercent = DesignerGlobals.Defaults.DenseSpeedPercentage;

      float uom = CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
      // The rail minimum is converted from steps to inches by dividing by StepsPerInch, then
      // scaled to the current unit of measure for the viewer.
      sheetViewer.RailMin = Framework.ToFloat((spooler.BoardIni.RailMin / spooler.BoardIni.StepsPerInch) * uom);

      lblConfig.Text = leftZone.Configs.name;
    }

    private void InitMatThickness()
    {
      // One hardware flavour takes the default start thickness. All others derive the thickness
      // from openingDepth, truncated to int.
      var thickness = ControllerGlobals.Spooler.HardwareFlavor == WizHardwareFlavor.DesignIT ? DesignerGlobals.Defaults.StartMatThickness : ControllerGlobals.CalcBladeThickness((int)openingDepth);
      ControllerGlobals.InitMatThickness(ControllerGlobals.CMC.LeftZone, thickness);
    }

    private void DisplayMinimumSheetSize()
    {
    }

    /// <summary>
    /// The control shows 1-based layer numbers. In top-down order the index is n - 1, and bottom-up
    /// it is LayerCount - n; for example, value 1 with four layers bottom-up gives index 3. An
    /// empty layout or a stacked run writes the value back under isLoading so this handler does not
    /// run again.
    /// </summary>
    private void edCurrentLayer_ValueChanged(object sender, EventArgs e)
    {
      //If loading or scrolling through the bottom horizontal layout area then 
      //no nead to refresh
      if (isLoading || isScrolling)
        return;

      //Is this a freshly emptied layout?
      if (zone.Layout.Count == 0)
      {
        isLoading = true;
        edCurrentLayer.Value = 0;
        isLoading = false;
        return;
      }

      //Do not allow layer changes for stacked runs. Cannot repeatedly press cut
      if (zone.CutStacked)
      {
        MessageBox.Show("Changing layers during a stacked mat operation is not allowed. Layers must be cut in order.");
        isLoading = true;
        edCurrentLayer.Value = zone.CurrentLayerIndex + 1;
        isLoading = false;
        return;
      }

      int newLayerIndex = Framework.ToInt(edCurrentLayer.Value);
      this.ChangeLayer(isTopDown ? newLayerIndex - 1 : zone.LayerCount - newLayerIndex);
    }

    /// <summary>
    /// Ignores an index at or beyond LayerCount, and ignores the layer that is already current. The
    /// viewer sheet is set first, then the zone layer. Depth, swatch and SKU are written under
    /// isLoading. The toggle and board size then follow this sheet, and the selection, preview,
    /// highlight, label and queue quantities are refreshed.
    /// </summary>
    private void ChangeLayer(int newLayerIndex)
    {
      if (zone.LayerCount == 0)
        return;

      if (zone.LayerCount <= newLayerIndex)
        return;

      //if the requested layer is the current layer, then dont refresh
      if (zone.CurrentLayerIndex == newLayerIndex)
        return;

      sheetViewer.CurrentSheet = newLayerIndex;

      if (zone.LayerCount > 0 && zone.LayerCount > newLayerIndex)
        zone.MakeLayerCurrent(newLayerIndex, false);

      openingDepth = GetLayerDepth();
      isLoading = true;

      edDepth.Value = openingDepth;
      SetCurrentLayerSwatch(newLayerIndex);
      SetCurrentLayerSKU(zone);
      isLoading = false;

      //If this represents a file that is to be cut from the front, then disable the
      //cut front toggle on show only if the next layer is the second layer
      string curPath = sheetViewer.GetSheetPaths(zone.CutFromFront[newLayerIndex], true)[newLayerIndex];
      bool hasCutFront = PathStringUtil.IsCutFromFront(curPath);
      toggleCutFront.TabDown = zone.CutFromFront[newLayerIndex];
      toggleCutFront.Enabled = (hasCutFront == false || newLayerIndex != 0);

      edBoardWidth.Value = sheetViewer.NestLayout.Sheets[newLayerIndex].SheetSize.Width;
      edBoardHeight.Value = sheetViewer.NestLayout.Sheets[newLayerIndex].SheetSize.Height;

      AutoSelectCurrentLayer();

      RefreshPreview();
      HighlightCurrentLayer();
      SetCurrentMatLabel();

      UpdateQueueQuantities();
    }

    /// <summary>
    /// A sheet holding more than one item keeps the user's selection. Otherwise everything is
    /// selected and the selection handler is called directly, so dependent controls update.
    /// </summary>
    private void AutoSelectCurrentLayer()
    {
      // allow user to override auto select for filled nests
      if (sheetViewer.NestLayout != null
          && sheetViewer.CurrentSheet > -1
          && sheetViewer.NestLayout.Sheets[sheetViewer.CurrentSheet].Count > 1)
        return;

      sheetViewer.SelectAll();
      sheetViewer_SelectedLayerChanged(sheetViewer, EventArgs.Empty);
    }

    private void wvPreview_MouseMove(object sender, MouseEventArgs e)
    {
      // Formats the pointer's world position with three decimals and the default suffix. Two
      // specific unit-of-measure GUIDs switch to two or one decimals with their own suffixes.
      PointF ptWorld = sheetViewer.ScreenToWorld(new PointF(e.X, e.Y));
      string format = "N3";
      string suffix = Localization.GetLocaleString(536);
      switch (CoreGlobals.CurrentUnitOfMeasure.GuidString)
      {
        case "a4d820bb-5476-4c56-99c4-9b36f32e0ae8":
          format = "N2";
          suffix = Localization.GetLocaleString(537);
          break;
        case "c07874db-81c8-4489-849c-85ea3a6daf41":
          format = "N1";
          suffix = Localization.GetLocaleString(538);
          break;
      }
      txtXPosition.Text = ptWorld.X.ToString(format) + suffix;
      txtYPosition.Text = ptWorld.Y.ToString(format) + suffix;
    }

    private void wvPreview_ZoomChanged(object sender, EventArgs e)
    {
      projectZoomView.UpdateView();
    }

    private void btnZoonIn_MouseDown(object sender, MouseEventArgs e)
    {
      // Zoom steps one above the zoom view editor's factor, not the sheet viewer's own. Zooming
      // out never goes below 1.0.
      float currentZoom = projectZoomView.Editor.ZoomFactor;
      sheetViewer.ZoomFactor = currentZoom + 1.0f;
      projectZoomView.UpdateView();
    }

    private void btnZoonOut_MouseDown(object sender, MouseEventArgs e)
    {
      float currentZoom = projectZoomView.Editor.ZoomFactor;
      sheetViewer.ZoomFactor = Math.Max(currentZoom - 1.0f, 1.0f);
      projectZoomView.UpdateView();
    }

    private void btnZoomHome_Click(object sender, EventArgs e)
    {
      // Toggles the viewer zoom factor between 1 and 0.
      sheetViewer.ZoomFactor = sheetViewer.ZoomFactor == 1.0f ? 0 : 1;
      projectZoomView.UpdateView();
    }

    private void btnZoomRect_Click(object sender, EventArgs e)
    {
      sheetViewer.DragMode = DesignEditor.DragSelectionMode.Zoom;
    }

    /// <summary>
    /// Builds a list of notes, each followed by two spaces; the text is empty when there is no
    /// valid current layer. A front or back note comes first, based on ForceFrontCuts. Auto-offset,
    /// continuous and stacked notes are appended when they apply. Extra-dense, marked "#", takes
    /// precedence over dense, marked "*".
    /// </summary>
    private void SetWarningLabel()
    {
      Zone leftZone = ControllerGlobals.CMC.LeftZone;

      if (leftZone.CurrentLayerIndex == -1 || leftZone.CurrentLayerIndex >= leftZone.CmcLayers.Count) //This layer does not exist
      {
        this.lblWarning.Text = string.Empty;
        return;
      }

      if (leftZone.CmcLayers.Count > 0 && leftZone.CmcLayers[leftZone.CurrentLayerIndex].ForceFrontCuts)
        lblWarning.Text = Localization.GetLocaleString(527) + "  ";
      else
        lblWarning.Text = Localization.GetLocaleString(539) + "  ";

      if (leftZone.State.UseAutoOffset)
        lblWarning.Text += Localization.GetLocaleString(1714) + "  ";

      if (leftZone.State.ContinuousLayer)
        lblWarning.Text += Localization.GetLocaleString(17405) + "  ";

      if (leftZone.CutStacked)
        lblWarning.Text += Localization.GetLocaleString(17406) + "  ";

      if (leftZone.Configs.extraDense[leftZone.CurrentLayerIndex])
        lblWarning.Text += "#" + Localization.GetLocaleString(1911) + "  ";
      else if (leftZone.Configs.dense[leftZone.CurrentLayerIndex])
        lblWarning.Text += "*" + Localization.GetLocaleString(1910) + "  ";
    }

    private void SetCurrentMatLabel()
    {
      Zone leftZone = ControllerGlobals.CMC.LeftZone;
      string label = string.Empty;
      // cardinal is the 1-based position in display order. For example, bottom-up with five
      // layers, index 1 gives 4, which becomes "4th".
      int cardinal = isTopDown ? leftZone.CurrentLayerIndex + 1 : leftZone.LayerCount - leftZone.CurrentLayerIndex;

      // The suffix comes from cardinal % 100. The values 11 to 13 are not listed, so they fall to
      // "th": 112 gives "112th", while 101 gives "101st".
      switch (cardinal % 100)
      {
        case 1:
        case 21:
        case 31:
        case 41:
        case 51:
        case 61:
        case 71:
        case 81:
        case 91:
          label = cardinal + "st";
          break;
        case 2:
        case 22:
        case 32:
        case 42:
        case 52:
        case 62:
        case 72:
        case 82:
        case 92:
          label = cardinal + "nd";
          break;
        case 3:
        case 23:
        case 33:
        case 43:
        case 53:
        case 63:
        case 73:
        case 83:
        case 93:
          label = cardinal + "rd";
          break;
        default:
          label = cardinal + "th";
          break;
      }
      // Outside nesting, the first and last index use localized strings. The first is checked
      // first, so a single layer gets the first-layer string.
      if (!fromNesting)
      {
        if (leftZone.CurrentLayerIndex == 0)
          label = Localization.GetLocaleString(523);
        else if (leftZone.CurrentLayerIndex == (zone.LayerCount - 1))
          label = Localization.GetLocaleString(502);
      }

      lblCurrentMat.Text = label;

      lblCurrentMat.Location = new Point((pnlPlaceShort.Width - (lblCurrentMat.Width + lblMat.Width)) / 2, lblCurrentMat.Location.Y);
      lblMat.Location = new Point(lblCurrentMat.Location.X + lblCurrentMat.Width, lblMat.Location.Y);

      // The face text follows the current layer's ForceFrontCuts, with index checks. The long
      // labels are then laid out side by side and centred in pnlPlaceLong.
      lblMatFace.Text = leftZone.CmcLayers.Count > 0 && leftZone.CurrentLayerIndex < leftZone.CmcLayers.Count && leftZone.CmcLayers[leftZone.CurrentLayerIndex].ForceFrontCuts ? Localization.GetLocaleString(18093) : Localization.GetLocaleString(18094);

      lblCurrentMatLong.Text = label + " " + Localization.GetLocaleString(542);
      lblMatFaceLong.Text = lblMatFace.Text;
      lblPlaceTheLong.Left = (pnlPlaceLong.Width - (lblPlaceTheLong.Width + lblCurrentMatLong.Width + lblMatFaceLong.Width)) / 2;
      lblCurrentMatLong.Left = lblPlaceTheLong.Location.X + lblPlaceTheLong.Width;
      lblMatFaceLong.Left = lblCurrentMatLong.Location.X + lblCurrentMatLong.Width;
    }

    /// <summary>
    /// Disposes any previous worker and disables the controls. It shows the prep form in align-only
    /// mode, then starts a worker that waits on the shared flags. Completion is handled in
    /// alignWorker_RunWorkerCompleted.
    /// </summary>
    private void CheckAlignmentModal()
    {
      if (alignWorker != null)
      {
        alignWorker.Dispose();
        alignWorker = null;
      }

      EnableControls(false, false, false);
      if (formCutPrep != null)
      {
        formCutPrep.InitAlignOnly();
        formCutPrep.Show();
      }

      alignWorker = new BackgroundWorker();
      alignWorker.DoWork += alignWorker_DoWork;
      alignWorker.RunWorkerCompleted += alignWorker_RunWorkerCompleted;
      alignWorker.RunWorkerAsync();
    }

    void alignWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      // When OK was set, the spooler powers up with the zone's configs and the prep form hides.
      // Otherwise the spooler is reset. The status text reports success or failure, and the
      // controls are re-enabled in both cases.
      if (isCutPrepOKed)
      {
        if (zone != null)
          spooler.PowerUp(zone.Configs);

        if (formCutPrep != null)
          formCutPrep.Hide();
      }
      else
      {
        spooler.Reset();
      }

      lblStatus.Text = isCutPrepOKed ? Localization.GetLocaleString(17411) : Localization.GetLocaleString(17412);

      EnableControls(true, true, true);
    }

    void alignWorker_DoWork(object sender, DoWorkEventArgs e)
    {
      // Both flags are reset, then the loop pumps messages. It ends only when the OK or cancel
      // flag is set.
      isCutPrepOKed = false;
      isCutPrepCanceled = false;
      
      while (isCutPrepOKed == false)
      {
        if (isCutPrepCanceled)
          break;
        Application.DoEvents();
      }
    }

    //If fails then this  code aborts and opertor must will need to recycle the power in cutter to continue
    private bool CheckAlignment()
    {
      // Waits on the UI thread for the same flags as alignWorker_DoWork, then powers up or resets.
      // The result is spooler.HasPower(), not the OK flag, so an OK without power still returns
      // false.
      isCutPrepOKed = false;
      isCutPrepCanceled = false;
      formCutPrep.ChangeStage(frmCutPrep.CutPrepStage.Align);
      formCutPrep.Show();

      while (isCutPrepOKed == false)
      {
        if (isCutPrepCanceled)
          break;
        Application.DoEvents();
      }

      if (isCutPrepOKed)
      {
        spooler.PowerUp(zone.Configs);
      }
      else
      {
        spooler.Reset();
      }

      bool hasPower = spooler.HasPower();

      if (hasPower)
      {
        formCutPrep.PassStage(frmCutPrep.CutPrepStage.Align);
        return hasPower;
      }

      // A failure without cancel shows the e-stop or the general message, hides the form, and sets
      // the cancel flag so later checks see it as cancelled.
      if (!isCutPrepCanceled)
      {
        if (zone.State.IsEStopDown)
          MessageBox.Show(Localization.GetLocaleString(18483), Localization.GetLocaleString(1435));
        else
          MessageBox.Show(Localization.GetLocaleString(18484), Localization.GetLocaleString(1435));

        formCutPrep.Hide();
        isCutPrepCanceled = true;
      }

      return hasPower;
    }

    private bool CheckHomed()
    {
      // Alignment runs only when the spooler has not homed. Otherwise the align stage is marked
      // passed and true is returned.
      if( !spooler.HasHomed )
        return CheckAlignment();
      formCutPrep.PassStage(frmCutPrep.CutPrepStage.Align);
      return true; 
    }

    private void frmCutPreview_Resize(object sender, EventArgs e)
    {
      // The long placement panel is used when the gap between msCurLayer and btnCut is wider than
      // the panel, and it is centred in that gap. Otherwise the short panel shows, and the size
      // panel shows only if it ends left of btnCut.
      bool useLong = btnCut.Left - msCurLayer.Right > pnlPlaceLong.Width;

      pnlPlaceLong.Visible = useLong;
      pnlPlaceShort.Visible = !useLong;

      pnlSizeShort.Visible = !useLong && pnlSizeShort.Right < btnCut.Left;

      if (useLong)
        pnlPlaceLong.Left = msCurLayer.Right + (btnCut.Left - msCurLayer.Right - pnlPlaceLong.Width) / 2;

      WizGroupBox pnlBottom = pnlMDToggles;
      // Compares the screen bottom of togglePreviousCuts plus the clear button's height and margin
      // with the bottom of pnlMDToggles. On overflow, if the clear button is visible, the four
      // toggles hide and the button moves below label3.
      int lastTopY = togglePreviousCuts.PointToScreen(new Point(togglePreviousCuts.Location.X, togglePreviousCuts.Bottom)).Y + btnClearPreviousCuts.Height + btnClearPreviousCuts.Margin.Top;
      bool conflict = lastTopY > pnlBottom.PointToScreen(new Point(pnlBottom.Location.X, pnlBottom.Bottom)).Y;

      if (conflict)
        conflict = btnClearPreviousCuts.Visible;

      toggleShowMoves.Visible = !conflict;
      toggleShowCurrentLayerOnly.Visible = !conflict;
      toggleShowPlungeOrder.Visible = !conflict;
      togglePreviousCuts.Visible = !conflict;
      btnClearPreviousCuts.Top = !conflict ? togglePreviousCuts.Bottom + togglePreviousCuts.Margin.Bottom + btnClearPreviousCuts.Margin.Top : label3.Bottom + label3.Margin.Bottom + btnClearPreviousCuts.Margin.Top;
    }

    private void btnCut_Click(object sender, EventArgs e)
    {
      // A cut needs CMC layers, a current layer, and a cutting license check against the current
      // layer's corner count.
      if ((this.zone.CmcLayers.Count == 0) || (zone.CurrentLayerIndex == -1))
        return;

      if (LicenseVerification.VerifyCuttingLicense(zone.CurrentLayerCornerCount()) == false)
        return;

      pbCutProgress.Value = 0;
      // The progress bar's maximum is the number of "RO" commands in the current layer. The depths
      // are logged before the Cut push goes to the controller.
      pbCutProgress.Maximum = CommandCount(zone.CmcLayers[zone.CurrentLayerIndex].Commands, "RO");

      Torriro.CutEngine.Business.CutLogger.WriteCutLog((int)openingDepth, DesignerGlobals.Defaults.StartMatBladeDepth, (int)vGrooveDepth, DesignerGlobals.Defaults.StartVGBladeDepth);
      ControllerGlobals.CMC.ButtonPush(sender, new ButtonPushEventArgs(ButtonType.Cut));
    }
  }
}
