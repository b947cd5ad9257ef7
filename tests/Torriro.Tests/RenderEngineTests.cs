// Tests of Torriro.Common.Project.RenderEngine: the off-screen render of a design, the design
// viewer's moves, resizes, layout actions, undo and guide snapping, and the trace viewer's drawing,
// joining and undo.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Torriro.Common;
using Torriro.Common.Core;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Common.Project.Drawing;
using Torriro.Common.Project.RenderEngine;
using Xunit;

namespace Torriro.Tests
{
	internal static class ViewerDesigns
	{
		/// <summary>
		/// A 16 x 20 design with rectangular one-layer openings at the given places and sizes.
		/// </summary>
		public static DesignProject Design(params RectangleF[] openings)
		{
			DesignProject design = new DesignProject(16, 20);
			foreach (RectangleF r in openings)
			{
				TemplateOpening opening = design.AddTemplateOpening(WizTemplates.IDToGuid(101), r.Width, r.Height);
				opening.X = r.X;
				opening.Y = r.Y;
			}
			return design;
		}

		/// <summary>
		/// A viewer of the design, as the program lays one out.
		/// </summary>
		public static ProjectViewer Viewer(DesignProject design)
		{
			ProjectViewer viewer = new KeyViewer();
			viewer.SetBounds(0, 0, 320, 400);
			viewer.Design = design;
			viewer.UpdateViewer();
			return viewer;
		}

		public static OpeningSprite Sprite(ProjectViewer viewer, int index)
		{
			return viewer.DesignSprites.OfType<OpeningSprite>().First(s => s.Opening == viewer.Design.Elements[index]);
		}
	}

	/// <summary>
	/// A design viewer whose keys a test can press.
	/// </summary>
	internal class KeyViewer : ProjectViewer
	{
		public bool Press(Keys keys)
		{
			Message message = new Message();
			return ProcessCmdKey(ref message, keys);
		}
	}

	public class RenderEngineRenderTests
	{
		[Fact]
		public void ADesignRendersWithItsOpeningsShowingWhatLiesUnderTheMat()
		{
			DesignProject design = ViewerDesigns.Design(new RectangleF(2, 3, 4, 5), new RectangleF(8, 12, 6, 4));
			Bitmap image = (Bitmap)ProjectRender.RenderProject(design, "two openings", 320, 400, Guid.Empty, null, Color.White, false, false);
			float scale = (float)image.Tag;
			float left = (image.Width - 16 * scale) / 2, top = (image.Height - 20 * scale) / 2;
			Func<float, float, Color> at = (x, y) => image.GetPixel((int)(left + x * scale), (int)(top + (20 - y) * scale));

			Color mat = at(12, 4);
			Assert.Equal(mat, at(1, 19));
			Assert.NotEqual(mat, at(4, 5.5f));
			Assert.NotEqual(mat, at(11, 14));
			Assert.Equal(at(4, 5.5f), at(11, 14));
			// Beside an opening the mat shows again.
			Assert.Equal(mat, at(6.5f, 5.5f));
		}
		[Fact]
		public void ATemplatePictureShowsItsOpeningOnTheEightByTenMat()
		{
			ProjectViewer viewer = ViewerDesigns.Viewer(new DesignProject(8, 10));
			ProjectRender.RenderTemplateBitmap(viewer, 101);
			TemplateOpening opening = Assert.Single(viewer.Design.Elements.OfType<TemplateOpening>());
			Assert.Equal(new SizeF(8, 10), new SizeF(viewer.Design.OutsideWidth, viewer.Design.OutsideHeight));
			Assert.Equal(new RectangleF(2, 2, 4, 6), new RectangleF(opening.X, opening.Y, opening.Width, opening.Height));
		}
	}

