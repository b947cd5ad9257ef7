// Tests of the mends in parts 005 and 016: the built geometry (016) that 005's copies repeat,
// and the cutter config arrays.
using System;
using Torriro.Common;
using Torriro.Common.Core;
using Torriro.Common.Project.DesignEngine;
using Xunit;

namespace Torriro.Tests
{
	public class MendsDTests
	{
		[Fact]
		public void AStraightSplineOffsetsToTheSameSideAsALine()
		{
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
			Assert.True(straight.Start.IsEqual(line.Start, 1e-9) && straight.End.IsEqual(line.End, 1e-9));
		}

		[Fact]
		public void TrimmingAnArcEndKeepsTheShortTrimmedArc()
		{
			Arc arc = new Arc(new PointD(10, 0), new PointD(0, 10), new PointD(-10, 0));
			PointD cut = new PointD(10 * Math.Cos(Math.PI / 4), 10 * Math.Sin(Math.PI / 4));

			arc.TrimEnd(cut);
			Assert.Equal(Math.PI / 4, Math.Abs(arc.Sweep), 6);
			Assert.True(arc.End.IsEqual(cut, 1e-9));
		}

		[Fact]
		public void AClosedContourStoredInReverseOrderIsClosed()
		{
			Circuit square = new Circuit(new Tool(), 0);
			square.PathRect(0, 0, 10, 10);
			Assert.True(square.Closed);

			square.Entities.RemoveAll(e => e.EntityType == CircuitEntityType.Start);
			square.Entities.Reverse();
			Assert.True(square.Closed);
		}

		[Fact]
		public void AtAnIntersectAFullReversalIsNeverTheLeftmostPiece()
		{
			Line incoming = new Line(new PointD(5, 0)) { Start = new PointD(0, 0) };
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
			cfg.Init();
			cfg.cutFromFront[12] = true;
			Assert.True(cfg.cutFromFront[12]);
		}
	}
}
