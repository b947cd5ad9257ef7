using System.Windows.Forms;
using Torriro.Common.Core;
using Torriro.Common.Project.Drawing;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.DesignEngine.PictureFraming;



namespace Torriro.Common.Project.RenderEngine
{
    #region SpriteSelectionControlCollection::RegionControlCollection

    #region SpriteSelectionControl::RegionControl

    #endregion
    #endregion
}
