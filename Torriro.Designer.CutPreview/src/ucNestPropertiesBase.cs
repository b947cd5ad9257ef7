// ucNestPropertiesBase: the base of the property panels frmNesting shows beside its nest viewer
// (the sheet, one layer, several layers): the viewer a panel edits, and the flag that keeps its
// value-changed handlers quiet while it fills its fields.
using System.Windows.Forms;
using Torriro.CutEngine.UI;

namespace Torriro.Designer.CutPreview
{
    public enum NestPropPanel
    {
        Sheet,
        Layer,
        Layers
    }

    public class ucNestPropertiesBase : UserControl
    {
        protected NestViewer nestViewer;
        protected bool isLoading;

        internal virtual void InitPanel(NestViewer nestViewer)
        {
            this.nestViewer = nestViewer;
        }

        internal virtual void UpdatePanel()
        {
        }
    }
}
