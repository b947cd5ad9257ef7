/*
 * A WinForms user control that takes a user name and password and checks them with
 * LoginValidation.ValidateUser against an optional required MasterType. On success it stores the
 * returned user in CommonGlobals.CurrentUser. A button click, or Enter in the password box, runs
 * the check, records the result in LoginSuccessful and then calls the LoginHandler delegate,
 * whether or not the login worked. On failure the password is cleared, the user name is selected
 * and the validation message is shown. Any other key in either box clears that message.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Torriro.Common.Core;
using Torriro.Common.Business;
using Torriro.Common.Controls;

namespace Torriro.Common.BusinessUI
{
    public class ucLoginPanel : UserControl
    {
        /// <summary>
        /// Only the button path stores true here; a direct successful LoginUser call leaves it
        /// unchanged.
        /// </summary>
        private bool loginSuccessful;

        /// <summary>
        /// Null until set; the button path passes it straight to validation.
        /// </summary>
        Torriro.Common.Core.MasterType permissionNeeded;
        public bool LoginSuccessful
        {
            get { return loginSuccessful; }
        }

        public Torriro.Common.Core.MasterType PermissionNeeded
        {
            get { return permissionNeeded; }
            set { permissionNeeded = value; }
        }

        public delegate void LoginHandlerDelegate();
        private LoginHandlerDelegate loginHandler;
        public LoginHandlerDelegate LoginHandler
        {
            get { return loginHandler; }
            set { loginHandler = value; }
        }

        private IContainer components = null;
        private TextBox edLogin;
        private TextBox edPassword;
        private WizButton btnLogin;
        private Label lblPassword;
        private Label lblLogin;
        private Label lblMessage;

        public ucLoginPanel()
        {
            InitializeComponent();
            LoadCaptions();
            // LoadCaptions fills lblMessage with localized text, so it is blanked here and the
            // panel opens with no message.
            lblMessage.Text = String.Empty;
        }

        private void LoadCaptions()
        {
            lblPassword.Text = Torriro.Common.Core.Localization.GetLocaleString(15346) + ":";
            lblLogin.Text = Torriro.Common.Core.Localization.GetLocaleString(20191) + ":";
            lblMessage.Text = Torriro.Common.Core.Localization.GetLocaleString(18336);
            btnLogin.Text = Torriro.Common.Core.Localization.GetLocaleString(20191);
        }

        public void SetFocus()
        {
            edLogin.Focus();
        }

        public void ClearEditControls()
        {
            edLogin.Text = String.Empty;
            edPassword.Text = String.Empty;
            loginSuccessful = false;
        }

        /// <summary>
        /// Keeps the typed user name but selects it, so retyping replaces it.
        /// </summary>
        public void ResetControls()
        {
            edLogin.SelectAll();
            edPassword.Text = String.Empty;
            edLogin.Focus();
            loginSuccessful = false;
        }

        public bool LoginUser(string userName, string password)
        {
            return LoginUser(userName, password, null);
        }
        /// <summary>
        /// Returns true only when ValidateUser returns a user; strMessage is shown only on failure.
        /// </summary>
        public bool LoginUser(string userName, string password, Torriro.Common.Core.MasterType permissionNeeded)
        {
            String strMessage = String.Empty;
            Torriro.Common.Business.LoginUser loggedInUser = Torriro.Common.Business.LoginValidation.ValidateUser(userName, password, permissionNeeded, out strMessage);
            if (loggedInUser == null)
            {
                ResetControls();
                lblMessage.Text = strMessage;
                // Repaints at once so the message is visible before control returns to the caller.
                lblMessage.Refresh();
                return false;
            }

            CommonGlobals.CurrentUser = loggedInUser;
            return true;
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            loginSuccessful = LoginUser(edLogin.Text, edPassword.Text, permissionNeeded);
            // Runs after loginSuccessful is set, so the handler can read LoginSuccessful; it also
            // runs on failure.
            if (loginHandler != null)
                loginHandler();
        }

        private void edLogin_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyChar 13 is Enter; marking it handled keeps the text box from processing it.
            if (e.KeyChar == 13)
            {
                e.Handled = true;
                edPassword.Focus();
            }
            else
            {
                if (lblMessage.Text.Length > 0)
                    lblMessage.Text = String.Empty;
            }
        }

        private void edPassword_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                e.Handled = true;
                // Reuses the click handler so Enter in the password box acts exactly like pressing
                // the button.
                btnLogin_Click(btnLogin, new EventArgs());
            }
            else
            {
                if (lblMessage.Text.Length > 0)
                    lblMessage.Text = String.Empty;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer captions here are replaced by LoadCaptions, which the constructor calls right
        /// after.
        /// </summary>
        private void InitializeComponent()
        {
            this.edLogin = new TextBox();
            this.edPassword = new TextBox();
            this.lblPassword = new Label();
            this.lblLogin = new Label();
            this.lblMessage = new Label();
            this.btnLogin = new WizButton();
            this.SuspendLayout();
            // 
            // edLogin
            // 
            this.edLogin.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.edLogin.Location = new Point(215, 13);
            this.edLogin.Margin = new Padding(4, 2, 4, 2);
            this.edLogin.Name = "edLogin";
            this.edLogin.Size = new Size(150, 23);
            this.edLogin.TabIndex = 35;
            this.edLogin.KeyPress += new KeyPressEventHandler(this.edLogin_KeyPress);
            // 
            // edPassword
            // 
            this.edPassword.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.edPassword.Location = new Point(215, 42);
            this.edPassword.Margin = new Padding(4, 2, 4, 2);
            this.edPassword.Name = "edPassword";
            this.edPassword.PasswordChar = '*';
            this.edPassword.Size = new Size(150, 23);
            this.edPassword.TabIndex = 35;
            this.edPassword.KeyPress += new KeyPressEventHandler(this.edPassword_KeyPress);
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.BackColor = Color.Transparent;
            this.lblPassword.Cursor = Cursors.Default;
            this.lblPassword.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblPassword.ForeColor = Color.White;
            this.lblPassword.Location = new Point(130, 45);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new Size(76, 16);
            this.lblPassword.TabIndex = 16;
            this.lblPassword.Text = "Password:";
            // 
            // lblLogin
            // 
            this.lblLogin.AutoSize = true;
            this.lblLogin.BackColor = Color.Transparent;
            this.lblLogin.Cursor = Cursors.Default;
            this.lblLogin.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblLogin.ForeColor = Color.White;
            this.lblLogin.Location = new Point(130, 16);
            this.lblLogin.Name = "lblLogin";
            this.lblLogin.Size = new Size(47, 16);
            this.lblLogin.TabIndex = 16;
            this.lblLogin.Text = "Login:";
            // 
            // lblMessage
            // 
            this.lblMessage.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lblMessage.BackColor = Color.Transparent;
            this.lblMessage.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblMessage.ForeColor = Color.Red;
            this.lblMessage.Location = new Point(6, 138);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new Size(376, 38);
            this.lblMessage.TabIndex = 39;
            this.lblMessage.Text = "This user does not have 'Read Admin Screens' permission. Try again.";
            this.lblMessage.TextAlign = ContentAlignment.TopCenter;
            // 
            // btnLogin
            // 
            this.btnLogin.BackColor = Color.Transparent;
            this.btnLogin.BtnGlyph = null;
            this.btnLogin.BtnImage = null;
            this.btnLogin.CaptionAlignment = ContentAlignment.MiddleCenter;
            this.btnLogin.CornerHighlightColor = Color.Empty;
            this.btnLogin.Cursor = Cursors.Hand;
            this.btnLogin.DialogResult = DialogResult.None;
            this.btnLogin.FillColor = Color.White;
            this.btnLogin.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnLogin.GlyphAlignment = WizGlyphAlignment.Left;
            this.btnLogin.GlyphOffsetX = 0;
            this.btnLogin.GlyphOffsetY = 0;
            this.btnLogin.HoverColor = Color.Blue;
            this.btnLogin.LabelOffsetX = 0;
            this.btnLogin.LabelOffsetY = 0;
            this.btnLogin.Location = new Point(214, 73);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.NumGlyphs = 1;
            this.btnLogin.PopupControl = null;
            this.btnLogin.PopupMenu = null;
            this.btnLogin.ShowCornerHighlight = false;
            this.btnLogin.SideTabCaption = "";
            this.btnLogin.Size = new Size(152, 26);
            this.btnLogin.SplitPopupButton = false;
            this.btnLogin.SuppressPopupGlyph = false;
            this.btnLogin.TabDown = false;
            this.btnLogin.TabIndex = 38;
            this.btnLogin.Text = "Login";
            this.btnLogin.ToggleOffText = "Off";
            this.btnLogin.ToggleOnText = "On";
            this.btnLogin.Type = WizButtonType.Rounded;
            this.btnLogin.Click += new EventHandler(this.btnLogin_Click);
            // 
            // ucLoginPanel
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Black;
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.lblLogin);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.edLogin);
            this.Controls.Add(this.edPassword);
            this.Controls.Add(this.btnLogin);
            this.DoubleBuffered = true;
            this.Name = "ucLoginPanel";
            this.Size = new Size(389, 189);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
