// Tests of Torriro.Common.Project.DesignEngine: the cut order and outside paths of Circuits, entity
// offset and intersects, and the cutter config files ConvertConfig reads, writes and recreates from
// the shipped baseline.
using System;
using System.Drawing;
using System.IO;
using Torriro.Common;
using Torriro.Common.Core;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Xunit;

namespace Torriro.Tests
{
	public class DesignEngineCircuitsTests
	{
		/// <summary>
		/// Builds a closed rectangle circuit on layer 0 for the given tool, from corner (x1, y1) to
		/// corner (x2, y2).
		/// </summary>
		private static Circuit Rect(Tool tool, float x1, float y1, float x2, float y2)
		{
			Circuit c = new Circuit(tool, 0);
			c.PathRect(x1, y1, x2, y2);
			return c;
		}

		[Fact]
		public void InsidesAreCutBeforeWhatHoldsThemAndCutOrderIsShortestFirst()
		{
			Tool tool = new Tool();
			// The outer square (0,0)-(20,20) holds inner (5,5)-(10,8), and apart (30,0)-(40,12)
			// touches neither. Their perimeters are 80, 16 and 44.
			Circuit outer = Rect(tool, 0, 0, 20, 20), inner = Rect(tool, 5, 5, 10, 8), apart = Rect(tool, 30, 0, 40, 12);
			// They are added with inner last, so each sort has to move it forward.
			Circuits circuits = new Circuits { outer, apart, inner };

			// NestSort is expected to put inner ahead of outer, which holds it, and to leave outer
			// and apart in their added order.
			circuits.NestSort();
			Assert.Same(inner, circuits[0]);
			Assert.Equal(new[] { outer, apart }, new[] { circuits[1], circuits[2] });

			// The expected order inner, apart, outer follows the perimeters 16, 44 and 80, and
			// still cuts inner before the square around it.
			circuits.CutOrderSort();
			Assert.Equal(new[] { inner, apart, outer }, circuits.ToArray());
		}

		[Fact]
		public void OutsidePathsStartNearestTheOriginAndOnlyTheLastOutsideIsRemoved()
		{
			Circuits circuits = new Circuits();
			// This is the first outside in the list. RemoveOutsides is expected to keep it, as the
			// Layer 0 check below shows.
			circuits.AddOutsidePath(new CMCBevelTool(BevelToolType.NormalOutside), 0, 10, 5);
			// A second outside on layer 1 that traces a 10 by 5 rectangle starting at (10,5), the
			// corner farthest from the origin.
			Circuit moved = new Circuit(new CMCBevelTool(BevelToolType.NormalOutside), 1);
			moved.PathStart(10, 5);
			moved.PathLine(10, 0);
			moved.PathLine(0, 0);
			moved.PathLine(0, 5);
			moved.PathLine(10, 5);
			circuits.Add(moved);
			// A plain-tool opening whose start at (2,2) is checked again after the outside starts
			// are optimized.
			Circuit opening = Rect(new Tool(), 2, 2, 4, 4);
			circuits.Add(opening);

			circuits.OptimizeOutsideStarts();
			// The rectangle now starts at (0,0), the corner nearest the origin. Its next line ends
			// at (0,5), so travel keeps its old direction. It still has a Start and four lines.
			Assert.Equal(CircuitEntityType.Start, moved.Entities[0].EntityType);
			Assert.Equal(new PointD(0, 0), moved.Entities[0].Points[0]);
			Assert.Equal(new PointD(0, 5), moved.Entities[1].End);
			Assert.Equal(5, moved.Entities.Count);
			Assert.Equal(new PointD(2, 2), opening.Entities[0].Points[0]);

			// Only the layer-1 outside, the last outside in the list, is removed. The layer-0
			// outside and the opening keep their order.
			circuits.RemoveOutsides();
			Assert.Equal(2, circuits.Count);
			Assert.Equal(0, circuits[0].Layer);
			Assert.Same(opening, circuits[1]);
		}
	}

