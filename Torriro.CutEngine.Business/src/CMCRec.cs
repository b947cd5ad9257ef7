/*
 * Holds the cutter's shared record: the master status, the left and right zones, a controller
 * built around this record, and a per-layer history of recently sent command lists.
 * ConvertZoneDesign turns a zone's layout into path strings, reorders and cleans them, and
 * converts each non-empty layer into a CmcLayer of machine commands. Zone state moves between
 * Empty, Converted, Ready, Cutting, Paused and Complete, driven by conversion, physical button
 * pushes and event handlers. Handlers can veto a cut start, tool setup or bounds check. Static
 * predicates map hardware flavors to machine features such as clamps, rails and the 9k footblock.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Torriro.Common;
using Torriro.Common.Core;
using static Torriro.Common.Core.Types.CMC;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.DesignEngine.PictureFraming;

namespace Torriro.CutEngine.Business
{

  using CMCZones = Torriro.Common.Core.Types.CMC.Zone;
  using MethodBase = System.Reflection.MethodBase;
  using ToolUtil = Torriro.Common.Project.DesignEngine.PictureFraming.ToolUtil;

  public class CMCRec
  {
    private static readonly Logger logger = new Logger(MethodBase.GetCurrentMethod().DeclaringType);
    /// <summary>
    /// This is the capacity given to each CommandSet when it is created. Changing it affects only
    /// sets created afterwards.
    /// </summary>
    public static int MaxPrevCutsPerLayer = 10;

    private MasterType status;
    private Zone leftZone;
    private Zone rightZone;
    private CMCController controller;
    /// <summary>
    /// Each index holds the command history for one layer, so the list must stay at least as long
    /// as the highest layer recorded.
    /// </summary>
    private List<CommandSet> previousCuts;

    /// <summary>
    /// Both zones default to a spacing of 0.25. The setters round every value to four decimals, so
    /// 0.123456 is stored as 0.1235.
    /// </summary>
    private float tileSpacingLeftZone = 0.25F;
    private float tileSpacingRightZone = 0.25F;

    /// <summary>
    /// ClearRec runs first so the zones exist before the controller is built from this record.
    /// previousCuts is created here because ClearRec does not touch it.
    /// </summary>
    public CMCRec()
    {
      ClearRec();
      controller = new CMCController(this);
      previousCuts = new List<CommandSet>();
    }

    #region Properties

    public MasterType Status
    {
      get { return status; }
      set { status = value; }
    }

    public Zone LeftZone
    {
      get { return leftZone; }
      set { leftZone = value; }
    }

    public Zone RightZone
    {
      get { return rightZone; }
      set { rightZone = value; }
    }

    /// <summary>
    /// Returns null when there is no controller; otherwise it returns whichever zone the controller
    /// currently holds.
    /// </summary>
    public Zone ActiveZone
    {
      get { return controller == null ? null : controller.Zone; }
    }

    public float TileSpacingLeftZone
    {
      get { return tileSpacingLeftZone; }
      set { tileSpacingLeftZone = (float) Math.Round(value, 4); }
    }

    public float TileSpacingRightZone
    {
      get { return tileSpacingRightZone; }
      set { tileSpacingRightZone = (float) Math.Round(value, 4); }
    }

    public List<CommandSet> PreviousCuts
    {
      get { return previousCuts; }
      set { previousCuts = value; }
    }

    public bool IsDualZone
    {
      get { return ControllerGlobals.Spooler.BoardIni.ZoneConfiguration == ControllerGlobals.ZoneConfigurationType.Dual; }
    }

    /// <summary>
    /// True for exactly four hardware flavors. Note that Glm30_24a and _4800_2Z also appear in
    /// UsesClamps.
    /// </summary>
    public bool IsZeroWaste
    {
      get
      {
        return ControllerGlobals.Spooler.HardwareFlavor == WizHardwareFlavor._24a_8kz_9kft || ControllerGlobals.Spooler.HardwareFlavor == WizHardwareFlavor._24a_8kz ||
          ControllerGlobals.Spooler.HardwareFlavor == WizHardwareFlavor.Glm30_24a || ControllerGlobals.Spooler.HardwareFlavor == WizHardwareFlavor._4800_2Z;
      }
    }

    public bool Is9kFootblock
    {
      get { return Uses9kFootblock(ControllerGlobals.Spooler.HardwareFlavor); }
    }

    public bool IsDriverPakCompatible
    {
      get
      {
        return ControllerGlobals.Spooler.HardwareFlavor == WizHardwareFlavor._2448_2S01 ||
          ControllerGlobals.Spooler.HardwareFlavor == WizHardwareFlavor.GlmHD2448_2S01_LED;
      }
    }

    /// <summary>
    /// Requires both a Front45 tool license and a 9k footblock flavor.
    /// </summary>
    public bool IsFrontToolCapable
    {
      get { return CMCTool.IsToolLicensed(ToolType.Front45) && Is9kFootblock; }
    }

    #endregion

    public static bool UsesClamps(WizHardwareFlavor hardwareFlavor)
    {
      return hardwareFlavor == WizHardwareFlavor._24a_8kz || hardwareFlavor == WizHardwareFlavor._4800_2Z || hardwareFlavor == WizHardwareFlavor.Glm30_24a || hardwareFlavor == WizHardwareFlavor._4800_4z;
    }

    public static bool UsesRails(WizHardwareFlavor hardwareFlavor)
    {
      return hardwareFlavor == WizHardwareFlavor._2448_2S01 || hardwareFlavor == WizHardwareFlavor.GlmHD2448_2S01_LED ||
        hardwareFlavor == WizHardwareFlavor._2448 || hardwareFlavor == WizHardwareFlavor._0604 || hardwareFlavor == WizHardwareFlavor._3026;
    }

    public static bool Uses9kFootblock(WizHardwareFlavor hardwareFlavor)
    {
      return hardwareFlavor == WizHardwareFlavor._24a_8kz_9kft || hardwareFlavor == WizHardwareFlavor._0604 || hardwareFlavor == WizHardwareFlavor._24a_8kz || hardwareFlavor == WizHardwareFlavor._4800_2Z || hardwareFlavor == WizHardwareFlavor._3026 ||
        hardwareFlavor == WizHardwareFlavor._2448 || hardwareFlavor == WizHardwareFlavor.Glm30_24a || hardwareFlavor == WizHardwareFlavor._4800_4z;
    }

    public static bool UsesClampLEDs(WizHardwareFlavor hardwareFlavor)
    {
      return hardwareFlavor == WizHardwareFlavor.Glm30_24a || hardwareFlavor == WizHardwareFlavor._4800_4z;
    }

    public void StartController()
    {
      controller.Start();
    }

    public void StopController()
    {
      controller.Stop();
    }

    /// <summary>
    /// Replaces both zones with fresh instances bound to this record and nulls the status. It
    /// leaves the previous-cut history and the controller alone.
    /// </summary>
    public void ClearRec()
    {
      logger.Debug("ClearRec()");
      status = null;
      leftZone = new Zone(CMCZones.Left.instance, this);
      rightZone = new Zone(CMCZones.Right.instance, this);
    }

    /// <summary>
    /// Grows the history until index layer exists, then pushes the commands onto it. For example,
    /// with Count 1 and layer 3, three empty sets are added first. A negative layer throws when the
    /// list is indexed.
    /// </summary>
    public void AddCutToPrevious(List<string> commands, int layer)
    {
      while(layer >= previousCuts.Count)
        previousCuts.Add(new CommandSet(MaxPrevCutsPerLayer));

      previousCuts[layer].Add(commands);
    }

    /// <summary>
    /// A null zone leaves the history untouched. Otherwise all history is discarded and replaced by
    /// one empty set per zone layer.
    /// </summary>
    public void ClearPreviousCuts(Zone zone)
    {
      if (zone == null)
        return;
      previousCuts.Clear();
      for(int x = 0; x < zone.LayerCount; x++)
        previousCuts.Add(new CommandSet(MaxPrevCutsPerLayer));
    }

    /// <summary>
    /// Only grows the history. If it already has at least LayerCount entries, numToAdd is zero or
    /// negative and nothing changes, and existing entries are kept.
    /// </summary>
    public void AddPreviousCutLayers(Zone zone)
    {
      int numToAdd = zone.LayerCount - previousCuts.Count;
      for (int x = 0; x < numToAdd; x++)
        previousCuts.Add(new CommandSet(MaxPrevCutsPerLayer));
    }

    #region Events

    public event EventHandler StateChanged;
    internal void OnStateChanged()
    {
      if(StateChanged != null)
        StateChanged(this, EventArgs.Empty);
    }

    public event BoolEventHandler ZoneCutStart;
    /// <summary>
    /// With no subscribers the cut is allowed. Every handler shares one args object starting at
    /// true, so the last handler to write Value decides. The zone, not this record, is passed as
    /// the sender.
    /// </summary>
    internal bool OnZoneCutStart(Zone zone)
    {
      if (ZoneCutStart == null)
        return true;
      var e = new BoolEventArgs(true);
      ZoneCutStart(zone, e);
      return e.Value;
    }

    public event EventHandler ZoneCutComplete;
    internal void OnZoneCutComplete(Zone zone)
    {
      if (ZoneCutComplete != null)
        ZoneCutComplete(zone, EventArgs.Empty);
    }

    public event BoolEventHandler ZoneToolSetup;
    /// <summary>
    /// The zone is set to Paused before handlers run. It becomes Cutting only if they approve; if
    /// they decline it stays Paused. With no subscribers the status is not touched.
    /// </summary>
    internal bool OnZoneToolSetup(Zone zone)
    {
      if (ZoneToolSetup == null)
        return true;
      var e = new BoolEventArgs(true);
      zone.State.Status = ZoneStatus.Paused.instance;
      ZoneToolSetup(zone, e);
      if(e.Value)
        zone.State.Status = ZoneStatus.Cutting.instance;
      return e.Value;
    }

    public event BoolEventHandler ZoneBoundsCheck;
    /// <summary>
    /// Unlike tool setup, this check does not pause the zone first. Approval sets Cutting, and a
    /// veto leaves the status as it was.
    /// </summary>
    internal bool OnZoneBoundsCheck(Zone zone)
    {
      if (ZoneBoundsCheck == null)
        return true;
      var e = new BoolEventArgs(true);
      ZoneBoundsCheck(zone, e);
      if(e.Value)
        zone.State.Status = ZoneStatus.Cutting.instance;
      return e.Value;
    }

    #endregion

    #region Spooler Commands
    /// <summary>
    /// Any button other than Left is routed to the right zone.
    /// </summary>
    public void ButtonPush(object sender, ButtonPushEventArgs e)
    {
      HandleButtonPush(e.Button == ButtonType.Left ? leftZone : rightZone);
    }

    /// <summary>
    /// Empty zones ignore the push. A converted or complete zone becomes Ready, and a cutting zone
    /// becomes Paused. Any other state is left alone, and no event is raised for it.
    /// </summary>
    private void HandleButtonPush(Zone zone)
    {
      if (zone == null)
        throw new ArgumentNullException("zone");
      if (zone.State.IsEmpty)
        return;

      if (zone.State.IsConverted || zone.State.Status == ZoneStatus.Complete.instance)
      {
        zone.State.Status = ZoneStatus.Ready.instance;
        OnStateChanged();
      }
      else if (zone.State.IsCutting)
      {
        zone.State.Status = ZoneStatus.Paused.instance;
        OnStateChanged();
      }
    }
    #endregion

    public override string ToString()
    {
      return base.ToString();
    }

    /// <summary>
    /// Null is rejected so that Status is only ever nulled through ClearRec.
    /// </summary>
    public void UpdateStatus(MasterType status)
    {
      logger.Debug("UpdateStatus(MasterType status)");
      if (status == null)
        throw new ArgumentNullException("status");

      this.status = status;
      OnStateChanged();
    }

    public void ConvertZoneDesign(Zone zone, int tangentThreshold)
    {
      var spooler = ControllerGlobals.Spooler;
      CMCConvert convert = new HPGL2Convert(spooler.HardwareFlavor, spooler.BimTarget);
      // Board settings must be loaded before the origin line below reads BoardWidth. The right
      // zone is placed against the board's far edge; for example, a BoardWidth of 40 and a
      // matWidth of 32 give originX 8.
      spooler.BoardIni.Load(ControllerGlobals.Spooler.HardwareFlavor, ControllerGlobals.Spooler.BimTarget);
      zone.Configs.originX = (zone.Side == CMCZones.Left.instance) ? 0 : spooler.BoardIni.BoardWidth - zone.Configs.matWidth;
      zone.Configs.originY = 0;

      zone.Configs.layerCount = zone.LayerCount; // Layers we are checking in this design...

      // Status is set to Empty before any early return, so a zone without a design or with
      // out-of-bounds paths ends as Empty rather than keeping its old state.
      zone.State.Status = ZoneStatus.Empty.instance;


      // No design, return
      if(zone.CurrentLayerIndex == -1)
        return;

      var circs = new Circuits();

      // Adjust the mat size
      zone.AdjustConfigMatSize();

      // Make sure everything is up to date
      var paths = PathsFromLayout(zone);

      //  sort paths so quadrants are grouped together

      var temp = DesignUtil.ParsePathStringForConvert(paths, false);
      // Null comes back when parsing fails, for example when the plot bounds fall outside the mat.
      // Conversion stops with the zone left Empty and CmcLayers untouched.
      if (temp == null) // plot bounds out side of mat, etc - in this case, let the machine be
        return;
      PathStringUtil.ReorderOutsidePaths(temp.Item1, temp.Item2);
      paths = CMCConvert.PrepPathStringsForCut(zone, temp.Item1, temp.Item2, zone.State.ForceCutFromFront);

      // Cache the original cutFromFront settings
      bool[] cutFromFront = new bool[zone.LayerCount];
      // The front-cut flags are copied before the CmcLayers clear, and the second loop writes them
      // back into the config per layer.
      for (int x = 0; x < zone.LayerCount; x++)
      {
        cutFromFront[x] = zone.CutFromFront[x];
        // Accumulated over the passes, so after the loop it reflects whether any layer's path
        // string has a "V".
        zone.Configs.vGrooves = (x > 0 && zone.Configs.vGrooves) || paths[x].IndexOf("V", StringComparison.CurrentCultureIgnoreCase) != -1;
      }
      zone.Configs.use90Outside = zone.State.NinetyOutside;
      if (ControllerGlobals.Spooler.HardwareFlavor == WizHardwareFlavor._24a_8kz_9kft)
        zone.Configs.use90Outside = true;

      zone.CmcLayers.Clear();
      zone.Configs.BoundsErrorsReset();

      // Layers with an empty path string are skipped. CmcLayers can therefore hold fewer entries
      // than LayerCount, and its indexes need not match layer numbers.
      for (int x = 0; x < zone.LayerCount; x++)
      {
        zone.Configs.cutFromFront[x] = cutFromFront[x];
        if (paths[x].Length == 0)
          continue;
        circs.Clear();
        PathStringUtil.Parse(paths[x], circs, 0, false);
        // Clean all the splines
        foreach (var circ in circs)
        {
          circ.FlatSplinesToLines();
          circ.DownSplines();
        }

        // Calling tangify with 0 will remove windows
        // Pass in tangentThreshold to cause it to
        // not Tangify at all.
        double thresh = 0;
        // Merged openings use a threshold of 0, which removes windows. Otherwise the threshold is
        // tangentThreshold + 0.5, so 10 becomes 10.5.
        if (!zone.State.MergeOpenings)
          thresh = (tangentThreshold + .5);

        foreach (var circ in circs)
        {
          circ.DownSplines();
          circ.Scale(zone.SPU, zone.SPU);
          circ.UpdateEntityTypes();
          circ.Tangify(thresh);
          circ.FlatSplinesToLines(false, .1); // These keep getting Introduced...
        }

        // We don't want to reduce the visualization
        // of where the tangents are though..
        thresh = tangentThreshold + .5;
        // The tool masters always receive tangentThreshold + 0.5, even when the geometry above was
        // tangified with 0.
        zone.Configs.creaseMaster.tanThresh = thresh;
        zone.Configs.ninety.master.tanThresh = thresh;
        zone.Configs.deep.master.tanThresh = thresh;
        zone.Configs.bevel.master.tanThresh = thresh;
        zone.Configs.front45.master.tanThresh = thresh;
        zone.Configs.intricate.master.tanThresh = thresh;

        var cmcLayer = new CmcLayer();
        zone.AdjustConfigMatSize();
        // The converter appends the layer's machine commands into cmcLayer.Commands, using the
        // zone's configuration and state.
        convert.Convert(circs, zone.Configs, x, cmcLayer.Commands, zone.State);
        zone.CmcLayers.Add(cmcLayer);
        // Each layer takes its own front-cut flag.
        cmcLayer.ForceFrontCuts = cutFromFront[x];
        WriteLayerData(cmcLayer, convert, zone.Side.Name, x);

        cmcLayer.LayerSetup = ToolUtil.GetFlexInitialToolConfig(circs, spooler.HardwareFlavor);
      }
      // Converted is reached only when every layer has been processed without an exception or
      // early return.
      zone.State.Status = ZoneStatus.Converted.instance;
    }

    /// <summary>
    /// Builds one path string per layout sheet, using the zone's cut bounds and a mat margin of 0.
    /// Every sheet uses the front-cut flag of the current layer index.
    /// </summary>
    public string[] PathsFromLayout(Zone zone)
    {
      if(zone == null)
        throw new ArgumentNullException("zone");
      var bounds = zone.Layout.CutBounds;

      float matMargin = 0;

      var paths = new string[zone.Layout.Sheets.Count];
      for(int x = 0; x < zone.Layout.Sheets.Count; x++)
        paths[x] = zone.Layout.Sheets[x].GetPathString(bounds.Size, matMargin,
          zone.CutFromFront[zone.CurrentLayerIndex], zone.State.CutOutside, true, zone.TileSpacing);

      return paths;
    }

    /// <summary>
    /// Does nothing if either argument is null. WMP2Convert is tested first and returns after
    /// writing three file sets, so it never reaches the type chain below. Unrecognised converters
    /// are written under the name NONE.
    /// </summary>
    public static void WriteLayerData(CmcLayer cmcLayer, CMCConvert convert, string zoneName, int layer)
    {
      if (cmcLayer == null || convert == null)
        return;

      if(convert is WMP2Convert) 
      {
        cmcLayer.WriteFilesLimited(Localization.GetWizPath() + "\\HPGL", zoneName, "WMP2_MP", layer, true);
        cmcLayer.WriteFilesLimited(Localization.GetWizPath() + "\\HPGL", zoneName, "WMP2_HPGL", layer, false);
        cmcLayer.WriteFiles(Localization.GetWizPath() + "\\HPGL", zoneName, "WMP2Full", layer);
        return;
      }

      string type = "NONE";
      if (convert is HPGL2Convert)
        type = "HPGL2";
      else if (convert is HPGLConvert)
        type = "HPGL";
      else if (convert is WMPConvert)
        type = "WMP";

      cmcLayer.WriteFiles(Localization.GetWizPath() + "\\HPGL", zoneName, type, layer);
    }
  }

  /// <summary>
  /// Lazily creates one shared CMCRec and returns it to every later caller. The private constructor
  /// means no TLocalCMCRec instance is ever created.
  /// </summary>
  public class TLocalCMCRec : CMCRec
  {
    static CMCRec instance;

    TLocalCMCRec()
    {
    }

    public static CMCRec GetCMCRec()
    {
      if(instance == null)
        instance = new CMCRec();
      return instance;
    }
  }

  /// <summary>
  /// Newest entries sit at index 0.
  /// </summary>
  public class CommandSet
  {
    // A stack of command lists
    // Used for holding on to
    // last n layers cut
    private List<List<string>> items;
    private int maxItems;
    public CommandSet(int max)
    {
      items = new List<List<string>>();
      maxItems = max;
    }

    /// <summary>
    /// Inserts at the front, then trims the oldest entry once the count exceeds the capacity. With
    /// a capacity of 10, the eleventh add drops index 10. With a capacity of 0, nothing is kept.
    /// </summary>
    public void Add(List<string> commands)
    {
      items.Insert(0, commands);
      if (items.Count > maxItems)
        items.RemoveAt(maxItems);
    }

    /// <summary>
    /// Concatenates all held lists, newest first, into a new list. Clearing the result does not
    /// affect the stored history.
    /// </summary>
    public List<string> GetCommands()
    {
      var ret = new List<string>();
      foreach (var c in items)
        ret.AddRange(c);
      return ret;
    }

  }

}
