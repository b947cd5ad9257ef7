/*
 * A modal login dialog that checks a username and password with LoginUser.VerifyLogin. DoLogin
 * stores the permission type, shows the form and returns true only when the OK handler closed it
 * with DialogResult.Yes. A failed check keeps the dialog open, shows a localized error and clears
 * the password. Typing in either box hides the error again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Torriro.Common.Business;
using Torriro.Common.Controls;
using Torriro.Common.Core;
using Torriro.Common.UI;

namespace Torriro.Common.BusinessUI
{
	public class frmLogin : frmWizBaseForm
	{
		private MasterType masterType;

		private IContainer components;

		private WizPanel pnlDiscount;

		private WizButton btnOK;

		private WizButton btnCancel;

		private Label label2;

		private Label label1;

		private TextBox edPassword;

		private TextBox edLogin;

		private Label lblMessage;

		public bool DoLogin(MasterType permType)
		{
			masterType = permType;
			// Cancel, or closing the form any other way, leaves a result other than Yes, so the
			// method returns false.
			if (ShowDialog() != DialogResult.Yes) {
				return false;
			}
			return true;
		}

		public frmLogin()
		{
			InitializeComponent();
			// Must follow InitializeComponent, because it overwrites the designer's English
			// captions with localized strings.
			LoadCaptions();
			base.IsResizable = false;
			base.UseStatus = false;
			lblMessage.Visible = false;
			btnOK.NotifyDefault(true);
		}

		private void LoadCaptions()
		{
			pnlDiscount.Caption = Localization.GetLocaleString(15516) + ":";
			lblMessage.Text = Localization.GetLocaleString(15518);
			label2.Text = Localization.GetLocaleString(15346) + ":";
			label1.Text = Localization.GetLocaleString(15519) + ":";
			btnCancel.Text = Localization.GetLocaleString(Localization.iCancel);
			btnOK.Text = Localization.GetLocaleString(Localization.iOK);
			Text = Localization.GetLocaleString(20191);
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			base.DialogResult = DialogResult.Cancel;
			Close();
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			Cursor = Cursors.WaitCursor;
			// Any non-empty Guid counts as a valid login, and Guid.Empty means the credentials
			// were rejected.
			if (LoginUser.VerifyLogin(edLogin.Text, edPassword.Text) != Guid.Empty) {
				base.DialogResult = DialogResult.Yes;
				Close();
			}
			else

			{
				// The designer makes this label red, but the failure path shows it in black.
				lblMessage.ForeColor = Color.Black;
				lblMessage.Visible = true;
				lblMessage.Text = Localization.GetLocaleString(15515);
				edLogin.SelectAll();
				edLogin.Focus();
				edPassword.Text = "";
				Cursor = Cursors.Default;
			}
		}

		private void edLogin_KeyPress(object sender, KeyPressEventArgs e)
		{
			// A key press in either box hides a shown error while the user retypes.
			if (lblMessage.Visible) {
				lblMessage.Visible = false;
			}
		}

		private void edPassword_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (lblMessage.Visible) {
				lblMessage.Visible = false;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(frmLogin));
			pnlDiscount = new WizPanel();
			lblMessage = new Label();
			edPassword = new TextBox();
			edLogin = new TextBox();
			label2 = new Label();
			label1 = new Label();
			btnCancel = new WizButton();
			btnOK = new WizButton();
			pnlDiscount.SuspendLayout();
			SuspendLayout();
			btnSysClose.Location = new Point(299, 6);
			pnlDiscount.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			pnlDiscount.BackColor = Color.FromArgb(213, 210, 206);
			pnlDiscount.Caption = "Authorized user credentials:";
			pnlDiscount.Controls.Add(lblMessage);
			pnlDiscount.Controls.Add(edPassword);
			pnlDiscount.Controls.Add(edLogin);
			pnlDiscount.Controls.Add(label2);
			pnlDiscount.Controls.Add(label1);
			pnlDiscount.Controls.Add(btnCancel);
			pnlDiscount.Controls.Add(btnOK);
			pnlDiscount.Location = new Point(4, 35);
			pnlDiscount.Margin = new Padding(2);
			pnlDiscount.Name = "pnlDiscount";
			pnlDiscount.Padding = new Padding(5, 19, 5, 5);
			pnlDiscount.PanelType = WizPanelType.Standard;
			pnlDiscount.Radius = 10;
			pnlDiscount.Size = new Size(352, 199);
			pnlDiscount.TabIndex = 3;
			lblMessage.Font = new Font("Tahoma", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			lblMessage.ForeColor = Color.Red;
			lblMessage.Location = new Point(13, 102);
			lblMessage.Name = "lblMessage";
			lblMessage.Size = new Size(331, 49);
			lblMessage.TabIndex = 43;
			lblMessage.Text = "Login invalid. Try again, or click Cancel.";
			edPassword.BorderStyle = BorderStyle.FixedSingle;
			edPassword.Location = new Point(117, 63);
			edPassword.Name = "edPassword";
			edPassword.PasswordChar = '*';
			edPassword.Size = new Size(213, 23);
			edPassword.TabIndex = 42;
			edPassword.KeyPress += edPassword_KeyPress;
			edLogin.BorderStyle = BorderStyle.FixedSingle;
			edLogin.Location = new Point(117, 30);
			edLogin.Name = "edLogin";
			edLogin.Size = new Size(213, 23);
			edLogin.TabIndex = 41;
			edLogin.KeyPress += edLogin_KeyPress;
			label2.AutoSize = true;
			label2.Location = new Point(21, 66);
			label2.Name = "label2";
			label2.Size = new Size(68, 16);
			label2.TabIndex = 40;
			label2.Text = "Password:";
			label1.AutoSize = true;
			label1.Location = new Point(21, 33);
			label1.Name = "label1";
			label1.Size = new Size(71, 16);
			label1.TabIndex = 39;
			label1.Text = "Username:";
			btnCancel.Anchor = AnchorStyles.Bottom;
			btnCancel.BackColor = Color.Transparent;
			btnCancel.BtnGlyph = null;
			btnCancel.BtnImage = null;
			btnCancel.CaptionAlignment = ContentAlignment.MiddleCenter;
			btnCancel.CornerHighlightColor = Color.Empty;
			btnCancel.Cursor = Cursors.Hand;
			btnCancel.DialogResult = DialogResult.None;
			btnCancel.FillColor = Color.White;
			btnCancel.GlyphAlignment = WizGlyphAlignment.Left;
			btnCancel.GlyphOffsetX = 0;
			btnCancel.GlyphOffsetY = 0;
			btnCancel.HoverColor = Color.Blue;
			btnCancel.LabelOffsetX = 0;
			btnCancel.LabelOffsetY = 0;
			btnCancel.Location = new Point(183, 159);
			btnCancel.Name = "btnCancel";
			btnCancel.NumGlyphs = 1;
			btnCancel.PopupControl = null;
			btnCancel.PopupMenu = null;
			btnCancel.ShowCornerHighlight = false;
			btnCancel.SideTabCaption = "";
			btnCancel.Size = new Size(118, 28);
			btnCancel.SplitPopupButton = false;
			btnCancel.SuppressPopupGlyph = false;
			btnCancel.TabDown = false;
			btnCancel.TabIndex = 38;
			btnCancel.Text = "Cancel";
			btnCancel.ToggleOffText = "Off";
			btnCancel.ToggleOnText = "On";
			btnCancel.Type = WizButtonType.Standard;
			btnCancel.Click += btnCancel_Click;
			btnOK.Anchor = AnchorStyles.Bottom;
			btnOK.BackColor = Color.Transparent;
			btnOK.BtnGlyph = null;
			btnOK.BtnImage = null;
			btnOK.CaptionAlignment = ContentAlignment.MiddleCenter;
			btnOK.CornerHighlightColor = Color.Empty;
			btnOK.Cursor = Cursors.Hand;
			btnOK.DialogResult = DialogResult.None;
			btnOK.FillColor = Color.FromArgb(75, 185, 88);
			btnOK.Font = new Font("Tahoma", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			btnOK.ForeColor = Color.White;
			btnOK.GlyphAlignment = WizGlyphAlignment.Left;
			btnOK.GlyphOffsetX = 0;
			btnOK.GlyphOffsetY = 0;
			btnOK.HoverColor = Color.Blue;
			btnOK.LabelOffsetX = 0;
			btnOK.LabelOffsetY = 0;
			btnOK.Location = new Point(51, 159);
			btnOK.Name = "btnOK";
			btnOK.NumGlyphs = 1;
			btnOK.PopupControl = null;
			btnOK.PopupMenu = null;
			btnOK.ShowCornerHighlight = false;
			btnOK.SideTabCaption = "";
			btnOK.Size = new Size(118, 28);
			btnOK.SplitPopupButton = false;
			btnOK.SuppressPopupGlyph = false;
			btnOK.TabDown = false;
			btnOK.TabIndex = 37;
			btnOK.Text = "OK";
			btnOK.ToggleOffText = "Off";
			btnOK.ToggleOnText = "On";
			btnOK.Type = WizButtonType.Standard;
			btnOK.Click += btnOK_Click;
			AcceptButton = btnOK;
			AutoScaleMode = AutoScaleMode.None;
			BackgroundImage = (Image)resources.GetObject("$this.BackgroundImage");
			ClientSize = new Size(360, 239);
			Controls.Add(pnlDiscount);
			Margin = new Padding(4);
			Name = "frmLogin";
			ShowInTaskbar = false;
			Text = "Login";
			base.UseStatus = false;
			Controls.SetChildIndex(btnSysClose, 0);
			Controls.SetChildIndex(btnSysMin, 0);
			Controls.SetChildIndex(btnSysMax, 0);
			Controls.SetChildIndex(pnlDiscount, 0);
			pnlDiscount.ResumeLayout(false);
			pnlDiscount.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