	public class DesignEngineGeometryTests
	{
		[Fact]
		public void LinesOffsetToTheRightOfTravelAndSplitAtAnIntersect()
		{
			Circuit square = new Circuit(new Tool(), 0);
			square.PathRect(0, 0, 10, 10);
			// Each entity of the square, the Start entity included, is offset by 2.
			foreach (CircuitEntity e in square.Entities)
				e.Offset(2);
			// The first two lines after the Start run up from (0,0) to (0,10) and across to
			// (10,10). Offsetting moves the up line to x = 2 and the across line to y = 8, which
			// is the right of each line's travel. The lines keep their full length.
			Line up = (Line)square.Entities[1], across = (Line)square.Entities[2];
			Assert.True(up.Start.IsEqual(new PointD(2, 0), 1e-9) && up.End.IsEqual(new PointD(2, 10), 1e-9));
			Assert.True(across.Start.IsEqual(new PointD(0, 8), 1e-9) && across.End.IsEqual(new PointD(10, 8), 1e-9));

			// (2,7) lies 7 of the 10 units along the offset up line, which is where the fraction
			// 0.7 passed to Split comes from.
			CircuitEntityIntersect intersect = new CircuitEntityIntersect { Coord = new PointD(2, 7) };
			// Split shortens up so that it ends at the intersect and returns the rest of the line,
			// (2,7) to (2,10), as a new piece.
			Line tail = (Line)up.Split(intersect, 0.7);
			Assert.Equal(new PointD(2, 7), up.End);
			Assert.Equal(new PointD(2, 7), tail.Start);
			Assert.True(tail.End.IsEqual(new PointD(2, 10), 1e-9));
			// Splitting the remaining piece at (2,9) with a fraction of 0.5 is expected to give no
			// new piece.
			Assert.Null(tail.Split(new CircuitEntityIntersect { Coord = new PointD(2, 9) }, 0.5));
		}

		[Fact]
		public void AMergedOutlineScaledBackStaysOnItsJunctions()
		{
			Circuits circuits = new Circuits();
			// The point pairs trace two overlapping rectangles, (0,0)-(3,2) and (1,1)-(4,3).
			PathStringUtil.Parse("U:1;F0:0,0;L:0,2;L:3,2;L:3,0;L:0,0;F0:1,1;L:1,3;L:4,3;L:4,1;L:1,1;", circuits, 0, true);
			Circuits merged = Merge.MergeCircuits(circuits, 1);
			Assert.Single(merged);
			// Entity 0 is skipped. Each later entity's enter and exit intersects must sit on its
			// own start and end.
			for (int i = 1; i < merged[0].Entities.Count; i++)
			{
				CircuitEntity e = merged[0].Entities[i];
				Assert.True(e.EnterIntersect.Coord.IsEqual(e.Start, 1e-6) && e.ExitIntersect.Coord.IsEqual(e.End, 1e-6));
			}
		}

		[Fact]
		public void AtAnIntersectTheLeftmostOutgoingPieceIsTaken()
		{
			// The incoming line ends at (5,0) heading east. From there, left turns north, straight
			// carries on east and right turns south.
			Line incoming = new Line(new PointD(5, 0)) { Start = new PointD(0, 0) };
			Line left = new Line(new PointD(5, 5)) { Start = new PointD(5, 0) };
			Line straight = new Line(new PointD(10, 0)) { Start = new PointD(5, 0) };
			Line right = new Line(new PointD(5, -5)) { Start = new PointD(5, 0) };
			// Angles are set on every line before LeftmostOut compares them.
			foreach (Line l in new[] { incoming, left, straight, right })
				l.SetAngles();
			CircuitEntityIntersect intersect = new CircuitEntityIntersect();
			// The lines are added right, straight, left, so the leftmost piece is not the first
			// one in the list.
			intersect.OutEntities.AddRange(new CircuitEntity[] { right, straight, left });

			Assert.Same(left, intersect.LeftmostOut(incoming));
			// With the north turn gone, going straight is more to the left than the south turn.
			intersect.OutEntities.Remove(left);
			Assert.Same(straight, intersect.LeftmostOut(incoming));
		}
	}

	public class DesignEngineConvertConfigTests
	{
		private static string NewFolder()
		{
			// A unique folder under the temp path for each run. The test deletes it in its finally
			// block.
			string dir = Path.Combine(Path.GetTempPath(), "designengine-" + Guid.NewGuid());
			Directory.CreateDirectory(dir);
			return dir;
		}

