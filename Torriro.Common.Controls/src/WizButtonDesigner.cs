/*
 * Gives the WizButton control a designer smart-tag panel with a single Button Type entry.
 * WizButtonDesigner builds its action-list collection on first request and keeps it.
 * WizButtonActionList wraps the designed component and sends edits of that entry through the
 * property descriptor of the control's Type property, then repaints the control.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel.Design;
using System.ComponentModel;

namespace Torriro.Common.Controls
{
    /// <summary>
    /// Torriro Button designer
    /// </summary>
    [System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust")]
    public class WizButtonDesigner : ControlDesigner
    {
        /// <summary>
        /// Built lazily by the ActionLists getter and then reused, so the designer gets the same
        /// collection object on every request.
        /// </summary>
        DesignerActionListCollection actionLists;

        /// <summary>
        /// Action lists
        /// </summary>
        public override DesignerActionListCollection ActionLists
        {
            get
            {
                if (actionLists == null)
                {
                    actionLists = new DesignerActionListCollection();
                    actionLists.Add(new WizButtonActionList(Component));
                }
                return actionLists;
            }
        }
    }


    /// <summary>
    /// Torriro Button action list
    /// </summary>
    public class WizButtonActionList : DesignerActionList
    {
        WizButton wizButton;
        DesignerActionUIService designerActionUISvc;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="component">Component</param>
        public WizButtonActionList(IComponent component)
            : base(component)
        {
            // The as cast yields null for any component that is not a WizButton, so ButtonType
            // expects this list to be attached only to WizButton instances.
            wizButton = component as WizButton;
            designerActionUISvc = GetService(typeof(DesignerActionUIService)) as DesignerActionUIService;
        }

        /// <summary>
        /// Button type
        /// </summary>
        public WizButtonType ButtonType
        {
            get { return wizButton.Type; }
            set
            {
                // Setting the value through the TypeDescriptor property, rather than assigning
                // wizButton.Type directly, raises the designer's component-change notifications,
                // so the edit is recorded and serialized.
                TypeDescriptor.GetProperties(wizButton)["Type"].SetValue(wizButton, value);
                wizButton.Invalidate();
            }
        }

        /// <summary>
        /// Get the sorted action items
        /// </summary>
        /// <returns>Action items</returns>
        public override DesignerActionItemCollection GetSortedActionItems()
        {
            // The first argument must match the ButtonType property name exactly, because the
            // panel binds to it by name. The other strings are the display name, an empty category
            // and the tooltip text.
            return new DesignerActionItemCollection()
            {
                new DesignerActionPropertyItem("ButtonType", "Button Type", "", "Sets the button style")
            };
        }
    }
}
