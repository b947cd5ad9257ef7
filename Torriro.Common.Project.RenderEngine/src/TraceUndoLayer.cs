/*
 * Undo entry of type LayerChange that stores a current-layer value and a visible-layers value,
 * grouped with other entries by the groupID passed to the base constructor.
 */
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Drawing.Text;

namespace Torriro.Common.Project.RenderEngine
{
    public class TraceUndoLayer : TraceUndoItem
    {
        int currentLayer;
        int visibleLayers;

        public int CurrentLayer { get => currentLayer; set => currentLayer = value; }
        public int VisibleLayers { get => visibleLayers; set => visibleLayers = value; }

        public TraceUndoLayer(int currentLayer, int visibleLayers, Guid groupID)
            : base(TraceUndoType.LayerChange, groupID)
        {
            this.currentLayer = currentLayer;
            this.visibleLayers = visibleLayers;
        }
    }
}
