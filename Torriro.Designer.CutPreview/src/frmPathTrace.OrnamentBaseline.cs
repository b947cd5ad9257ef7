/*
 * Moves the first vertical temporary trace line to the X position of the ornament's end point, and
 * releases designer components on disposal.
 */
using Torriro.Common;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Common.Project.RenderEngine;
using Torriro.Common.UI;
using System.Windows.Forms;

namespace Torriro.Designer.CutPreview;

public partial class frmPathTrace : frmWizBaseForm
{
    protected override void Dispose(bool disposing)
    {
        // Components are released only on explicit disposal, not from a finalizer.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void SetOrnamentBaseline()
    {
        // Minus one means no baseline; it stays that way when the viewer has no circuits.
        float baselineX = -1f;
        Circuits circuits = traceViewer.GetCircuits(false);
        if (circuits.Count > 0)
        {
            baselineX = (float)Ornament.FindEndPoint(circuits, OrnamentSide.End).X;
        }
        if (baselineX == -1f)
        {
            return;
        }
        foreach (TraceCircuit temporaryCircuit in traceViewer.GetTemporaryCircuits())
        {
            if (temporaryCircuit.IsVerticalLine())
            {
                temporaryCircuit.Visible = true;
                // Only the first entity moves, and each end keeps its Y, so the line stays
                // vertical at the new X.
                Line line = temporaryCircuit.Circuit.Entities[0] as Line;
                line.Start = new PointD(baselineX, line.Start.Y);
                line.End = new PointD(baselineX, line.End.Y);
                traceViewer.Invalidate();
                // Only the first vertical temporary line is repositioned.
                break;
            }
        }
    }
}
