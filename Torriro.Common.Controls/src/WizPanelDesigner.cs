/*
 * Gives WizPanel a design-time smart-tag panel. The designer builds one action list on demand, and
 * that list exposes a single PanelType entry that reads and writes the selected panel's PanelType.
 */
using System.Windows.Forms.Design;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Security.Permissions;
using System.Runtime.CompilerServices;

namespace Torriro.Common.Controls
{
	[PermissionSet(SecurityAction.Demand, Name="FullTrust")]
	public class WizPanelDesigner : ControlDesigner
	{
        private DesignerActionListCollection actionLists;

        /// <summary>
        /// Built on the first request and cached, so later calls return the same collection.
        /// </summary>
        public override DesignerActionListCollection ActionLists
        {
            get
            {
                if (null == actionLists)
                {
                    actionLists = new DesignerActionListCollection();
                    actionLists.Add(new WizPanelActionList(this.Component));
                }

                return actionLists;
            }
        }
	}

    /// <summary>
    /// The smart tag's action list; its reads and writes go straight to the panel's own properties.
    /// </summary>
    public class WizPanelActionList : DesignerActionList
    {
        private DesignerActionUIService designerActionUISvc = null;
        private WizPanel wizPanel;

        /// <summary>
        /// Initializes the action list.
        /// </summary>
        public WizPanelActionList(IComponent component)
            : base(component)
        {
            this.wizPanel = component as WizPanel;

            this.designerActionUISvc = this.GetService(typeof(DesignerActionUIService)) as DesignerActionUIService;
        }

        /// <summary>
        /// Strongly typed property for the panel's drawing style
        /// </summary>
        public WizPanelType PanelType
        {
            get { return this.wizPanel.PanelType; }
            set
            {
                this.wizPanel.PanelType = value;
                this.wizPanel.Invalidate();
            }
        }

		public override DesignerActionItemCollection GetSortedActionItems() {
			var items = new DesignerActionItemCollection();

			// The first argument must match the name of a public property on this list, PanelType,
			// which the smart tag binds to by name, so renaming either one breaks the entry. The
			// category is left empty.
			DesignerActionPropertyItem penItem = new DesignerActionPropertyItem(
				"PanelType",
				"Panel Type",
				"",
				"Sets the panel style");

			items.Add(penItem);
			return items;
		}
    }
}