	public class RenderEngineProjectViewerTests
	{
		[Fact]
		public void ArrowKeysMoveAndResizeTheSelectedOpeningAndUndoPutsItBack()
		{
			DesignProject design = ViewerDesigns.Design(new RectangleF(2, 3, 4, 5));
			KeyViewer viewer = (KeyViewer)ViewerDesigns.Viewer(design);
			OpeningSprite sprite = ViewerDesigns.Sprite(viewer, 0);
			viewer.SelectSprite(ProjectViewer.ControlLayerStyle.Selection, sprite);
			float step = CoreGlobals.CurrentUnitOfMeasureIncrement;
			RectangleF screenBefore = sprite.ScreenBounds;

			Assert.True(viewer.Press(Keys.Right));
			Assert.Equal(2 + step, sprite.Opening.X, 4);
			Assert.True(sprite.ScreenBounds.X > screenBefore.X);

			// A resize by key records no undo itself; the caller records the state before it.
			float cut = sprite.Opening.Circuits.GetBoundsRec(true).Height;
			viewer.AddElementsToUndo(UndoType.ElementChange);
			design.UndoStack.CloseGroup();
			Assert.True(viewer.Press(Keys.Shift | Keys.Up));
			Assert.Equal(5 + step, sprite.Opening.Height, 4);
			// The opening's cut is built again for its new size.
			Assert.Equal(cut + step, sprite.Opening.Circuits.GetBoundsRec(true).Height, 3);

			viewer.Undo();
			Assert.Equal(5, sprite.Opening.Height, 4);
			Assert.Equal(cut, sprite.Opening.Circuits.GetBoundsRec(true).Height, 3);
			viewer.Undo();
			Assert.Equal(2, sprite.Opening.X, 4);
			Assert.Equal(screenBefore, sprite.ScreenBounds);
		}

		[Fact]
		public void ThreeOpeningsAlignAtTheTopAndSpaceEvenlyAndUndoRestoresThem()
		{
			DesignProject design = ViewerDesigns.Design(new RectangleF(1, 2, 3, 4), new RectangleF(5, 6, 2, 2), new RectangleF(11, 4, 3, 3));
			ProjectViewer viewer = ViewerDesigns.Viewer(design);
			viewer.SelectAllObjects(ProjectViewer.ControlLayerStyle.Selection);
			List<MatElement> e = design.Elements;

			viewer.AlignElements(AlignmentMode.TopAligned);
			Assert.Equal(8, e[0].Top, 4);
			Assert.Equal(8, e[1].Top, 4);
			Assert.Equal(8, e[2].Top, 4);

			viewer.SpaceSelectedElementsEqual(SpacingDirection.Horizontal, false);
			Assert.Equal(1, e[0].X, 4);
			Assert.Equal(11, e[2].X, 4);
			Assert.Equal(e[1].X - e[0].Right, e[2].X - e[1].Right, 4);
			Assert.Equal(6.5f, e[1].X, 4);

			viewer.Undo();
			Assert.Equal(5, e[1].X, 4);
			viewer.Undo();
			Assert.Equal(new[] { 2f, 6f, 4f }, e.Select(o => o.Y).ToArray());
		}

		[Fact]
		public void AnOpeningDraggedNearAGuideSnapsOntoIt()
		{
			DesignProject design = ViewerDesigns.Design(new RectangleF(2, 3, 4, 5));
			ProjectViewer viewer = ViewerDesigns.Viewer(design);
			viewer.AddGuide(GuideDirection.Vertical, new PointF(7, 10));
			OpeningSprite sprite = ViewerDesigns.Sprite(viewer, 0);
			viewer.SelectSprite(ProjectViewer.ControlLayerStyle.Selection, sprite);

			// A drag of the body that leaves the outer left edge (the top layer's, with its
			// reveal) 4 pixels short of the guide.
			float edge = viewer.Selection.LeftMost.X;
			float reveal = sprite.Opening.X - edge;
			PointF start = viewer.WorldToScreen(sprite.Opening.Center);
			Assert.Equal(HandleLocation.Inside, viewer.Selection.HitTest(start));
			float dx = (7 - edge) * viewer.DesignScale - 4;
			viewer.Selection.Move(start, viewer.ControlLayers.ControlPoint(Point.Round(start)), new PointF(start.X + dx, start.Y));
			Assert.Equal(7, viewer.Selection.LeftMost.X, 3);
			Assert.Equal(7 + reveal, sprite.Opening.X, 3);
			Assert.Contains(viewer.Snaps, s => s.Type == SnapTargetType.Guide);

			// Three units away no edge and no centre is near enough to snap.
			PointF from = viewer.WorldToScreen(sprite.Opening.Center);
			viewer.Selection.Move(from, viewer.ControlLayers.ControlPoint(Point.Round(from)), new PointF(from.X - 3 * viewer.DesignScale, from.Y));
			Assert.Equal(4, viewer.Selection.LeftMost.X, 3);
			Assert.DoesNotContain(viewer.Snaps, s => s.Type == SnapTargetType.Guide);
		}
	}

