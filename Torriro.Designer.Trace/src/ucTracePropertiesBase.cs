// Base of the trace screen's panels (ucTraceAndDraw, ucSetBevels, ucOrderCuts, the property
// panels): frmPathTrace and the panels create each with the form's viewer,
// call InitPanel once and UpdatePanel on every change, and read ShowLayers to place the layer list.
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Torriro.Common.Project.RenderEngine;

namespace Torriro.Designer.Trace
{
    public class ucTracePropertiesBase : UserControl
    {
        protected TraceViewer traceViewer;
        protected bool isLoading;

        public ucTracePropertiesBase(TraceViewer traceViewer)
        {
            this.traceViewer = traceViewer;
        }

        [DefaultValue(false)]
        public virtual bool ShowLayers { get; set; }

        internal virtual void InitPanel()
        {
        }

        internal virtual void UpdatePanel()
        {
        }

        internal virtual void UpdateColorList(Dictionary<string, string> layers)
        {
        }
    }
}