		[Fact]
		public void SavedConfigsLoadBackScaledAndMissingFilesChangeNothing()
		{
			string dir = NewFolder();
			try
			{
				ConvertConfig cfg = new ConvertConfig();
				cfg.name = "Shop";
				cfg.bevel.forward.interiorBU = 1.5;
				cfg.ninety.master.plungeCount = 3;
				cfg.pen[8].xAdj = -2;
				cfg.creaseMaster.overcut = 4;
				cfg.xHome = 7;
				cfg.ignoreDense = true;
				// Save is given a path with no extension, and the file is written as shop.cfg.
				cfg.Save(Path.Combine(dir, "shop"));
				Assert.True(File.Exists(Path.Combine(dir, "shop.cfg")));

				ConvertConfig read = new ConvertConfig();
				// Loading at a scale of 2 doubles the lengths: 1.5 becomes 3, -2 becomes -4 and 7
				// becomes 14. The count of 3, the name, the flag and the crease overcut of 4 are
				// expected unchanged.
				read.Load(Path.Combine(dir, "shop.cfg"), 2.0);
				Assert.Equal("Shop", read.name);
				Assert.Equal(3.0, read.bevel.forward.interiorBU);
				Assert.Equal(3, read.ninety.master.plungeCount);
				Assert.Equal(-4.0, read.pen[8].xAdj);
				Assert.Equal(14.0, read.xHome);
				Assert.True(read.ignoreDense);
				Assert.Equal(4.0, read.creaseMaster.overcut);
				Assert.Equal(0.0, read.creaseMaster.backup);
				Assert.Equal(3 * 846.5, read.vinylMaster.yAdj, 3);

				// Loading a file that does not exist leaves the values already loaded in place.
				read.Load(Path.Combine(dir, "none.cfg"));
				Assert.Equal("Shop", read.name);
			}
			finally
			{
				Directory.Delete(dir, true);
			}
		}

		[Fact]
		public void BoundaryErrorsAreKeptOncePerTypeValueAndLayer()
		{
			ConvertConfig cfg = new ConvertConfig();
			Assert.False(cfg.IsOutOfBounds);
			cfg.BoundsFail(ConvertConfig.BoundaryType.Edge, 2, 1);
			// The same type, value and layer a second time adds no entry, so the four calls keep
			// three errors.
			cfg.BoundsFail(ConvertConfig.BoundaryType.Edge, 2, 1);
			cfg.BoundsFail(ConvertConfig.BoundaryType.Clamp, 2, 1);
			cfg.BoundsFail(ConvertConfig.BoundaryType.Edge, 3, 0);

			Assert.Equal(3, cfg.BoundaryErrors.Count);
			Assert.True(cfg.IsFailed(ConvertConfig.BoundaryType.Clamp, 2, 1));
			// IsFailed matches all three arguments. This call differs from a kept error only in
			// its last argument.
			Assert.False(cfg.IsFailed(ConvertConfig.BoundaryType.Clamp, 2, 0));
			// These results follow the third argument of BoundsFail: one error was recorded with 0
			// there, and none with 2.
			Assert.True(cfg.IsOutOfBoundsByIndex(0));
			Assert.False(cfg.IsOutOfBoundsByIndex(2));

			cfg.BoundsErrorsReset();
			Assert.False(cfg.IsOutOfBounds);
		}
	}

	public class DesignEngineBaselineTests : DataFolderTest
	{
		[Fact]
		public void RecreateFromBaselineNeedsTheBaselineAndWritesTheConfigs()
		{
			// The path to configs.dat is joined with a backslash by hand, under the wiz path.
			string configs = Localization.GetWizPath() + "\\Configs\\configs.dat";
			// With no baseline file present, RecreateFromBaseline returns false and writes no
			// configs.dat.
			Assert.False(ConvertConfig.RecreateFromBaseline(BimType.Net532));
			Assert.False(File.Exists(configs));

			// The shipped baseline is found three folders above the test's output folder, in the
			// DesignEngine project's data folder.
			string shipped = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../Torriro.Common.Project.DesignEngine/data/Configs/baseline8000.dat");
			// The baseline is copied under the test's data folder, where RecreateFromBaseline is
			// expected to find it.
			Directory.CreateDirectory(Path.Combine(folder, "Configs"));
			File.Copy(shipped, Path.Combine(folder, "Configs", "baseline8000.dat"));
			Assert.True(ConvertConfig.RecreateFromBaseline(BimType.Net532));

			ConvertConfig read = new ConvertConfig();
			// The recreated configs.dat is read at the default scale.
			read.Load(configs);
			Assert.Equal("Standard", read.name);
			Assert.Equal(-2 * 846.5, read.creaseMaster.backup, 3);
		}
	}

