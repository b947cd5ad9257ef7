using System.ComponentModel;
using System.Windows.Forms;

using Torriro.Common.UI;
using Torriro.Common.Project.RenderEngine;
using Torriro.Common.Controls;

namespace Torriro.Designer.CutPreview
{
    public partial class frmPathTrace : frmWizBaseForm
    {
    }
}
