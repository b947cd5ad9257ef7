/*
 * Shows an HTML message in a form whose OK button and close requests either close it or only hide
 * it, depending on the autoClose flag. When autoClose is false, OnClosing cancels the close and
 * hides the form, so the same instance can be shown again with a new Message. The static Show
 * helper creates a new instance on each call and keeps the default of true.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


using Torriro.Common.Core;
using Torriro.Common.Controls;

namespace Torriro.Common.UI
{
	/// <summary>
	/// Summary description for FrmMessageBox.
	/// </summary>
	public class frmMessageBox : frmWizBaseForm
	{
		private Torriro.Common.Controls.WizPanel wizPanel1;
		private Torriro.Common.Controls.WizButton btnOK;
		private System.Windows.Forms.WebBrowser wbMessage;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Defaults to true; the bool constructor and AutoClose change it, and btnOK_Click and
		/// OnClosing both read it.
		/// </summary>
		protected bool autoClose = true;

		/// <summary>
		/// Initializes a new instance of the <see cref="frmMessageBox"/> class.
		/// </summary>
		public frmMessageBox()
		{
			InitializeComponent();
			LoadCaptions();
		}
		
		/// <summary>
		/// Loads captions from localization file
		/// </summary>
		private void LoadCaptions()
		{
			btnOK.Text = Localization.GetLocaleString( 1082 );
			Text = Localization.GetLocaleString( 15553 );
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="frmMessageBox"/> class.
		/// </summary>
		/// <param name="autoClose">if set to <c>true</c> [auto close].</param>
		public frmMessageBox( bool autoClose ): this()
		{
			// Set after this() has built the controls and captions, because the chained
			// constructor runs first.
			this.autoClose = autoClose;
		}

		/// <summary>
		/// Gets or sets a value indicating whether [auto close].
		/// </summary>
		/// <value><c>true</c> if [auto close]; otherwise, <c>false</c>.</value>
		public bool AutoClose
		{
			get
			{
				return this.autoClose; 
			}
			set
			{
				this.autoClose = value; 
			}
		}

		/// <summary>
		/// Sets the display message in the browser
		/// </summary>
		public string Message
		{
			get
			{
				return this.wbMessage.DocumentText;
			}
			set
			{
				// The WebBrowser renders the value as an HTML document, so markup characters in
				// plain text are interpreted as HTML.
				this.wbMessage.DocumentText = value;
			}
		}

		/// <summary>
		/// Click event for btnOK, closes the form
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			if( this.autoClose )
			{
				this.Close();
			}
			else
			{
				this.Hide();
			}
		}

		/// <summary>
		/// Override for the closing event>  Only want to hide the form so it can be recycled later
		/// </summary>
		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			base.OnClosing (e);
			// base.OnClosing runs first so Closing handlers still see the request; a form with
			// autoClose false is then hidden and the close cancelled, keeping it alive for reuse.
			if( !this.autoClose )
			{
				this.Hide();
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Shows message
		/// </summary>
		public static DialogResult Show( string message , string title , System.Windows.Forms.MessageBoxButtons buttons )
		{
			frmMessageBox msg = new frmMessageBox();
			msg.Text = title;
			msg.Message = message;
			// Show is modeless, so DialogResult.OK is returned at once, before the user has
			// clicked anything.
			msg.Show();
			return DialogResult.OK;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( frmMessageBox ) );
			this.wizPanel1 = new Torriro.Common.Controls.WizPanel();
			this.btnOK = new Torriro.Common.Controls.WizButton();
			this.wbMessage = new System.Windows.Forms.WebBrowser();
			this.wizPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnSysClose
			// 
			this.btnSysClose.Location = new System.Drawing.Point(328, 11);
			// 
			// btnSysMin
			// 
			this.btnSysMin.Location = new System.Drawing.Point(406, 6);
			// 
			// btnSysMax
			// 
			this.btnSysMax.Location = new System.Drawing.Point(401, 6);
			// 
			// wizPanel1
			// 
			this.wizPanel1.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 213 ) ) ) ) , ( (int)( ( (byte)( 210 ) ) ) ) , ( (int)( ( (byte)( 206 ) ) ) ) );
			this.wizPanel1.Caption = "";
			this.wizPanel1.Controls.Add(this.btnOK);
			this.wizPanel1.Controls.Add(this.wbMessage);
			this.wizPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wizPanel1.Location = new System.Drawing.Point(9, 37);
			this.wizPanel1.Margin = new System.Windows.Forms.Padding(2);
			this.wizPanel1.Name = "wizPanel1";
			this.wizPanel1.Padding = new System.Windows.Forms.Padding(8);
			this.wizPanel1.PanelType = Torriro.Common.Controls.WizPanelType.Raised;
			this.wizPanel1.Radius = 10;
			this.wizPanel1.Size = new System.Drawing.Size(382, 154);
			this.wizPanel1.TabIndex = 40;
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) );
			this.btnOK.BackColor = System.Drawing.Color.Transparent;
			this.btnOK.BtnGlyph = null;
			this.btnOK.BtnImage = null;
			this.btnOK.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnOK.CornerHighlightColor = System.Drawing.Color.Empty;
			this.btnOK.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnOK.FillColor = System.Drawing.Color.White;
			this.btnOK.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.west;
			this.btnOK.GlyphOffsetX = 0;
			this.btnOK.GlyphOffsetY = 0;
			this.btnOK.HoverColor = System.Drawing.Color.Blue;
			this.btnOK.LabelOffsetX = 0;
			this.btnOK.LabelOffsetY = 0;
			this.btnOK.Location = new System.Drawing.Point(116, 125);
			this.btnOK.MaximumSize = new System.Drawing.Size(150, 26);
			this.btnOK.MinimumSize = new System.Drawing.Size(150, 26);
			this.btnOK.Name = "btnOK";
			this.btnOK.NumGlyphs = 1;
			this.btnOK.PopupControl = null;
			this.btnOK.PopupMenu = null;
			this.btnOK.ShowCornerHighlight = false;
			this.btnOK.SideTabCaption = "";
			this.btnOK.Size = new System.Drawing.Size(150, 26);
			this.btnOK.SplitPopupButton = false;
			this.btnOK.SuppressPopupGlyph = false;
			this.btnOK.TabDown = false;
			this.btnOK.TabIndex = 44;
			this.btnOK.Text = "OK";
			this.btnOK.ToggleOffText = "Off";
			this.btnOK.ToggleOnText = "On";
			this.btnOK.Type = Torriro.Common.Controls.WizButtonType.Normal;
			this.btnOK.Click += new System.EventHandler( this.btnOK_Click );
			// 
			// wbMessage
			// 
			this.wbMessage.AllowNavigation = false;
			this.wbMessage.AllowWebBrowserDrop = false;
			this.wbMessage.Anchor = ( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
						| System.Windows.Forms.AnchorStyles.Left )
						| System.Windows.Forms.AnchorStyles.Right ) );
			this.wbMessage.CausesValidation = false;
			this.wbMessage.Location = new System.Drawing.Point(8, 8);
			this.wbMessage.MinimumSize = new System.Drawing.Size(20, 20);
			this.wbMessage.Name = "wbMessage";
			this.wbMessage.ScriptErrorsSuppressed = true;
			this.wbMessage.Size = new System.Drawing.Size(366, 111);
			this.wbMessage.TabIndex = 43;
			// 
			// frmMessageBox
			// 
			this.BackColor = System.Drawing.SystemColors.Control;
			this.BackgroundImage = ( (System.Drawing.Image)( resources.GetObject( "$this.BackgroundImage" ) ) );
			this.ClientSize = new System.Drawing.Size(400, 200);
			this.Controls.Add(this.wizPanel1);
			this.IsShort = true;
			this.MaximumSize = new System.Drawing.Size(800, 650);
			this.MinimumSize = new System.Drawing.Size(200, 100);
			this.Name = "frmMessageBox";
			this.Padding = new System.Windows.Forms.Padding(9, 37, 9, 9);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Message";
			this.UseMenuBar = false;
			this.UseStatus = false;
			this.Controls.SetChildIndex(this.btnSysClose, 0);
			this.Controls.SetChildIndex(this.btnSysMin, 0);
			this.Controls.SetChildIndex(this.btnSysMax, 0);
			this.Controls.SetChildIndex(this.wizPanel1, 0);
			this.wizPanel1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
