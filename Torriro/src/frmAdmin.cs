// frmAdmin: the admin window. The screens are listed on the left; the chosen BaseAdmin page is
// hosted in the panel beside it (a page reaches this window as Parent.Parent). A screen is left only
// when its AllowTransition agrees, a screen's permission is asked for once through the login
// dialog, and Add/Delete (list screens) and Save/Cancel act on the screen shown.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Torriro.CM;
using Torriro.Common.Admin;
using Torriro.Common.BusinessUI;
using Torriro.Common.Controls;
using Torriro.Common.Core;
using Torriro.Common.UI;
using Torriro.Designer.Admin;

namespace Torriro
{
	public class frmAdmin : frmWizBaseForm
	{
		/// <summary>
		/// This order is the order of the tree, and the first entry is the screen shown on load;
		/// each type is created through Activator.CreateInstance and cast to BaseAdmin.
		/// </summary>
		private static readonly Type[] screens = {
			typeof(ProductsFrames), typeof(ProductsMats), typeof(VendorDetails), typeof(VendorSubscription),
			typeof(SettingsConnection), typeof(SettingsLocale), typeof(SettingsDefaults),
			typeof(ucEditorDefaults), typeof(ucCuttingDefaults), typeof(ucDaVinciDefaults) };

		/// <summary>
		/// Permissions granted through the login dialog while this window is open; a refused login
		/// is not kept, so the dialog is shown again on the next try.
		/// </summary>
		private readonly List<MasterType> grantedPermissions = new List<MasterType>();
		private BaseAdmin currentScreen;

		private TreeView tvScreens;
		private Panel pnlScreen;
		private WizButton btnAdd;
		private WizButton btnDelete;
		private WizButton btnSave;
		private WizButton btnCancel;

		public frmAdmin()
		{
			InitializeComponent();

			foreach (Type screen in screens)
			{
				// Each node carries its screen type in Tag for tvScreens_BeforeSelect to
				// instantiate; the type name is both its key and its text.
				tvScreens.Nodes.Add(screen.Name, screen.Name).Tag = screen;
			}
		}

		public BaseAdmin CurrentScreen
		{
			get { return currentScreen; }
		}

		/// <summary>
		/// Shows the screen listed under this name; a name no screen has changes nothing.
		/// </summary>
		public void SelectScreenNode(string name)
		{
			foreach (TreeNode node in tvScreens.Nodes)
			{
				if (node.Text == name)
				{
					// Setting SelectedNode runs tvScreens_BeforeSelect, which can still refuse the
					// change.
					tvScreens.SelectedNode = node;
				}
			}
		}

		private void frmAdmin_Load(object sender, EventArgs e)
		{
			// Selecting the first node builds the first screen; if its permission is refused, no
			// screen is shown.
			tvScreens.SelectedNode = tvScreens.Nodes[0];
		}

		private void tvScreens_BeforeSelect(object sender, TreeViewCancelEventArgs e)
		{
			// The current screen is asked before the new one is built, so a refused transition
			// creates nothing.
			if (currentScreen != null && !currentScreen.AllowTransition())
			{
				e.Cancel = true;
				return;
			}

			BaseAdmin screen = (BaseAdmin)Activator.CreateInstance((Type)e.Node.Tag);
			if (!HasPermission(screen.ScreenPermission))
			{
				// The new screen is disposed when its permission is refused, and the old screen
				// stays.
				screen.Dispose();
				e.Cancel = true;
				return;
			}

			if (currentScreen != null)
			{
				// The old screen is closed only once the new one is allowed; false marks a switch
				// of screens, where closing the window passes true.
				currentScreen.OnScreenClosing(false);
				currentScreen.Dispose();
			}

			currentScreen = screen;
			// The screen is added before Init, so during Init its Parent is pnlScreen and
			// Parent.Parent is this window.
			pnlScreen.Controls.Add(screen);
			screen.Init();
			screen.SetRequiredFields();
			// Add and Delete are visible only for list screens, which keeps the ListBaseAdmin
			// casts in their handlers valid.
			btnAdd.Visible = btnDelete.Visible = screen is ListBaseAdmin;
		}

		private bool HasPermission(MasterType permission)
		{
			if (permission == null || grantedPermissions.Contains(permission))
			{
				return true;
			}

			using (frmLogin login = new frmLogin())
			{
				if (!login.DoLogin(permission))
				{
					return false;
				}
			}

			grantedPermissions.Add(permission);
			return true;
		}

		private void btnAdd_Click(object sender, EventArgs e)
		{
			if (currentScreen.AllowTransition())
			{
				((ListBaseAdmin)currentScreen).AddRecord();
			}
		}

		private void btnDelete_Click(object sender, EventArgs e)
		{
			ListBaseAdmin screen = (ListBaseAdmin)currentScreen;
			if (screen.CurrentRecord != null && screen.CanDeleteRecord())
			{
				screen.IsEditing = false;
				screen.RemoveRecord();
			}
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			// Nothing is saved unless the screen is editing and CheckRequiredFields returns false.
			if (!currentScreen.IsEditing || currentScreen.RequiredFieldHandler.CheckRequiredFields())
			{
				return;
			}

			currentScreen.SaveChanges();
			currentScreen.RequiredFieldHandler.ClearRequiredFields();
			currentScreen.IsEditing = false;
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			if (!currentScreen.IsEditing)
			{
				return;
			}

			currentScreen.CancelChanges();
			currentScreen.RequiredFieldHandler.ClearRequiredFields();
			currentScreen.IsEditing = false;
		}

		private void frmAdmin_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (currentScreen != null && !currentScreen.AllowTransition())
			{
				e.Cancel = true;
				return;
			}

			if (currentScreen != null)
			{
				currentScreen.OnScreenClosing(true);
			}
		}

		private WizButton NewButton(string name, int resourceID, int x, EventHandler click)
		{
			WizButton button = new WizButton();
			button.Name = name;
			button.Text = Localization.GetLocaleString(resourceID);
			// A y of 622 puts the buttons below the tree and panel, which end at 35 + 580 = 615.
			button.Location = new Point(x, 622);
			button.Size = new Size(100, 28);
			button.Click += click;
			Controls.Add(button);
			return button;
		}

		private void InitializeComponent()
		{
			this.tvScreens = new TreeView();
			this.pnlScreen = new Panel();
			this.SuspendLayout();
			this.tvScreens.HideSelection = false;
			this.tvScreens.Location = new Point(6, 35);
			this.tvScreens.Size = new Size(200, 580);
			this.tvScreens.BeforeSelect += new TreeViewCancelEventHandler(this.tvScreens_BeforeSelect);
			this.pnlScreen.Location = new Point(212, 35);
			this.pnlScreen.Size = new Size(907, 580);
			this.btnAdd = NewButton("btnAdd", 15006, 212, this.btnAdd_Click);
			this.btnDelete = NewButton("btnDelete", 11044, 318, this.btnDelete_Click);
			this.btnSave = NewButton("btnSave", 1609, 913, this.btnSave_Click);
			this.btnCancel = NewButton("btnCancel", 1016, 1019, this.btnCancel_Click);
			this.ClientSize = new Size(1125, 660);
			this.Controls.Add(this.tvScreens);
			this.Controls.Add(this.pnlScreen);
			this.Name = "frmAdmin";
			this.Text = "Torriro";
			this.Load += new EventHandler(this.frmAdmin_Load);
			this.FormClosing += new FormClosingEventHandler(this.frmAdmin_FormClosing);
			this.ResumeLayout(false);
		}
	}
}
