/*
 * Shows a modal prompt that checks the typed text against a caller-supplied list of passwords and
 * records which entry matched. The caller builds it with the array, shows it, then reads
 * DialogResult and Result. OK and the Return key both run the same check, and Cancel closes the
 * form without changing Result.
 */
using System;
using System.Windows.Forms;

using Torriro.Common.Core;
using Torriro.Common.Controls;

namespace Torriro.Common.UI
{

	/// <summary>
	/// Password prompt that accepts any entry of the passwords array; Result tells the caller which
	/// one matched.
	/// </summary>
	public class frmPassword : frmWizBaseForm
	{
		/// <summary>
		/// Read on every OK attempt, so it must be non-null by then; Length is taken without a null
		/// check.
		/// </summary>
		private string[] passwords;
		/// <summary>
		/// Set only in btnOK_Click. It can be read as a success flag there because it stays 0 until
		/// a match is found.
		/// </summary>
		private int result;

		private System.Windows.Forms.Label lblEnterPassword;
		private Torriro.Common.Controls.WizTextBox txtPassword;
		private Torriro.Common.Controls.WizButton btnOK;
		private Torriro.Common.Controls.WizButton btnCancel;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmPassword(string[] passwords)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Runs after InitializeComponent because it writes to controls created there.
			LoadCaptions();

			this.passwords = passwords;
		}

		private void LoadCaptions()
		{
			this.Text = Localization.GetLocaleString(1275);
			this.lblEnterPassword.Text = Localization.GetLocaleString(1276) + ":";
			this.btnOK.Text = Localization.GetLocaleString(Localization.iOK);
			this.btnCancel.Text = Localization.GetLocaleString(Localization.iCancel);
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// The first exact, case-sensitive match wins, and Result is its 1-based index, e.g.
			// the third entry gives 3. An empty array never matches, so OK never closes the form.
			for(int n = 0; n < passwords.Length; n++)
			{
				if(txtPassword.Text == passwords[n])
				{
					this.DialogResult = DialogResult.OK;
					result = n + 1;
					break;
				}
			}

			// A wrong entry shows an error and leaves the dialog open for another try.
			if(result == 0)
			{
                System.Windows.Forms.MessageBox.Show(
				    Localization.GetLocaleString(17384), 
				    Localization.GetLocaleString(1040),
				    MessageBoxButtons.OK,
				    MessageBoxIcon.Hand);
                
				return;
			}

			// Reached only after a match, with DialogResult already set to OK.
			Close();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Result is not touched here, so a cancelled prompt reports 0.
			this.DialogResult = DialogResult.Cancel;
			Close();
		}

