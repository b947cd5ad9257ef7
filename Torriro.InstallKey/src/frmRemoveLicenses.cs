/*
 * Shows a dialog that lists stored product and content licenses and deletes either the selected
 * ones or all of them. LoadLicenseInfo goes through every value of the product and tool enums,
 * asks TWizLicense for stored details, and adds a row through AddLicense only where the details
 * are non-null. Each row's tag holds the code and license type that the remove handlers pass back
 * to TWizLicense. Both remove handlers ask for Yes/No confirmation, change storage, then reload
 * the list.
 */
using System;
using System.Windows.Forms;
using Torriro.Common.Core;

namespace Torriro.InstallKey
{
	public class frmRemoveLicenses: System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private Torriro.Common.Controls.WizButton btnRemoveSelected;
		private Torriro.Common.Controls.WizButton btnRemoveAll;
		private Torriro.Common.Controls.WizButton btnClose;
		private System.Windows.Forms.ListView lvLicenses;
		private System.Windows.Forms.ColumnHeader chName;
		private System.Windows.Forms.ColumnHeader chType;
		public frmRemoveLicenses()
		{
			InitializeComponent();
			// Must follow InitializeComponent, because it fills lvLicenses, which that method
			// creates.
			LoadLicenseInfo();
		}
		private void LoadLicenseInfo()
		{
			// Cleared first because every removal calls this again, and the items would otherwise
			// be listed twice.
			lvLicenses.Items.Clear();
  
			foreach (WizProductCode productCode in Enum.GetValues(typeof(WizProductCode))) 
			{
				string productName = Enum.GetName(typeof(WizProductCode), productCode);
				// Product rows are keyed by the converted short code, not by the enum name shown
				// in the Name column.
				string shortName = TWizLicense.ConvertProductCode(productCode);
				if (TWizLicense.ReadProductLicenseDetails(productCode) != null)
				{
					AddLicense(productName, shortName, LicenseType.ProductLicense);
				}
			}
			foreach (WizToolCode toolCode in Enum.GetValues(typeof(WizToolCode))) 
			{
				string toolName = Enum.GetName(typeof(WizToolCode), toolCode);
				// Content licenses are keyed by the tool's integer value as text, so a tool whose
				// value is 3 is stored and removed as "3".
				string shortName = ((int)toolCode).ToString();
				if (TWizLicense.ReadContentLicenseDetails((int)toolCode) != null)
				{
					AddLicense(toolName, shortName, LicenseType.ContentLicense);
				}
			}
		}
		private void AddLicense(string description, string productCode, LicenseType type)
		{
			ListViewItem li = new ListViewItem(description);
			li.SubItems.Add(Enum.GetName(typeof(LicenseType), type));
			// The removal handlers read this tag back, so every item must carry one; the short
			// name travels as its product code.
			li.Tag = new LicenseInfo(productCode, type);

			lvLicenses.Items.Add(li);
		}