	/// <summary>
	/// Spline and arc offsets and trims, contour closure and intersects of the DesignEngine geometry
	/// (which Torriro.Plugins.PluginUtil's copies repeat), and the cutter config arrays.
	/// </summary>
	public class DesignEngineCornerCaseTests
	{
		[Fact]
		public void AStraightSplineOffsetsToTheSameSideAsALine()
		{
			// A spline through four points on the x axis, finished once its points are added, so
			// it is a straight run from (0,0) to (3,0).
			Spline straight = new Spline();
			straight.Start = new PointD(0, 0);
			straight.AddPoint(new PointD(1, 0));
			straight.AddPoint(new PointD(2, 0));
			straight.AddPoint(new PointD(3, 0));
			straight.Finish();
			Line line = new Line(new PointD(3, 0)) { Start = new PointD(0, 0) };
			line.SetAngles();

			straight.Offset(2);
			line.Offset(2);
			// Offset by 2, the spline's start and end must land where the line's do.
			Assert.True(straight.Start.IsEqual(line.Start, 1e-9) && straight.End.IsEqual(line.End, 1e-9));
		}

		[Fact]
		public void AnEllipseOffsetsToTheSameSideAsItsSplinesAndKeepsItsCentre()
		{
			Circuit splines = new Circuit(new Tool(), 0);
			// An ellipse centred at (10,10) with radii 4 and 2, turned into splines by
			// ArcToSpline.
			splines.PathEllipse(new PointD(10, 10), new PointD(4, 2));
			splines.ArcToSpline();
			Ellipse ellipse = new Ellipse(new PointD(10, 10), 4, 2);

			splines.Entities[0].Offset(1);
			// An offset of 1 gives radii 3 and 1, so the ellipse shrinks. Its start must still
			// match that of the first offset spline.
			ellipse.Offset(1);
			Assert.True(ellipse.Start.IsEqual(splines.Entities[0].Start, 1e-9));
			Assert.Equal(new[] { 3.0, 1.0 }, new[] { ellipse.A, ellipse.B });
			Assert.Equal(new PointD(10, 10), ellipse.Center);
			// The ellipse keeps its centre as its first point.
			Assert.Equal(ellipse.Center, ellipse.Points[0]);
		}

		[Fact]
		public void TrimmingAnArcEndKeepsTheShortTrimmedArc()
		{
			// All three points lie on the circle of radius 10 about the origin. The cut is the
			// point at 45 degrees on that circle.
			Arc arc = new Arc(new PointD(10, 0), new PointD(0, 10), new PointD(-10, 0));
			PointD cut = new PointD(10 * Math.Cos(Math.PI / 4), 10 * Math.Sin(Math.PI / 4));

			arc.TrimEnd(cut);
			// The sweep is pi/4, the 45 degrees from (10,0) to the cut, not the 7pi/4 of the long
			// way round.
			Assert.Equal(Math.PI / 4, Math.Abs(arc.Sweep), 6);
			Assert.True(arc.End.IsEqual(cut, 1e-9));
		}

		[Fact]
		public void AClosedContourStoredInReverseOrderIsClosed()
		{
			Circuit square = new Circuit(new Tool(), 0);
			square.PathRect(0, 0, 10, 10);
			Assert.True(square.Closed);

			// With the Start entity removed and the lines in reverse order, the square must still
			// count as closed.
			square.Entities.RemoveAll(e => e.EntityType == CircuitEntityType.Start);
			square.Entities.Reverse();
			Assert.True(square.Closed);
		}

		[Fact]
		public void AtAnIntersectAFullReversalIsNeverTheLeftmostPiece()
		{
			Line incoming = new Line(new PointD(5, 0)) { Start = new PointD(0, 0) };
			// Back returns exactly along the incoming line, while right turns south. Right is
			// expected to be chosen.
			Line back = new Line(new PointD(0, 0)) { Start = new PointD(5, 0) };
			Line right = new Line(new PointD(5, -5)) { Start = new PointD(5, 0) };
			foreach (Line l in new[] { incoming, back, right })
				l.SetAngles();
			CircuitEntityIntersect intersect = new CircuitEntityIntersect();
			intersect.OutEntities.AddRange(new CircuitEntity[] { back, right });

			Assert.Same(right, intersect.LeftmostOut(incoming));
		}

		[Fact]
		public void AfterInitEveryLayerKeepsItsCutFromFrontEntry()
		{
			ConvertConfig cfg = new ConvertConfig();
			// After Init, index 12 of cutFromFront exists and keeps a value written to it.
			cfg.Init();
			cfg.cutFromFront[12] = true;
			Assert.True(cfg.cutFromFront[12]);
		}
	}
}