		private void txtPassword_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Return in the text box forwards to the OK handler, so a wrong entry still shows the
			// error and the dialog stays open.
			if(e.KeyCode == Keys.Return)
			{
				btnOK_Click(sender, EventArgs.Empty);
			}
		}

		#region Public Methods
		/// <summary>
		/// Zero when no password matched, including after Cancel.
		/// </summary>
		public int Result { get { return result; } }
		#endregion

		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing )
			{
                if (components != null)
                {
                                components.Dispose();
                }
			}
			base.Dispose (disposing);
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPassword));
            this.lblEnterPassword = new System.Windows.Forms.Label();
            this.txtPassword = new Torriro.Common.Controls.WizTextBox();
            this.btnOK = new Torriro.Common.Controls.WizButton();
            this.btnCancel = new Torriro.Common.Controls.WizButton();
            this.SuspendLayout();
            // 
            // btnSysClose
            // 
            this.btnSysClose.Location = new System.Drawing.Point(230, 6);
            // 
            // lblEnterPassword
            // 
            this.lblEnterPassword.AutoSize = true;
            this.lblEnterPassword.BackColor = System.Drawing.Color.Transparent;
            this.lblEnterPassword.Location = new System.Drawing.Point(21, 44);
            this.lblEnterPassword.Name = "lblEnterPassword";
            this.lblEnterPassword.Size = new System.Drawing.Size(165, 16);
            this.lblEnterPassword.TabIndex = 9;
            this.lblEnterPassword.Text = "Please enter the password:";
            // 
            // txtPassword
            // 
            this.txtPassword.AllowNonIndexedText = false;
            this.txtPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPassword.DataStorage = null;
            this.txtPassword.Location = new System.Drawing.Point(23, 63);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.SelectedIndex = -1;
            this.txtPassword.Size = new System.Drawing.Size(245, 23);
            this.txtPassword.TabIndex = 10;
            this.txtPassword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPassword_KeyDown);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.BtnGlyph = null;
            this.btnOK.BtnImage = null;
            this.btnOK.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnOK.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOK.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(185)))), ((int)(((byte)(88)))));
            this.btnOK.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.GlyphAlignment = WizGlyphAlignment.Above;
            this.btnOK.GlyphOffsetX = 0;
            this.btnOK.GlyphOffsetY = 0;
            this.btnOK.HoverColor = System.Drawing.Color.Blue;
            this.btnOK.LabelOffsetX = 0;
            this.btnOK.LabelOffsetY = 0;
            this.btnOK.Location = new System.Drawing.Point(44, 98);
            this.btnOK.Name = "btnOK";
            this.btnOK.NumGlyphs = 1;
            this.btnOK.PopupControl = null;
            this.btnOK.PopupMenu = null;
            this.btnOK.ShowCornerHighlight = false;
            this.btnOK.SideTabCaption = "";
            this.btnOK.Size = new System.Drawing.Size(94, 28);
            this.btnOK.SplitPopupButton = false;
            this.btnOK.SuppressPopupGlyph = false;
            this.btnOK.TabDown = false;
            this.btnOK.TabIndex = 18;
            this.btnOK.Text = "OK";
            this.btnOK.ToggleOffText = "Off";
            this.btnOK.ToggleOnText = "On";
            this.btnOK.Type = WizButtonType.Command;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.BtnGlyph = null;
            this.btnCancel.BtnImage = null;
            this.btnCancel.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCancel.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCancel.FillColor = System.Drawing.Color.White;
            this.btnCancel.GlyphAlignment = WizGlyphAlignment.Above;
            this.btnCancel.GlyphOffsetX = 0;
            this.btnCancel.GlyphOffsetY = 0;
            this.btnCancel.HoverColor = System.Drawing.Color.Blue;
            this.btnCancel.LabelOffsetX = 0;
            this.btnCancel.LabelOffsetY = 0;
            this.btnCancel.Location = new System.Drawing.Point(152, 98);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NumGlyphs = 1;
            this.btnCancel.PopupControl = null;
            this.btnCancel.PopupMenu = null;
            this.btnCancel.ShowCornerHighlight = false;
            this.btnCancel.SideTabCaption = "";
            this.btnCancel.Size = new System.Drawing.Size(94, 28);
            this.btnCancel.SplitPopupButton = false;
            this.btnCancel.SuppressPopupGlyph = false;
            this.btnCancel.TabDown = false;
            this.btnCancel.TabIndex = 19;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ToggleOffText = "Off";
            this.btnCancel.ToggleOnText = "On";
            this.btnCancel.Type = WizButtonType.Command;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmPassword
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundType = IFSBaseFormBackground.None;
            this.ClientSize = new System.Drawing.Size(291, 142);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.lblEnterPassword);
            this.IsResizable = false;
            this.IsShort = true;
            this.Name = "frmPassword";
            this.Padding = new System.Windows.Forms.Padding(9, 37, 9, 9);
            this.ShowInTaskbar = false;
            this.Text = "Password Check";
            this.TopMost = true;
            this.UseMenuBar = false;
            this.UseStatus = false;
            this.Controls.SetChildIndex(this.btnSysClose, 0);
            this.Controls.SetChildIndex(this.btnSysMin, 0);
            this.Controls.SetChildIndex(this.btnSysMax, 0);
            this.Controls.SetChildIndex(this.lblEnterPassword, 0);
            this.Controls.SetChildIndex(this.txtPassword, 0);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

	}
}