		private void btnRemoveSelected_Click(object sender, System.EventArgs e)
		{
			if (MessageBox.Show("Remove the selected licenses?", "Remove Licenses", 
				MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;

			// With nothing selected the loop does no work, but the list is still reloaded.
			foreach (ListViewItem selected in lvLicenses.SelectedItems)
			{
				// Every item is added through AddLicense, so the tag is always a LicenseInfo.
				LicenseInfo info = selected.Tag as LicenseInfo;
				TWizLicense.RemoveLicense(info.ProductCode, info.Type);
			}
			// The list is rebuilt from stored licenses rather than dropping the selected rows.
			LoadLicenseInfo();
		}

		private void btnRemoveAll_Click(object sender, System.EventArgs e)
		{
			if (MessageBox.Show("Remove all licenses?", "Remove Licenses", 
				MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;

			// Unlike removing selected rows, this also clears the license identity.
			TWizLicense.RemoveAllLicenses();
			TWizLicense.RemoveLicenseIdentity();
			LoadLicenseInfo();
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only on an explicit Dispose, not from a finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Torriro.InstallKey.frmRemoveLicenses));
			this.btnRemoveSelected = new Torriro.Common.Controls.WizButton();
			this.btnRemoveAll = new Torriro.Common.Controls.WizButton();
			this.btnClose = new Torriro.Common.Controls.WizButton();
			this.lvLicenses = new System.Windows.Forms.ListView();
			this.chName = new System.Windows.Forms.ColumnHeader();
			this.chType = new System.Windows.Forms.ColumnHeader();
			this.SuspendLayout();
			// 
			// btnRemoveSelected
			// 
			this.btnRemoveSelected.BackColor = System.Drawing.Color.Transparent;
			this.btnRemoveSelected.BtnGlyph = null;
			this.btnRemoveSelected.BtnImage = null;
			this.btnRemoveSelected.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnRemoveSelected.Checked = false;
			this.btnRemoveSelected.CornerHighlightColor = System.Drawing.Color.Empty;
			this.btnRemoveSelected.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnRemoveSelected.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnRemoveSelected.FillColor = System.Drawing.Color.White;
			this.btnRemoveSelected.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
			this.btnRemoveSelected.GlyphOffsetX = 0;
			this.btnRemoveSelected.GlyphOffsetY = 0;
			this.btnRemoveSelected.HoverColor = System.Drawing.Color.Blue;
			this.btnRemoveSelected.LabelOffsetX = 0;
			this.btnRemoveSelected.LabelOffsetY = 0;
			this.btnRemoveSelected.Location = new System.Drawing.Point(5, 384);
			this.btnRemoveSelected.Name = "btnRemoveSelected";
			this.btnRemoveSelected.NumGlyphs = 1;
			this.btnRemoveSelected.PopupControl = null;
			this.btnRemoveSelected.PopupMenu = null;
			this.btnRemoveSelected.ShowCornerHighlight = false;
			this.btnRemoveSelected.SideTabCaption = "";
			this.btnRemoveSelected.Size = new System.Drawing.Size(116, 28);
			this.btnRemoveSelected.SplitPopupButton = false;
			this.btnRemoveSelected.SuppressPopupGlyph = false;
			this.btnRemoveSelected.TabDown = false;
			this.btnRemoveSelected.TabIndex = 2;
			this.btnRemoveSelected.Text = "Remove Selected";
			this.btnRemoveSelected.ToggleOffText = "Off";
			this.btnRemoveSelected.ToggleOnText = "On";
			this.btnRemoveSelected.Type = Torriro.Common.Controls.WizButtonType.Label;
			this.btnRemoveSelected.Click += new System.EventHandler(this.btnRemoveSelected_Click);
			// 
			// btnRemoveAll
			// 
			this.btnRemoveAll.BackColor = System.Drawing.Color.Transparent;
			this.btnRemoveAll.BtnGlyph = null;
			this.btnRemoveAll.BtnImage = null;
			this.btnRemoveAll.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnRemoveAll.Checked = false;
			this.btnRemoveAll.CornerHighlightColor = System.Drawing.Color.Empty;
			this.btnRemoveAll.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnRemoveAll.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnRemoveAll.FillColor = System.Drawing.Color.White;
			this.btnRemoveAll.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
			this.btnRemoveAll.GlyphOffsetX = 0;
			this.btnRemoveAll.GlyphOffsetY = 0;
			this.btnRemoveAll.HoverColor = System.Drawing.Color.Blue;
			this.btnRemoveAll.LabelOffsetX = 0;
			this.btnRemoveAll.LabelOffsetY = 0;
			this.btnRemoveAll.Location = new System.Drawing.Point(127, 384);
			this.btnRemoveAll.Name = "btnRemoveAll";
			this.btnRemoveAll.NumGlyphs = 1;
			this.btnRemoveAll.PopupControl = null;
			this.btnRemoveAll.PopupMenu = null;
			this.btnRemoveAll.ShowCornerHighlight = false;
			this.btnRemoveAll.SideTabCaption = "";
			this.btnRemoveAll.Size = new System.Drawing.Size(81, 28);
			this.btnRemoveAll.SplitPopupButton = false;
			this.btnRemoveAll.SuppressPopupGlyph = false;
			this.btnRemoveAll.TabDown = false;
			this.btnRemoveAll.TabIndex = 3;
			this.btnRemoveAll.Text = "Remove All";
			this.btnRemoveAll.ToggleOffText = "Off";
			this.btnRemoveAll.ToggleOnText = "On";
			this.btnRemoveAll.Type = Torriro.Common.Controls.WizButtonType.Label;
			this.btnRemoveAll.Click += new System.EventHandler(this.btnRemoveAll_Click);
			// 
			// btnClose
			// 
			this.btnClose.BackColor = System.Drawing.Color.Transparent;
			this.btnClose.BtnGlyph = null;
			this.btnClose.BtnImage = null;
			this.btnClose.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnClose.Checked = false;
			this.btnClose.CornerHighlightColor = System.Drawing.Color.Empty;
			this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnClose.FillColor = System.Drawing.Color.White;
			this.btnClose.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
			this.btnClose.GlyphOffsetX = 0;
			this.btnClose.GlyphOffsetY = 0;
			this.btnClose.HoverColor = System.Drawing.Color.Blue;
			this.btnClose.LabelOffsetX = 0;
			this.btnClose.LabelOffsetY = 0;
			this.btnClose.Location = new System.Drawing.Point(248, 384);
			this.btnClose.Name = "btnClose";
			this.btnClose.NumGlyphs = 1;
			this.btnClose.PopupControl = null;
			this.btnClose.PopupMenu = null;
			this.btnClose.ShowCornerHighlight = false;
			this.btnClose.SideTabCaption = "";
			this.btnClose.Size = new System.Drawing.Size(55, 28);
			this.btnClose.SplitPopupButton = false;
			this.btnClose.SuppressPopupGlyph = false;
			this.btnClose.TabDown = false;
			this.btnClose.TabIndex = 4;
			this.btnClose.Text = "Close";
			this.btnClose.ToggleOffText = "Off";
			this.btnClose.ToggleOnText = "On";
			this.btnClose.Type = Torriro.Common.Controls.WizButtonType.Label;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// lvLicenses
			// 
			this.lvLicenses.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.chName,
			this.chType});
			this.lvLicenses.Location = new System.Drawing.Point(5, 36);
			this.lvLicenses.Name = "lvLicenses";
			this.lvLicenses.Size = new System.Drawing.Size(299, 342);
			this.lvLicenses.TabIndex = 1;
			this.lvLicenses.UseCompatibleStateImageBehavior = false;
			this.lvLicenses.View = System.Windows.Forms.View.Details;
			// 
			// chName
			// 
			this.chName.Text = "Name";
			this.chName.Width = 180;
			// 
			// chType
			// 
			this.chType.Text = "Type";
			this.chType.Width = 90;
			// 
			// frmRemoveLicenses
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = new System.Drawing.Size(309, 421);
			this.Controls.Add(this.lvLicenses);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnRemoveAll);
			this.Controls.Add(this.btnRemoveSelected);
			this.Name = "frmRemoveLicenses";
			this.Padding = new System.Windows.Forms.Padding(2, 33, 2, 2);
			this.Text = "Remove Licenses";
			this.Controls.SetChildIndex(this.btnRemoveSelected, 0);
			this.Controls.SetChildIndex(this.btnRemoveAll, 0);
			this.Controls.SetChildIndex(this.btnClose, 0);
			this.Controls.SetChildIndex(this.lvLicenses, 0);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
