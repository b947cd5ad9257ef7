/*
 * Backs the smart-tag panel of a WizTab in the Windows Forms designer. The panel lists the entries
 * returned by GetSortedActionItems and uses the member names given there to get and set
 * SelectedTab and TabType and to call AddTab and RemoveTab, each of which forwards to the WizTab
 * held since construction.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Torriro.Common.Controls
{
    public class WizTabActionList : DesignerActionList
    {
        WizTab wizTab = null;

        private DesignerActionUIService designerActionUISvc = null;

        /// <summary>
        /// The component is expected to be a WizTab; otherwise the "as" cast leaves wizTab null and
        /// the members below throw when used.
        /// </summary>
        public WizTabActionList(IComponent component) : base(component)
        {
            this.wizTab = component as WizTab;
            this.designerActionUISvc = GetService(typeof(DesignerActionUIService)) as DesignerActionUIService;
        }

        public TabPage SelectedTab
        {
            get
            {
                return (this.wizTab.SelectedTab);
            }
            set
            {
                this.wizTab.SelectedTab = value;
            }
        }

        public void AddTab()
        {
            IDesignerHost host = GetService(typeof(IDesignerHost)) as IDesignerHost;
            // Creating the page through the designer host sites it on the design surface so it is
            // named and serialized into the form's code; without a host an unsited TabPage is
            // used.
            TabPage page = (host != null) ? (TabPage)host.CreateComponent(typeof(TabPage)) : new TabPage();
            this.wizTab.TabPages.Add(page);
            // Selects the page just added; with three pages after the add, index 2 is chosen.
            this.wizTab.SelectedIndex = this.wizTab.TabPages.Count - 1;
        }

        public void RemoveTab()
        {
            // Keeps at least one page: with a single page the call does nothing.
            if (this.wizTab.TabPages.Count > 1)
            {
                this.wizTab.TabPages.Remove(this.wizTab.SelectedTab);
            }
        }

        public override DesignerActionItemCollection GetSortedActionItems()
        {
            DesignerActionItemCollection items = new DesignerActionItemCollection();
            // The first string of each item must match a public property or method name on this
            // class, since the designer finds them by name; renaming a member without this string
            // breaks that entry.
            items.Add(new DesignerActionPropertyItem("SelectedTab", "Selected Tab", "", "Sets the current tab page"));
            items.Add(new DesignerActionMethodItem(this, "AddTab", "Add Tab"));
            items.Add(new DesignerActionMethodItem(this, "RemoveTab", "Remove Tab"));
            items.Add(new DesignerActionPropertyItem("TabType", "Tab Type", "", "Sets the tab style"));

            return items;
        }

        public WizTabType TabType
        {
            set
            {
                this.wizTab.Type = value;
                // Invalidate repaints the control so the new style shows at once.
                this.wizTab.Invalidate();
            }
            get
            {
                return this.wizTab.Type;
            }
        }

    }

}
