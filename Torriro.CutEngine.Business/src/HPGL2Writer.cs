/*
 * Turns the motion and tool calls defined by CMCWriter into text commands, each ending in a
 * semicolon, and appends them to the inherited commands list. RO, UPOS, POS and AA add the origin
 * stored by the last OR call to their x and y values, so OR must come before any coordinates that
 * should be offset; until then the origin is zero. When boardIni.DisRotate is set, rotation is
 * forced to zero. UPOS numbers each move with a running waypoint count, and PO converts a rotation
 * count to degrees and records it in configs.lastRAngle.
 */
namespace Torriro.CutEngine.Business
{
  using System.Drawing;
  using System.Globalization;
  using Torriro.CutEngine.Business;
  using Torriro.Common.Core;
  using Torriro.Common.Business;
  using Torriro.Common.Project.DesignEngine;

  public class HPGL2Writer : CMCWriter
  {
    private int originX;
    private int originY;
    /// <summary>
    /// Number written in the #EO marker after each UPOS move. The WayPointCount property lets
    /// callers restart or continue the numbering.
    /// </summary>
    private int wayPointCount;

    public HPGL2Writer(BoardIni boardIni, ConvertConfig configs)
      : base(boardIni, configs)
    {

    }

    public int WayPointCount
    {
      get
      {
        return wayPointCount;
      }
      set
      {
        wayPointCount = value;
      }
    }

    //------------Low level functions---------------//
    public override void WriteCommand(string cmd)
    {
      commands.Add(cmd + ";");
    }

    /// <summary>
    /// The values are joined by commas with no separator after the command text, so "#PA" with {10,
    /// 20} becomes "#PA10,20;". Commands such as "RO " carry their own trailing space.
    /// </summary>
    public override void WriteCommand(string cmd, int[] values)
    {
      string[] sVal = new string[values.Length];
      for(int i = 0; i < values.Length; i++)
      {
        sVal[i] = values[i].ToString();
      }
      commands.Add(cmd + string.Join(",", sVal) + ";");
    }

    //-------------------Functions-------------------//
    public override void RO(int x, int y, int r) {
      if(boardIni.DisRotate)
      {
        r = 0;
      }
      WriteCommand("RO ", new int[] { x + originX, y + originY, r });
    }

    public override void UPOS(int x, int y, int r)
    {
      if (boardIni.DisRotate)
      {
        r = 0;
      }
      WriteCommand("#MA",
        new int[] { x + originX, y + originY, r }
      );
      // Post-increment, so the marker uses the current count and the next UPOS gets the following
      // number.
      WriteCommand("#EO " + wayPointCount++);
    }

    public override void POS(int x, int y, int r)
    {
      if (boardIni.DisRotate)
      {
        r = 0;
      }
      // Only x and y are written here, so the rotation value has no effect on the output.
      WriteCommand("#PA", new int[] { x + originX, y + originY });
    }

    public override void AA(int cx, int cy, int ca, int ex, int ey){

      // The angle ca is passed through unchanged, while the centre and end points are both shifted
      // by the origin.
      WriteCommand("#AA", new int[] { cx + originX, cy + originY, ca, ex + originX, ey + originY });
    }

    public override void OR(int x, int y)
    {
      // The OR command itself is written with raw values, and only later coordinates are shifted.
      // For example, OR(100, 50) followed by POS(10, 10) writes "#PA110,60;".
      WriteCommand("OR ", new int[] { x, y });
      originX = x;
      originY = y;
    }

    public override void PSX(int x)
    {
      WriteCommand("PSX " + x.ToString());
    }

    public override void PSY(int y)
    {
      WriteCommand("PSY " + y.ToString());
    }

    public override void PU()
    {
      WriteCommand("#PU");
    }

    public override void PD(int delay)
    {
      // The delay is appended with no separator, so PD(200) writes "#PD200;".
      WriteCommand("#PD" + delay.ToString());
    }

    public override void PD()
    {
      WriteCommand("#PD");
    }

    public override void PDTangent()
    {
      WriteCommand("#PT" + tangentValve.ToString());
    }

    public override void FU()
    {
      WriteCommand("#FU");
    }