	public class RenderEngineTraceViewerTests
	{
		/// <summary>
		/// A trace viewer that a test can click, as a user draws.
		/// </summary>
		private class ClickViewer : TraceViewer
		{
			public void Click(PointD world, MouseButtons button = MouseButtons.Left)
			{
				Point p = Point.Round(WorldToScreen(world));
				OnMouseMove(new MouseEventArgs(MouseButtons.None, 0, p.X, p.Y, 0));
				OnMouseDown(new MouseEventArgs(button, 1, p.X, p.Y, 0));
				OnMouseUp(new MouseEventArgs(button, 1, p.X, p.Y, 0));
			}
		}

		[Fact]
		public void ALineAndAnArcDrawnApartJoinIntoOneCircuitAndUndoSeparatesThem()
		{
			ClickViewer viewer = new ClickViewer();
			viewer.SetBounds(0, 0, 400, 400);
			viewer.DesignSize = new SizeF(10, 10);
			viewer.TraceMode = TraceMode.Draw;

			// Each drawing ends with its element, so the line and the arc are two circuits.
			viewer.ContinuousDrawing = false;
			viewer.DrawingMode = DrawingMode.DrawLine;
			viewer.Click(new PointD(2, 2));
			viewer.Click(new PointD(6, 2));
			viewer.DrawingMode = DrawingMode.DrawArc;
			viewer.Click(new PointD(6, 2));
			viewer.Click(new PointD(7, 3));
			viewer.Click(new PointD(6, 4));

			Assert.Equal(2, viewer.TotalCircuits);
			Assert.Equal(CircuitEntityType.Line, ((TraceCircuit)viewer.CircuitElements[0]).Circuit.Entities.Single().EntityType);
			Assert.Equal(CircuitEntityType.Arc, ((TraceCircuit)viewer.CircuitElements[1]).Circuit.Entities.Single().EntityType);

			viewer.TraceMode = TraceMode.Edit;
			viewer.SelectAll(false);
			viewer.JoinSelectedFragments();
			Assert.Equal(1, viewer.TotalCircuits);
			Circuit joined = ((TraceCircuit)viewer.CircuitElements[0]).Circuit;
			Assert.Equal(2, joined.Entities.Count);
			Assert.False(joined.Closed);

			viewer.Undo();
			Assert.Equal(2, viewer.TotalCircuits);
			Assert.All(viewer.CircuitElements, c => Assert.Single(((TraceCircuit)c).Circuit.Entities));
		}

		[Fact]
		public void ACircuitMovedByArrowNearAGuideSnapsOntoIt()
		{
			TraceViewer viewer = new TraceViewer();
			viewer.SetBounds(0, 0, 400, 400);
			viewer.DesignSize = new SizeF(10, 10);
			viewer.TraceMode = TraceMode.Edit;
			Circuit circuit = new Circuit(CMCTool.ToolFromBevelType(BevelType.Normal), 0);
			circuit.PathStart(1, 1);
			circuit.PathLine(4.9f, 3);
			viewer.AddCircuits(new Circuits { circuit });
			viewer.AddGuide(GuideDirection.Vertical, new PointF(5, 0));
			viewer.SelectAll(false);

			// One step right leaves the right end a few pixels short of the guide; it snaps on.
			viewer.MoveSelectedElements(Keys.Right, false, false, false);
			Assert.Equal(5, circuit.GetBoundsRec().Right, 3);

			// With Shift the step is taken as it is.
			viewer.MoveSelectedElements(Keys.Right, false, false, true);
			Assert.Equal(5 + CoreGlobals.CurrentUnitOfMeasureIncrement, circuit.GetBoundsRec().Right, 3);
		}
	}

	/// <summary>
	/// The design viewer's keyboard resize to the next Ctrl step.
	/// </summary>
	public class RenderEngineProjectViewerStepTests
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

	/// <summary>
	/// The trace viewer's breaking and exploding of circuits beside a temporary one.
	/// </summary>
	public class RenderEngineTemporaryCircuitTests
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
