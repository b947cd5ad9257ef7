/*
 * Gives the partial wizard form frmNewDesign a private nested enum with two cut modes, Zone and
 * DualZone.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Torriro.Common;
using Torriro.Common.Business;
using Torriro.Common.Controls;
using Torriro.Common.Core;
using Torriro.Common.Management;
using Torriro.Common.Products;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Common.Project.RenderEngine;
using Torriro.Common.UI;
using Torriro.CorelService;
using Torriro.CutEngine.Business;
using Torriro.Designer.Business;
using Torriro.Menus.Management;

namespace Torriro.Designer.UI
{
	public partial class frmNewDesign : frmWizBaseForm
	{
		/// <summary>
		/// Being private and nested, CutMode is visible only inside frmNewDesign.
		/// </summary>
		private enum CutMode
		{
			Zone,
			DualZone
		}
	}
}
