/*
 * Designer for the tab control. Offers one action list, a WizTabActionList for the component,
 * created on first request and cached.
 */
using System.Security.Permissions;
using System.Windows.Forms.Design;

namespace Torriro.Common.Controls
{
	[PermissionSet(SecurityAction.Demand, Name="FullTrust")]
	public class WizTabDesigner : ControlDesigner
	{
		private System.ComponentModel.Design.DesignerActionListCollection actionLists;

		public override System.ComponentModel.Design.DesignerActionListCollection ActionLists
		{
			get
			{
				if (actionLists == null)
				{
					actionLists = new System.ComponentModel.Design.DesignerActionListCollection();
					actionLists.Add(new WizTabActionList(this.Component));
				}
				return actionLists;
			}
		}
	}
}