    public override void PO(ToolType currentTool, int r)
    {
      PO(currentTool, r, 1);
    }

    public override void PO(ToolType currentTool, int r, int toolSubType)
    {
      // r counts 8000 units per full turn, so r = 2000 gives 90 degrees. The invariant culture
      // used below keeps the decimal point as '.' in the fractional output.
      double rAngle = 360d * r / 8000d;
      double xAdj, yAdj;
      switch (currentTool)
      {
        case ToolType.BevelCutter:
        case ToolType.Gluing:
        case ToolType.Trimmer:
        case ToolType.HingeCutter:
          WriteCommand(string.Format(CultureInfo.InvariantCulture, "#PO{0},{1},{2}", configs.xHome, (boardIni.BevelVertOffset + configs.yHome), rAngle));
          break;
        case ToolType.RightCutter:
          WriteCommand(string.Format(CultureInfo.InvariantCulture, "#PO{0},{1},{2}", configs.xHome, (boardIni.NinetyVertOffset + configs.yHome), rAngle));
          break;
        case ToolType.Pen:
          xAdj = (configs.xHome) - configs.penMaster.xAdj;
          yAdj = configs.yHome + configs.penMaster.yAdj;
          // toolSubType is 1-based. A value outside the configured sets applies only the master
          // adjustment. For example, with xHome 1000, master xAdj 20 and set xAdj 5, x is 1000 -
          // 20 + 5 = 985.
          if (toolSubType >= 1 && toolSubType <= configs.pen.Length)
          {
            PenDebossSet penDebossSet = configs.pen[toolSubType - 1];
            xAdj += penDebossSet.xAdj;
            yAdj += penDebossSet.yAdj;
          }
          WriteCommand(string.Format(CultureInfo.InvariantCulture, "#PO{0},{1},{2}", xAdj, yAdj, rAngle));
          break;
        case ToolType.Deboss:
          xAdj = (configs.xHome) - configs.debossMaster.xAdj;
          yAdj = configs.yHome + configs.debossMaster.yAdj;
          if (toolSubType >= 1 && toolSubType <= configs.deboss.Length)
          {
            PenDebossSet debossSet = configs.deboss[toolSubType - 1];
            xAdj += debossSet.xAdj;
            yAdj += debossSet.yAdj;
          }
          WriteCommand(string.Format(CultureInfo.InvariantCulture, "#PO{0},{1},{2}", xAdj, yAdj, rAngle));
          break;
      }
      // This is recorded even for tool types that match no case, where no command is written.
      configs.lastRAngle = rAngle;
    }

    public override void FD()
    {
      WriteCommand("#FD");
    }

    public override void AS(int val)
    {
      WriteCommand("!!AS " + val);
    }

    public override void AM(int val)
    {
      WriteCommand("!!AM " + val);
    }

    public override void MS(int speed, int accel, int maxAccel)
    {
      WriteCommand("#MS" + speed + "," + accel + "," + maxAccel);
    }

    public override void PS(int speed, int accel, int maxAccel)
    {
      WriteCommand("#PS" + speed + "," + accel + "," + maxAccel);
    }

    public override void CP(int output, int downDelay, int upDelay)
    {
      WriteCommand("#CP " + output + "," + downDelay + "," + upDelay);
    }

    public override void CF(int output, int downDelay, int upDelay)
    {
      WriteCommand("#CF " + output + "," + downDelay + "," + upDelay);
    }

    public override void TN(bool tanMode)
    {
      // The bool is sent as 1 or 0.
      int tan = 0;
      if (tanMode)
      {
        tan = 1;
      }
      WriteCommand("#TN " + tan);
    }

    public override void BS(int val)
    {
      WriteCommand("BS " + val);
    }

    public override void VS(int val)
    {
      WriteCommand("!VS " + val);
    }

    public override void CLAMP()
    {
      WriteCommand("CLAMP");
    }

    public override void UNCLAMP()
    {
      WriteCommand("UNCLAMP");
    }

    public override void DC(int layer)
    {
      WriteCommand("DC " + layer);
    }

    public override void NC()
    {
      WriteCommand("NC");
    }

    public override void DELAY(int val)
    {

    }
  }
}
