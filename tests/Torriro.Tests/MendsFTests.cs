// Tests of the mends in part 018: the design viewer's keyboard resize and the trace viewer's
// breaking and exploding of circuits beside a temporary one.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Torriro.Common;
using Torriro.Common.Core;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Common.Project.RenderEngine;
using Xunit;

namespace Torriro.Tests
{
	public class MendsFProjectViewerTests
	{
		[Fact]
		public void CtrlShiftArrowTakesEachSelectedOpeningToTheNextCtrlStep()
		{
			DesignProject design = ViewerDesigns.Design(new RectangleF(1, 2, 3.9f, 4), new RectangleF(8, 2, 4.6f, 4));
			KeyViewer viewer = (KeyViewer)ViewerDesigns.Viewer(design);
			viewer.SelectAllObjects(ProjectViewer.ControlLayerStyle.Selection);
			float step = CoreGlobals.CurrentUnitOfMeasureCtrlIncrement;

			// Each opening's width goes to its own next multiple of the Ctrl step.

			Assert.True(viewer.Press(Keys.Control | Keys.Shift | Keys.Right));
			Assert.Equal((float)Math.Ceiling(3.9f / step) * step, design.Elements[0].Width, 4);
			Assert.Equal((float)Math.Ceiling(4.6f / step) * step, design.Elements[1].Width, 4);
		}
	}

	public class MendsFTraceViewerTests
	{
		/// <summary>
		/// A square and a temporary helper line (as a letter baseline is) beside it.
		/// </summary>
		private static TraceViewer ViewerWithTemporaryLine()
		{
			TraceViewer viewer = new TraceViewer();
			viewer.SetBounds(0, 0, 400, 400);
			viewer.DesignSize = new SizeF(10, 10);
			Circuit square = new Circuit(CMCTool.ToolFromBevelType(BevelType.Normal), 0);
			PointD[] corners = { new PointD(1, 1), new PointD(4, 1), new PointD(4, 4), new PointD(1, 4) };
			for (int i = 0; i < 4; i++)
				square.Entities.Add(new Line(corners[(i + 1) % 4]) { Start = corners[i] });
			Circuit baseline = new Circuit(CMCTool.ToolFromBevelType(BevelType.Guide), 0);
			baseline.Entities.Add(new Line(new PointD(0, 6)) { Start = new PointD(9, 6) });
			baseline.Temporary = true;
			viewer.AddCircuits(new Circuits { square, baseline });
			return viewer;
		}

		private static int Temporaries(TraceViewer viewer)
		{
			return viewer.CircuitElements.Count(e => e.Temporary);
		}

		[Fact]
		public void BreakingAllIntersectionsKeepsATemporaryCircuitOnce()
		{
			TraceViewer viewer = ViewerWithTemporaryLine();
			viewer.BreakAllIntersections();
			Assert.Equal(1, Temporaries(viewer));
			Assert.Equal(2, viewer.TotalCircuits);
		}

		[Fact]
		public void UndoOfExplodeAllKeepsATemporaryCircuitOnce()
		{
			TraceViewer viewer = ViewerWithTemporaryLine();
			viewer.ExplodeAll();
			Assert.Equal(5, viewer.TotalCircuits);
			viewer.Undo();
			Assert.Equal(1, Temporaries(viewer));
			Assert.Equal(2, viewer.TotalCircuits);
		}
	}
}
