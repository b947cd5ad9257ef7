/*
 * Produces the status-bar hover text, builds the line segments for polygon and star drawing tools,
 * reshapes circuit entities when a handle is dragged, assigns automatic cut orders, and hit-tests
 * circuits under the cursor. The hit-testing path starts with FindVisibleObjects, which builds
 * TraceObjects for circuits inside the viewport. FindClosestObject then picks one within 10 screen
 * pixels and fills in its point and handle, and DisplayObjectStatus reads the resulting
 * closestObject field. Cut ordering records one undo step, then numbers circuits layer by layer,
 * tool by tool, carrying a running counter. Most routines share circuitControl, viewPort,
 * designScale and visibleObjects, and measure screen tolerances in pixels.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Common.Core;

namespace Torriro.Common.Project.RenderEngine {
  public partial class TraceViewer : DesignEditor {

    /// <summary>
    /// Runs only in Select or Edit mode. Checks in a fixed priority: tape-measure handle,
    /// tape-measure body, guide, then the hovered circuit. The first hit produces the text and
    /// returns. If nothing matches, an empty string is sent so stale text is cleared.
    /// </summary>
    private void DisplayObjectStatus(PointD point) {
      if (traceMode != TraceMode.Select && traceMode != TraceMode.Edit) {
        return;
      }
      // The tape-measure and guide controls hit-test in screen coordinates, while point is in
      // world coordinates.
      PointD screenPoint = new PointD(WorldToScreen(point));
      PointD? testPoint = tapeMeasureControl.GetClosestElementHandle(screenPoint);
      double distance;
      // A handle hit wins over the tape measure it belongs to, so dragging a handle shows its
      // exact coordinates rather than the whole bounds.
      if (testPoint != null) {
        OnObjectHover(Localization.GetLocaleString(22086) + "  " +
          Localization.GetLocaleString(1155) + ": " + ((PointD)testPoint).X.ToString("0.0##") + "  " +
          Localization.GetLocaleString(1156) + ": " + ((PointD)testPoint).Y.ToString("0.0##"));
        return;
      }
      TraceTapeMeasure traceMeasure = tapeMeasureControl.GetClosestElement(screenPoint, out distance) as TraceTapeMeasure;
      if (traceMeasure != null) {
        RectangleF bounds = traceMeasure.GetBoundsRec();
        OnObjectHover(
          Localization.GetLocaleString(1134) + "  " +
          Localization.GetLocaleString(1155) + ": " + bounds.X.ToString("0.0##") + "  " +
          Localization.GetLocaleString(1156) + ": " + bounds.Y.ToString("0.0##") + "  " +
          Localization.GetLocaleString(1174) + ": " + bounds.Width.ToString("0.0##") + "  " +
          Localization.GetLocaleString(1175) + ": " + bounds.Height.ToString("0.0##"));
        return;
      }
      TraceGuide traceGuide = guideControl.GetClosestElement(screenPoint, out distance) as TraceGuide;
      if (traceGuide != null) {
        // A vertical guide only has a meaningful X, and a horizontal one only a Y, so just that
        // coordinate is reported.
        if (traceGuide.Direction == GuideDirection.Vertical) {
          OnObjectHover(Localization.GetLocaleString(1049) + "  " + Localization.GetLocaleString(1155) + ": " + traceGuide.Location.X.ToString("0.0##"));
          return;
        }
        OnObjectHover(Localization.GetLocaleString(1049) + "  " + Localization.GetLocaleString(1156) + ": " + traceGuide.Location.Y.ToString("0.0##"));
        return;
      }
      // closestObject comes from the last hit test. Near its handle point the text names the
      // handle and gives its position; otherwise it describes the circuit's shape with its bounds.
      if (closestObject.Circuit != null) {
        if (PointsAreNear(point, closestObject.Point)) {
          OnObjectHover(GetHandleName(closestObject.Entity, closestObject.Handle) + ": " + closestObject.Point.X.ToString("0.0##") + ", " + closestObject.Point.Y.ToString("0.0##"));
          return;
        }
        string testStr = string.Empty;
        // Closed circuits are labelled as a single ellipse or a generic closed shape. Open ones
        // are labelled as multi-entity, or by the type of their only entity.
        if (closestObject.Circuit.Closed) {
          if (closestObject.Circuit.Entities.Count == 1 && closestObject.Circuit.Entities[0].EntityType == CircuitEntityType.Ellipse) {
            testStr = Localization.GetLocaleString(2110);
          }
          else {
            testStr = Localization.GetLocaleString(2023);
          }
        }
        else {
          if (closestObject.Circuit.Entities.Count > 1) {
            testStr = Localization.GetLocaleString(22048);
          }
          else {
            switch (closestObject.Circuit.Entities[0].EntityType) {
              case CircuitEntityType.Line:
                testStr = Localization.GetLocaleString(1617);
                break;
              case CircuitEntityType.Arc:
                testStr = Localization.GetLocaleString(22012);
                break;
              case CircuitEntityType.Curve:
                testStr = Localization.GetLocaleString(22031); //curve
                break;
            }
          }
        }

        RectangleF bounds = closestObject.Circuit.GetBoundsRec(true);
        OnObjectHover(testStr + "  " +
          Localization.GetLocaleString(1155) + ": " + bounds.X.ToString("0.0##") + "  " +
          Localization.GetLocaleString(1156) + ": " + bounds.Y.ToString("0.0##") + "  " +
          Localization.GetLocaleString(1174) + ": " + bounds.Width.ToString("0.0##") + "  " +
          Localization.GetLocaleString(1175) + ": " + bounds.Height.ToString("0.0##"));
        return;
      }
      OnObjectHover(string.Empty);
    }

    public bool PointsAreNear(PointF point1, PointF point2) {
      return PointsAreNear(new PointD(point1.X, point1.Y), new PointD(point2.X, point2.Y));
    }

    /// <summary>
    /// The comparison runs in screen space, so the tolerance is 10 pixels at any zoom. Example:
    /// points 6 px apart across and 8 px apart down give a hypotenuse of exactly 10, which counts
    /// as near.
    /// </summary>
    public bool PointsAreNear(PointD point1, PointD point2) {
      PointF pt1 = WorldToScreen(point1);
      PointF pt2 = WorldToScreen(point2);
      return MathUtil.Hypot(pt1.X - pt2.X, pt1.Y - pt2.Y) <= 10;
    }

    #region Tool Drawing Functions

    /// <summary>
    /// Any side count other than 4 yields a regular polygon inscribed in the circle from
    /// GetCircleFromBounds. Vertices step by 2π/sides, with X from sine and Y from cosine, starting
    /// at center plus radius on Y. Each line starts at the previous end, and the last vertex lands
    /// at angle 2π back on the first, so the outline closes. Four sides instead gives the exact
    /// anchor-to-corner rectangle, whose width and height may differ.
    /// </summary>
    private Line[] GetPolygon(PointD anchor, PointD corner, int sides) {
      Line[] lines = new Line[sides];
      if (sides != 4) {  
        PointD center;
        double radius;
        GetCircleFromBounds(anchor, corner, out center, out radius);
        PointD lastPoint = new PointD(center.X, center.Y + radius);
        double angle = (Math.PI * 2) / sides;
        for (int i = 0; i < sides; i++) {
          double thisAngle = angle * (i + 1);
          // Line takes its end point in the constructor. Start is assigned next, and SetAngles is
          // called only once both ends are in place.
          lines[i] = new Line(new PointD((radius * Math.Sin(thisAngle)) + center.X, (radius * Math.Cos(thisAngle)) + center.Y));
          lines[i].Start = lastPoint;
          lines[i].SetAngles();
          lastPoint = lines[i].End;
        }
        // Even counts are turned by half a step. Example: 6 sides gives steps of 60°, and every
        // line rotates 30° about the center.
        if (sides % 2 == 0) {   //Even number has to be rotated to make square look differnt 
          foreach (Line line in lines) {
            line.DoRotate(Math.PI / sides, center);
          }
        }
      }
      else {  //Frame is faster implementation
        // The path runs anchor → (corner.X, anchor.Y) → corner → (anchor.X, corner.Y) → back to
        // anchor.
        lines[0] = new Line(new PointD(corner.X, anchor.Y));
        lines[0].Start = anchor;
        lines[0].SetAngles();
        lines[1] = new Line(corner);
        lines[1].Start = lines[0].End;
        lines[1].SetAngles();
        lines[2] = new Line(new PointD(anchor.X, corner.Y));
        lines[2].Start = lines[1].End;
        lines[2].SetAngles();
        lines[3] = new Line(lines[0].Start);
        lines[3].Start = lines[2].End;
        lines[3].SetAngles();
      }
      return lines;
    }


    private Line[] GetStar(PointD anchor, PointD corner, int points) {
      Line[] lines = new Line[points * 2];
      PointD center;
      double radius;
      GetCircleFromBounds(anchor, corner, out center, out radius);
      double desiredRatio = (Math.Sqrt(5) + 1) / 2;
      double angle = (Math.PI * 2) / (points * 2);
      for (int i = 0; i < points * 2; i++) {
        double thisRadius = (i % 2 == 0 ? radius - (radius / (desiredRatio)) : radius); //Inner and outer radius'
        double thisAngle = angle * (i + 1);
        lines[i] = new Line(new PointD((thisRadius * Math.Sin(thisAngle)) + center.X, (thisRadius * Math.Cos(thisAngle)) + center.Y));

        thisRadius = ((i + 1) % 2 == 0 ? radius - (radius / (desiredRatio)) : radius);
        thisAngle = angle * i;
        lines[i].Start = new PointD((thisRadius * Math.Sin(thisAngle)) + center.X, (thisRadius * Math.Cos(thisAngle)) + center.Y);
        lines[i].SetAngles();
      }
      return lines;
    }


    /// <summary>
    /// The radius is half the larger of |width| and |height|. The center sits one radius from the
    /// anchor on each axis toward the corner, so the circle fills a square grown from the anchor in
    /// the drag direction. Example: anchor (0,0) and corner (−4,2) give radius 2 and center (−2,2).
    /// A zero width or height counts as the non-negative direction.
    /// </summary>
    private void GetCircleFromBounds(PointD anchor, PointD corner, out PointD center, out double radius) {
      double width = corner.X - anchor.X;
      double height = corner.Y - anchor.Y;
      double absWidth = Math.Abs(width);
      double absHeight = Math.Abs(height);
      radius = absWidth > absHeight ? absWidth / 2 : absHeight / 2;
      center = PointD.Empty;
      if (width >= 0 && height >= 0) {   //Up and Right
        center = new PointD(anchor.X + radius, anchor.Y + radius);
      }
      else if (width >= 0 && height < 0) { //Right and Down
        center = new PointD(anchor.X + radius, anchor.Y - radius);
      }
      else if (width < 0 && height >= 0) { //Left and Up
        center = new PointD(anchor.X - radius, anchor.Y + radius);
      }
      else if (width < 0 && height < 0) { //Left and Down
        center = new PointD(anchor.X - radius, anchor.Y - radius);
      }
    }  
    #endregion

    #region Circuit Element Manipulation

    /// <summary>
    /// entities and handles are parallel lists read by index, so handles needs at least
    /// entities.Count items. Each replacement entity goes into circuitControl and back into the
    /// caller's list, so the next drag starts from the new shape. A null result leaves that entry
    /// untouched.
    /// </summary>
    public void MoveHandlePoint(List<CircuitEntity> entities, List<EntityHandle> handles, double dX, double dY) {
      CircuitEntity entity = null;
      for (int i = 0; i < entities.Count; i++) {
        entity = ChangeEntityHandlePoint(entities[i], handles[i], dX, dY);
        if (entity != null) {
          circuitControl.ReplaceEntity(entities[i], entity);
          entities[i] = entity;
        }
      }
    }

    /// <summary>
    /// Builds a new entity rather than editing the given one, or returns null for a combination it
    /// does not handle. Dragging a line's Mid1 handle turns the line into a spline through the
    /// moved midpoint. Arcs are rebuilt from Start, Points[0] and End with one of them shifted.
    /// </summary>
    private CircuitEntity ChangeEntityHandlePoint(CircuitEntity entity, EntityHandle handle, double dX, double dY) {
      Spline spline;
      switch (entity.EntityType) {
        case CircuitEntityType.Line:
          Line line;
          switch (handle) {
            case EntityHandle.Start:
              line = new Line(entity.End);
              line.Start = entity.Start.Translate(dX, dY);
              line.SetAngles();
              return line;
            case EntityHandle.Mid1:
              line = entity as Line;
              spline = new Spline();
              spline.Start = entity.Start;
              spline.AddPoint(line.Mid.Translate(dX, dY));
              spline.AddPoint(entity.End);
              spline.Finish();
              return spline;
            case EntityHandle.End:
              line = new Line(entity.End.Translate(dX, dY));
              line.Start = entity.Start;
              line.SetAngles();
              return line;
          }
          break;
        case CircuitEntityType.Curve:
          // The spline is copied, then edited. Moving an interior point also calls Recalc with it,
          // and Finish runs for every handle.
          spline = new Spline(entity as Spline);
          switch (handle) {
            case EntityHandle.Start:
              spline.Start = spline.Start.Translate(dX, dY);
              break;
            case EntityHandle.Mid1:
              spline.MidPoints[0] = spline.MidPoints[0].Translate(dX, dY);
              spline.Recalc(spline.MidPoints[0]);
              break;
            case EntityHandle.Mid2:
              spline.MidPoints[1] = spline.MidPoints[1].Translate(dX, dY);
              spline.Recalc(spline.MidPoints[1]);
              break;
            case EntityHandle.End:
              spline.End = spline.End.Translate(dX, dY);
              break;
          }
          spline.Finish();
          return spline;
        case CircuitEntityType.Arc:
          Arc arc = null;
          switch (handle) {
            case EntityHandle.Start:
              arc = new Arc(entity.Start.Translate(dX, dY), entity.Points[0], entity.End);
              break;
            case EntityHandle.Mid1:
              arc = new Arc(entity.Start, entity.Points[0].Translate(dX, dY), entity.End);
              break;
            case EntityHandle.End:
              arc = new Arc(entity.Start, entity.Points[0], entity.End.Translate(dX, dY));
              break;
          }
          arc.CalcMidpoint();
          return arc;
        case CircuitEntityType.Ellipse:
          Ellipse ellipse = entity as Ellipse;
          double width, height;
          switch (handle) {
            // The center moves by half the delta and A changes by half, so Center.X + A stays
            // fixed while Center.X − A moves by the full dX. Example: dX = 4 gives center +2 and A
            // −2, and the sum is unchanged. Right, Top and Bottom apply the same arithmetic with
            // the signs shown.
            case EntityHandle.Left:
              PointD center = new PointD(ellipse.Center.X + (dX / 2), ellipse.Center.Y);
              width = ellipse.A - (dX / 2);
              return new Ellipse(center, width, ellipse.B);
            case EntityHandle.Right:
              center = new PointD(ellipse.Center.X + (dX / 2), ellipse.Center.Y);
              width = ellipse.A + (dX / 2);
              return new Ellipse(center, width, ellipse.B);
            case EntityHandle.Top:
              center = new PointD(ellipse.Center.X, ellipse.Center.Y + (dY / 2));
              height = ellipse.B - (dY / 2);
              return new Ellipse(center, ellipse.A, height);
            case EntityHandle.Bottom:
              center = new PointD(ellipse.Center.X, ellipse.Center.Y + (dY / 2));
              height = ellipse.B + (dY / 2);
              return new Ellipse(center, ellipse.A, height);
          }
          break;
      }
      return null;
    }

    public void SetOptimizedCutOrder() {
      // The undo entry is recorded before any CutOrder changes, so the whole renumbering reverts
      // as one step.
      AddUndoForElements(circuitControl.Elements, TraceUndoType.ElementChange);

      List<Tool> tools;
      int order;
      for (int i = 0; i < visibleLayers; i++) {
        tools = GetCircuitTools(i);
        RemoveDuplicateTools(tools);
        // Numbering restarts at 1 on each layer and runs on across that layer's tools in the order
        // they were first found. Tools that are neither non-bevel nor of a known bevel type are
        // skipped, so their circuits keep their existing CutOrder.
        order = 1;
        foreach (Tool tool in tools) {
          if (IsNonBevelTool(tool)) {
            order = OptimizeNonBevelCutOrder(tool, i, order);
          }
          else if (CMCTool.BevelTypeFromTool(tool) != BevelType.Unspecified) {
            order = OptimizeBevelCutOrder(tool, i, order);
          }
        }
      }
    }

    /// <summary>
    /// These tool kinds are ordered by the nearest-neighbour walk rather than by columns.
    /// </summary>
    private bool IsNonBevelTool(Tool tool) {
      return ToolUtil.IsDeboss(tool) || ToolUtil.IsPen(tool) || ToolUtil.IsVGroove(tool) || ToolUtil.IsVinyl(tool) || ToolUtil.IsCrease(tool);
    }

    /// <summary>
    /// Returns the layer's tools without duplicates, compared by PathStartToken, in order of first
    /// appearance. The first circuit's Tool object stands for the token. The foreach cast requires
    /// every element to be a TraceCircuit.
    /// </summary>
    private List<Tool> GetCircuitTools(int layer) {
      List<Tool> circuitTools = new List<Tool>();
      bool match;
      foreach (TraceCircuit circuit in circuitControl.Elements) {
        if (circuit.Circuit.Layer == layer) {
          match = false;
          foreach (Tool circuitTool in circuitTools) {
            if (circuitTool.PathStartToken == circuit.Circuit.Tool.PathStartToken) {
              match = true;
              break;
            }
          }
          if (!match) {
            circuitTools.Add(circuit.Circuit.Tool);
          }
        }
      }
      return circuitTools;
    }

    /// <summary>
    /// Keeps only the first opening-bevel tool and the first V-groove bevel tool, removing any
    /// later ones; other tools are untouched. Example: [pen, openA, groove, openB] becomes [pen,
    /// openA, groove].
    /// </summary>
    private void RemoveDuplicateTools(List<Tool> tools) {
      BevelType type;

      int fullSheetBevelIndex = -1;
      int fullSheetGroove = -1;
      for (int i = 0; i < tools.Count; i++) {
        type = CMCTool.BevelTypeFromTool(tools[i]);
        if (CMCTool.BevelIsOpening(type) && fullSheetBevelIndex == -1) {
          fullSheetBevelIndex = i;
        }
        else if (CMCTool.BevelIsVGroove(type) && fullSheetGroove == -1) {
          fullSheetGroove = i;
        }
        // Once both first occurrences are known, the rest of the scan cannot change them.
        if (fullSheetBevelIndex > -1 && fullSheetGroove > -1) {
          break;
        }
      }
      if (fullSheetBevelIndex == -1 && fullSheetGroove == -1) {
        return;
      }
      // Walking backwards means RemoveAt only shifts entries already visited. The kept indices are
      // each the first of their kind, so they stay valid.
      for (int i = tools.Count - 1; i >= 0; i--) {
        type = CMCTool.BevelTypeFromTool(tools[i]);
        if (i != fullSheetBevelIndex && CMCTool.BevelIsOpening(type)) {
          tools.RemoveAt(i);
        }
        else if (i != fullSheetGroove && CMCTool.BevelIsVGroove(type)) {
          tools.RemoveAt(i);
        }
      }
    }

    /// <summary>
    /// Sorts the circuits, splits them into groups by vertical overlap, sorts each group with the
    /// horizontal comparer, and numbers group after group from start. Returns the next unused
    /// number.
    /// </summary>
    private int OptimizeBevelCutOrder(Tool tool, int layer, int start) {
      List<TraceCircuit> cuts = circuitControl.GetCutOrderCircuits(tool, layer, false);
      cuts.Sort(new TraceCircuitLocationComparer());
      List<List<TraceCircuit>> columns = GroupCircuits(cuts);
      TraceCircuitHorizontalComparer comparer = new TraceCircuitHorizontalComparer();
      int cutOrder = start;
      for (int i = 0; i < columns.Count; i++) {
        columns[i].Sort(comparer);
        for (int j = 0; j < columns[i].Count; j++) {
          columns[i][j].CutOrder = cutOrder++;
        }
      }
      return start + cuts.Count;
    }

    /// <summary>
    /// Greedy grouping: each circuit joins the first group holding any member for which
    /// Util.VerticalOverlap reports true; otherwise it opens a new group. Groups are never merged
    /// afterwards. list must hold at least one circuit, since list[0] seeds the first group.
    /// </summary>
    private List<List<TraceCircuit>> GroupCircuits(List<TraceCircuit> list) {
      List<List<TraceCircuit>> columns = new List<List<TraceCircuit>>();
      columns.Add(new List<TraceCircuit>());
      columns[0].Add(list[0]);
      bool testExecuted;
      for (int i = 1; i < list.Count; i++) {
        testExecuted = false;
        for (int j = 0; j < columns.Count; j++) {
          for (int k = 0; k < columns[j].Count; k++) {
            if (Util.VerticalOverlap(list[i].ScreenPosition, columns[j][k].ScreenPosition)) {
              columns[j].Add(list[i]);
              testExecuted = true;
              break;
            }
          }
          if (testExecuted) { break; }
        }
        if (!testExecuted) {
          columns.Add(new List<TraceCircuit>());
          columns.Last().Add(list[i]);
        }
      }
      return columns;
    }

    /// <summary>
    /// Nearest-neighbour walk: the first cut is the circuit closest to a zero-size rectangle at the
    /// design stage's left/top. Each following cut is the remaining circuit closest to the previous
    /// one's screen position. This takes quadratic time in the number of circuits.
    /// </summary>
    private int OptimizeNonBevelCutOrder(Tool tool, int layer, int start) {
      List<TraceCircuit> cuts = circuitControl.GetCutOrderCircuits(tool, layer, false);
      List<TraceCircuit> order = new List<TraceCircuit>();
      TraceCircuit circuit = FindClosestObject(cuts, new RectangleF(designStage.Left, designStage.Top, 0, 0));
      order.Add(circuit);
      cuts.Remove(circuit);

      while (cuts.Count > 0) {
        circuit = FindClosestObject(cuts, order.Last().ScreenPosition);
        order.Add(circuit);
        cuts.Remove(circuit);
      }

      for (int i = 0; i < order.Count; i++) {
        order[i].CutOrder = start + i;
      }

      return start + order.Count;
    }

    /// <summary>
    /// Returns null for an empty list. Ties keep the earlier circuit because the comparison is
    /// strict.
    /// </summary>
    private TraceCircuit FindClosestObject(List<TraceCircuit> list, RectangleF bounds) {
      TraceCircuit closest = null;
      double distance = float.MaxValue;
      double nextDistance;
      for (int i = 0; i < list.Count; i++) {
        nextDistance = GetAverageDistance(list[i].ScreenPosition, bounds);
        if (nextDistance < distance) {
          distance = nextDistance;
          closest = list[i];
        }
      }
      return closest;
    }

    /// <summary>
    /// Averages the distances between matching corners. Example: two equal-size rectangles offset
    /// by (3,4) give 5 at every corner, so 5. With a zero-size bounds2 this is the mean distance
    /// from that point to bounds1's four corners.
    /// </summary>
    private double GetAverageDistance(RectangleF bounds1, RectangleF bounds2) {
      double[] distances = new double[4];
      distances[0] = MathUtil.Hypot(bounds1.Left - bounds2.Left, bounds1.Bottom - bounds2.Bottom);
      distances[1] = MathUtil.Hypot(bounds1.Right - bounds2.Right, bounds1.Bottom - bounds2.Bottom);
      distances[2] = MathUtil.Hypot(bounds1.Left - bounds2.Left, bounds1.Top - bounds2.Top);
      distances[3] = MathUtil.Hypot(bounds1.Right - bounds2.Right, bounds1.Top - bounds2.Top);
      return (distances[0] + distances[1] + distances[2] + distances[3]) / 4;
    } 
    #endregion

    #region Circuit Element Hit Testing

    //USE THIS when selecting a circuit
    private TraceObject FindClosestObject(PointD point, EntityPoints pointType, bool useSelected, List<TraceObject> visibleObjects) {
      // Selected circuits are skipped unless useSelected is set. Objects without a Parent, or
      // whose parent bounds test returns −1, are skipped too. The result gets its closest point of
      // the requested type and that point's handle. An empty TraceObject comes back when nothing
      // qualifies.
      TraceObject closestObject = new TraceObject();
      List<CircuitEntity> entities = new List<CircuitEntity>();
      double minDistance = 9999;
      //Use Visible objects and find the closest Bound.
      foreach (TraceObject visibleObject in visibleObjects) {
        if (!useSelected && circuitControl.FindSelectedCircuit(visibleObject.Circuit) != null) {
          continue;
        }
        //used for hit testing entities using the parent to test with
        int testRes = visibleObject.Parent != null ? (int)visibleObject.Parent.BoundsHitTest(WorldToScreen(point)) : -1;
        double distance = visibleObject.Distance(point, viewPort);
        // check if the parent says its in this bounds, then check the object to see if we are really close.
        if (testRes != -1 && distance < minDistance) {
          // designScale turns the world distance into pixels, matching the 10-pixel tolerance used
          // by PointsAreNear.
          if (distance * designScale <= 10) {
            visibleObject.Point = FindClosestEntityPoint(visibleObject.Entity, point, pointType);
            entities.Clear();
            entities.Add(visibleObject.Entity);
            // FindHandlesByPoint returns one handle per entity, so index 0 is this entity's
            // handle.
            visibleObject.Handle = FindHandlesByPoint(entities, visibleObject.Point)[0];
            closestObject = visibleObject;
          }
          minDistance = distance;
        }
      }
      // Clearing Circuit makes callers treat an unselectable hit as no hit.
      if (closestObject.Circuit != null && !IsObjectSelectable(closestObject.Circuit)) {
        closestObject.Circuit = null;
      }
      return closestObject;
    }

    /// <summary>
    /// TestPointCount is read once for the whole scan. Only Parent and Circuit are set here; Entity
    /// is left for later hit testing.
    /// </summary>
    private List<TraceObject> FindVisibleObjects() {
      List<TraceObject> objects = new List<TraceObject>();
      int testPointCount = TestPointCount;
      for (int i = 0; i < circuitControl.Elements.Count; i++) {
        TraceCircuit traceCircuit = circuitControl.Elements[i] as TraceCircuit;
        //test to see if any part of the circuit is within the boundry... if so ad the traceCircuit
        if (traceCircuit.Circuit.IsInside(viewPort, testPointCount, true)) {
          TraceObject visObject = new TraceObject();
          visObject.Parent = traceCircuit;
          visObject.Circuit = traceCircuit.Circuit;
          objects.Add(visObject);
        }
      }
      return objects;
    }

    /// <summary>
    /// Appends one circuit to the shared visibleObjects list without rescanning every element.
    /// </summary>
    private void AddVisibleObject(TraceCircuit traceCircuit) {
      TraceObject visibleObject = new TraceObject();
      visibleObject.Parent = traceCircuit;
      visibleObject.Circuit = traceCircuit.Circuit;
      visibleObjects.Add(visibleObject);
    }

    /// <summary>
    /// With an empty list it returns null and distance stays 9999. Ties keep the first entity.
    /// </summary>
    private CircuitEntity FindClosestEntity(List<CircuitEntity> entities, PointD point, RectangleF bounds, out double distance) {
      CircuitEntity entity = null;
      double entityDistance = 0;
      distance = 9999;
      foreach (CircuitEntity test in entities) {
        entityDistance = test.GetDistanceFromPoint(point, bounds, TestPointCount);
        if (entityDistance < distance) {
          entity = test;
          distance = entityDistance;
        }
      }
      return entity;
    }

    /// <summary>
    /// Finds the nearest control point, in world units, among unselected visible circuits other
    /// than the moving one. PointD.Empty means there was no candidate or all were 9999 or more
    /// away.
    /// </summary>
    private PointD FindClosestControlPoint(TraceObject movingObject) {
      if (movingObject == null || movingObject.Circuit == null) {
        return PointD.Empty;
      }
      List<PointD> controlPoints;
      PointD controlPoint = PointD.Empty;
      PointD pointOfInterest;
      double diff;
      double minDistance = 9999;
      foreach (TraceObject testObject in visibleObjects) {
        if (testObject.Parent != null && !testObject.Parent.Selected && testObject.Circuit != movingObject.Circuit) {
          controlPoints = testObject.Parent.GetControlPoints();
          for (int i = 0; i < controlPoints.Count; i++) {
            pointOfInterest = controlPoints[i];
            diff = MathUtil.Hypot(pointOfInterest.X - movingObject.Point.X, pointOfInterest.Y - movingObject.Point.Y);
            if (diff < minDistance) {
              controlPoint = pointOfInterest;
              minDistance = diff;
            }
          }
        }
      }
      return controlPoint;
    }

    /// <summary>
    /// Starts from the closest entity. If its nearest handle point is exactly its Start or End,
    /// every other entity with an end within the tolerance is added too, so a shared joint yields
    /// all entities meeting there. entities must not be empty.
    /// </summary>
    private List<CircuitEntity> FindEntitiesByPoint(List<CircuitEntity> entities, PointD point) {
      List<CircuitEntity> foundEntities = new List<CircuitEntity>();
      double distance;
      //first find the closest entity to the point.
      CircuitEntity closestEntity = FindClosestEntity(entities, point, viewPort, out distance);
      foundEntities.Add(closestEntity);
      PointD closestPoint = FindClosestEntityPoint(closestEntity, point, EntityPoints.All);
      // 0.001 is scaled by the current unit's factor from inches.
      double uniquePointTest = 0.001 * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;

      if (closestPoint == closestEntity.Start || closestPoint == closestEntity.End) { //if the closest point is one of the end points, check the others to see if they're the same 
        foreach (CircuitEntity testEntity in entities) {
          if (testEntity != closestEntity) {
            if (closestPoint.IsEqual(testEntity.Start, uniquePointTest) ||
                closestPoint.IsEqual(testEntity.End, uniquePointTest)) {
              foundEntities.Add(testEntity);
            }
          }
        }
      }
      return foundEntities;
    }

    /// <summary>
    /// Handles come back in the same order as entities, matching the parallel lists MoveHandlePoint
    /// expects.
    /// </summary>
    private List<EntityHandle> FindHandlesByPoint(List<CircuitEntity> entities, PointD point) {
      List<EntityHandle> handles = new List<EntityHandle>();
      foreach (CircuitEntity entity in entities) {
        handles.Add(GetEntityHandle(entity, point));
      }
      return handles;
    }

    /// <summary>
    /// Collects entities lying within 0.001, scaled from inches, of test anywhere along them, not
    /// only at their ends. test itself is skipped by reference.
    /// </summary>
    private List<CircuitEntity> FindAttachedEntities(List<CircuitEntity> entities, CircuitEntity test) {
      List<CircuitEntity> foundEntities = new List<CircuitEntity>();
      double minDist = 0.001 * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
      foreach (CircuitEntity entity in entities) {
        if (entity == test) continue;
        else if (TraceIntersect.GetMinDistance(entity, test) < minDist) {
          foundEntities.Add(entity);
        }
      }
      return foundEntities;
    }

    #region Get Entity Points
    /// <summary>
    /// A null entity gives a default PointD. For an ellipse, any type other than All returns the
    /// fixed point at Center plus B on Y, whatever the query point. Otherwise the nearest of the
    /// end or handle points is returned, or a default PointD if none lies under 9999.
    /// </summary>
    private PointD FindClosestEntityPoint(CircuitEntity entity, PointD point, EntityPoints pointType) {
      if (entity == null) {
        return new PointD();
      }
      if (entity.EntityType == CircuitEntityType.Ellipse && pointType != EntityPoints.All) {
        Ellipse ellipse = entity as Ellipse;
        return new PointD(ellipse.Center.X, ellipse.Center.Y + ellipse.B);
      }
      PointD[] points;
      points = pointType == EntityPoints.Ends ? GetEndPoints(entity) : GetHandlePoints(entity);
      PointD closestPoint = new PointD();
      double closestDistance = 9999;
      double newDistance;
      for (int i = 0; i < points.Length; i++) {
        newDistance = MathUtil.Hypot(point.X - points[i].X, point.Y - points[i].Y);
        if (newDistance < closestDistance) {
          closestPoint = points[i];
          closestDistance = newDistance;
        }

      }
      return closestPoint;
    }  
    #endregion
    #endregion
  } 
}
