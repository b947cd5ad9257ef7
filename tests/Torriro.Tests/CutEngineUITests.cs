// Tests of the cut engine UI: the nesting viewer places designs layer by layer on sheets, a layer
// is dragged and the change undone.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.CutEngine.UI;
using Torriro.Designer.Business;
using Xunit;

namespace Torriro.Tests
{
	public class CutEngineUINestViewerTests
	{
		/// <summary>
		/// Lifts the protected mouse handlers into a public Drag, so the test can move a layer
		/// without real input.
		/// </summary>
		private class DraggableNestViewer : NestViewer
		{
			public void Drag(PointF from, PointF to)
			{
				OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, (int)from.X, (int)from.Y, 0));
				OnMouseMove(new MouseEventArgs(MouseButtons.Left, 0, (int)to.X, (int)to.Y, 0));
				// One press, one move and one release; the points are cut down to whole pixels, so
				// the grip point must not depend on fractions.
				OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, (int)to.X, (int)to.Y, 0));
			}
		}

		[Fact]
		public void DesignsArePlacedLayerByLayerAndADraggedLayerIsPutBackByUndo()
		{
			using (var viewer = new DraggableNestViewer { SheetSize = new SizeF(32, 40) })
			{
				// Gives the viewer a client area, so that WorldToScreen has something to map onto.
				viewer.SetBounds(0, 0, 420, 520);
				viewer.AddSheet(Guid.Empty);
				TProjectRec rose = DesignerDataFolderTest.NewDesign("rose.wzx", Guid.Empty);
				TProjectRec tulip = DesignerDataFolderTest.NewDesign("tulip.wzx", Guid.Empty);
				viewer.AddProjectSource(new NestSource(rose, rose.Design));
				viewer.AddDesignToSheet(rose.ID.Value, "rose", new PointF(1, 1));
				viewer.AddProjectSource(new NestSource(tulip, tulip.Design));
				viewer.AddDesignToSheet(tulip.ID.Value, "tulip", new PointF(18, 1));

				Assert.Equal(2, viewer.SheetCount);
				// Layer 0 of each design goes on sheet 0 and layer 1 on sheet 1.
				Assert.Equal(new[] { 0, 0 }, viewer.NestLayout[0].Select(layer => layer.LayerNum).ToArray());
				Assert.Equal(new[] { 1, 1 }, viewer.NestLayout[1].Select(layer => layer.LayerNum).ToArray());
				Assert.Equal(2, viewer.SheetSprites.Count);

				NestLayer layer = viewer.NestLayout[0].Single(l => l.ProjectID == tulip.ID);
				PointF grip = viewer.WorldToScreen(new PointF(20, 2));
				// Moving up by 20 × DesignScale screen pixels moves the layer 20 world units, so Y
				// goes from 1 to 21 and X stays at 18.
				viewer.Drag(grip, new PointF(grip.X, grip.Y - 20 * viewer.DesignScale));
				Assert.Equal(1, viewer.SelectionCount);
				Assert.Equal(18, layer.Location.X, 1);
				Assert.Equal(21, layer.Location.Y, 1);
				Assert.False(viewer.NestLayout[0].HasOverlappingLayers);

				Assert.True(viewer.Undo());
				Assert.Equal(new PointF(18, 1), layer.Location);
				// The second Undo removes the tulip's placement, which leaves only the rose on
				// each sheet.
				Assert.True(viewer.Undo());
				Assert.All(viewer.NestLayout.Sheets, sheet => Assert.Equal(rose.ID.Value, sheet.Single().ProjectID));
			}
		}
	}
}
