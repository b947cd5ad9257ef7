/*
 * Lets an admin view and change two stored server URLs, the content server URL and the web
 * services base URL, both kept in WebServicesSettings. Init localizes the captions, loads the
 * settings into the two text boxes and the last-connect labels, then disables both save buttons.
 * Typing in a box enables its save button. Each save handler loads fresh settings, overwrites only
 * its own field and saves, so the other URL keeps its stored value. Each reset handler puts a
 * default URL in its box and then routes through the matching save handler.
 */
#region "Namespaces"
using System;
using System.Windows.Forms;
using System.Drawing;
using Torriro.Common;
using Torriro.Common.Core;
using Torriro.Common.Business;
using static Torriro.Common.Core.Types;
using Torriro.Common.UI;
using Torriro.Common.Controls;
using System.Threading;
#endregion

namespace Torriro.Common.Admin
{
		public class SettingsConnection : BaseAdmin
		{
		private WizGroupBox wizGroupBox5;
		private WizGroupBox wizGroupBox2;
		private Label label7;
		private WizButton btnSaveWebServicesURL;
		private WizButton btnReloadWebServicesURL;
		private TextBox edWebServicesURL;
		private Label lblLastWebServicesUpdate;
		private Label label9;
		private WizGroupBox wizGroupBox3;
		private WizButton btnSaveContentURL;
		private TextBox edContentServer;
		private Label label6;
		private WizButton btnReloadContentURL;
		private Label lblLastContentUpdate;
		private Label label11;
		private System.Windows.Forms.Timer tmrWorking;
		private System.Windows.Forms.Button btnRestore;
		private TextBox txtOutput;
		private System.Windows.Forms.Button btnBackup;
		private Label controlMsg;
			private System.ComponentModel.IContainer components;

		public SettingsConnection()
			: base()
			{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			screenPermission = Permission.EditConnectionSettings.instance;
						}

			private void LoadCaptions()
			{
			this.label11.Text = Localization.GetLocaleString(18217) + ":";
			this.label9.Text = Localization.GetLocaleString(18217) + ":";
			this.btnReloadContentURL.Text = Localization.GetLocaleString(1110);
			this.btnSaveContentURL.Text = Localization.GetLocaleString(18218);
			this.btnReloadWebServicesURL.Text = Localization.GetLocaleString(1110);
			this.btnSaveWebServicesURL.Text = Localization.GetLocaleString(18218);
			this.label6.Text = Localization.GetLocaleString(18219) + ":";
			this.label7.Text = Localization.GetLocaleString(18219) + ":";
			this.wizGroupBox5.Text = Localization.GetLocaleString(18220) + ":";
			this.wizGroupBox2.Text = Localization.GetLocaleString(18255) + ":";
			this.controlMsg.Text = Localization.GetLocaleString(22152);
			}

		private void SettingsConnection_Load(object sender, System.EventArgs e)
		{
		}
		
		public override void Init()
		{
			LoadCaptions();
		     
			WebServicesSettings Settings = new WebServicesSettings();
			 Settings.Load();
			edContentServer.Text = Settings.ContentServerURL;
			// When LastConnect equals Framework.MinDateTime, locale string 16044 is shown instead
			// of a date; both labels read the same LastConnect value.
			if (Settings.LastConnect == Framework.MinDateTime)
				{
				lblLastContentUpdate.Text = Localization.GetLocaleString(16044);
				}
			else
				{
				lblLastContentUpdate.Text = Settings.LastConnect.ToShortDateString();
				}

			CommonGlobals.Store.LoadSettings();
         
			edWebServicesURL.Text = Settings.BaseURL;
			if (Settings.LastConnect == Framework.MinDateTime)
				{
				lblLastWebServicesUpdate.Text = Localization.GetLocaleString(16044);
				}
			else
				{
				lblLastWebServicesUpdate.Text = Settings.LastConnect.ToShortDateString();
				}
			
		// Assigning Text above raises TextChanged, which enables the save buttons, so these lines
		// must run after the loads or the screen would open with Save already enabled.
		btnSaveContentURL.Enabled = false;
		btnSaveWebServicesURL.Enabled = false;
		// An empty content URL is replaced with CommonGlobals.ContentServerURLDefault and saved
		// immediately through the reset path.
		if (String.IsNullOrEmpty(edContentServer.Text))
			{
			btnReloadContentURL_Click(btnReloadContentURL, EventArgs.Empty);
			}
		}

		/// <summary>
		/// The names argument is ignored; the method only lets pending window messages run while
		/// the caller is busy.
		/// </summary>
		public void LoadCallback(string[] names)
		{
		System.Windows.Forms.Application.DoEvents();
		}

		/// <summary>
		/// Passing false enables both save buttons even when nothing has been edited.
		/// </summary>
		public override void DisableControls(bool disable)
		{
		btnReloadContentURL.Enabled = !disable;
		btnSaveContentURL.Enabled = !disable;		
		btnReloadWebServicesURL.Enabled = !disable;
		btnSaveWebServicesURL.Enabled = !disable;
		edContentServer.ReadOnly = disable;
		edWebServicesURL.ReadOnly = disable;

		}

		/// <summary>
		/// Loading first means Save writes the stored BaseURL back unchanged and replaces only
		/// ContentServerURL.
		/// </summary>
		private void btnSaveContentURL_Click(object sender, System.EventArgs e)
		{
		WebServicesSettings Settings = new WebServicesSettings();
		Settings.Load();
		Settings.ContentServerURL = edContentServer.Text;
		Settings.Save();
		btnSaveContentURL.Enabled = false;
		}

		private void btnReloadContentURL_Click(object sender, System.EventArgs e)
		{
		// This assignment fires TextChanged; the save call that follows persists the default and
		// turns Save off again.
		edContentServer.Text = CommonGlobals.ContentServerURLDefault;
		btnSaveContentURL_Click(sender, e);
		btnSaveContentURL.Enabled = false;
		}

		private void btnSaveWebServicesURL_Click(object sender, System.EventArgs e)
		{
		WebServicesSettings Settings = new WebServicesSettings();
		Settings.Load();
		Settings.BaseURL = edWebServicesURL.Text;
		Settings.Save();
		// Keeps the in-memory base URL in step with the saved one without reloading settings.
		CommonGlobals.WizCloudBaseUrl = edWebServicesURL.Text;
		btnSaveWebServicesURL.Enabled = false;
		}

		private void btnReloadWebServicesURL_Click(object sender, System.EventArgs e)
		{
		WebServicesSettings Settings = new WebServicesSettings();
		Settings.Load();
		edWebServicesURL.Text = WebServicesSettings.DefaultWizCloudURL;
		btnSaveWebServicesURL_Click(sender, e);
		btnSaveWebServicesURL.Enabled = false;
		}

		private void edContentServer_TextChanged(object sender, System.EventArgs e)
		{
		btnSaveContentURL.Enabled = true;
		}

		private void edWebServicesURL_TextChanged(object sender, System.EventArgs e)
		{
		btnSaveWebServicesURL.Enabled = true;

		}

		/// <summary>
		/// Opens the help console on the topic named by locale string 52105.
		/// </summary>
		private void SettingsConnection_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
		HelpSystem.LaunchHelpConsole(Localization.GetLocaleString(52105));
		}

		private void btnBackup_Click(object sender, System.EventArgs e)
		{
		}

	    /// <summary>
	    /// The components container owns tmrWorking, so disposing it also disposes the timer.
	    /// </summary>
	    protected override void Dispose( bool disposing )
	    {
	      if(disposing && components != null)
	      {
		components.Dispose();
	      }

	      base.Dispose( disposing );
	    }

	    /// <summary>
	    /// The captions and dates set here are overwritten at runtime by LoadCaptions and Init. The
	    /// backup group and controlMsg start hidden.
	    /// </summary>
	    private void InitializeComponent()
	    {
	      this.components = new System.ComponentModel.Container();
	      this.lblLastContentUpdate = new System.Windows.Forms.Label();
	      this.label11 = new System.Windows.Forms.Label();
	      this.edContentServer = new System.Windows.Forms.TextBox();
	      this.btnReloadContentURL = new Torriro.Common.Controls.WizButton();
	      this.btnSaveContentURL = new Torriro.Common.Controls.WizButton();
	      this.label6 = new System.Windows.Forms.Label();
	      this.tmrWorking = new System.Windows.Forms.Timer(this.components);
	      this.wizGroupBox5 = new Torriro.Common.Controls.WizGroupBox();
	      this.wizGroupBox2 = new Torriro.Common.Controls.WizGroupBox();
	      this.label7 = new System.Windows.Forms.Label();
	      this.btnSaveWebServicesURL = new Torriro.Common.Controls.WizButton();
	      this.btnReloadWebServicesURL = new Torriro.Common.Controls.WizButton();
	      this.edWebServicesURL = new System.Windows.Forms.TextBox();
	      this.lblLastWebServicesUpdate = new System.Windows.Forms.Label();
	      this.label9 = new System.Windows.Forms.Label();
	      this.wizGroupBox3 = new Torriro.Common.Controls.WizGroupBox();
	      this.btnRestore = new System.Windows.Forms.Button();
	      this.txtOutput = new System.Windows.Forms.TextBox();
	      this.btnBackup = new System.Windows.Forms.Button();
	      this.controlMsg = new System.Windows.Forms.Label();

	      this.wizGroupBox5.SuspendLayout();
	      this.wizGroupBox2.SuspendLayout();
	      this.wizGroupBox3.SuspendLayout();

	      this.SuspendLayout();
	      // 
	      // lblLastContentUpdate
	      // 
	      this.lblLastContentUpdate.AutoSize = true;
	      this.lblLastContentUpdate.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
	      this.lblLastContentUpdate.Location = new System.Drawing.Point(295, 101);
	      this.lblLastContentUpdate.Name = "lblLastContentUpdate";
	      this.lblLastContentUpdate.Size = new System.Drawing.Size(80, 16);
	      this.lblLastContentUpdate.TabIndex = 25;
	      this.lblLastContentUpdate.Text = "2/08/2007";
	      // 
	      // label11
	      // 
	      this.label11.AutoSize = true;
	      this.label11.Location = new System.Drawing.Point(173, 101);
	      this.label11.Name = "label11";
	      this.label11.Size = new System.Drawing.Size(116, 16);
	      this.label11.TabIndex = 24;
	      this.label11.Text = "Last connected on:";
	      // 
	      // edContentServer
	      // 
	      this.edContentServer.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
	      this.edContentServer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
	      this.edContentServer.Location = new System.Drawing.Point(9, 39);
	      this.edContentServer.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
	      this.edContentServer.Name = "edContentServer";
	      this.edContentServer.Size = new System.Drawing.Size(366, 23);
	      this.edContentServer.TabIndex = 15;
	      this.edContentServer.TextChanged += new System.EventHandler(this.edContentServer_TextChanged);
	      // 
	      // btnReloadContentURL
	      // 
	      this.btnReloadContentURL.BackColor = System.Drawing.Color.Transparent;
	      this.btnReloadContentURL.BtnGlyph = null;
	      this.btnReloadContentURL.BtnImage = null;
	      this.btnReloadContentURL.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
	      this.btnReloadContentURL.Checked = false;
	      this.btnReloadContentURL.CornerHighlightColor = System.Drawing.Color.Empty;
	      this.btnReloadContentURL.Cursor = System.Windows.Forms.Cursors.Hand;
	      this.btnReloadContentURL.DialogResult = System.Windows.Forms.DialogResult.None;
	      this.btnReloadContentURL.FillColor = System.Drawing.Color.White;
	      this.btnReloadContentURL.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
	      this.btnReloadContentURL.GlyphOffsetX = 0;
	      this.btnReloadContentURL.GlyphOffsetY = 0;
	      this.btnReloadContentURL.HoverColor = System.Drawing.Color.Blue;
	      this.btnReloadContentURL.LabelOffsetX = 0;
	      this.btnReloadContentURL.LabelOffsetY = 0;
	      this.btnReloadContentURL.Location = new System.Drawing.Point(215, 69);
	      this.btnReloadContentURL.Name = "btnReloadContentURL";
	      this.btnReloadContentURL.NumGlyphs = 1;
	      this.btnReloadContentURL.PopupControl = null;
	      this.btnReloadContentURL.PopupMenu = null;
	      this.btnReloadContentURL.ShowCornerHighlight = false;
	      this.btnReloadContentURL.SideTabCaption = "";
	      this.btnReloadContentURL.Size = new System.Drawing.Size(160, 23);
	      this.btnReloadContentURL.SplitPopupButton = false;
	      this.btnReloadContentURL.SuppressPopupGlyph = false;
	      this.btnReloadContentURL.TabDown = false;
	      this.btnReloadContentURL.TabIndex = 15;
	      this.btnReloadContentURL.Text = "Reset";
	      this.btnReloadContentURL.ToggleOffText = "Off";
	      this.btnReloadContentURL.ToggleOnText = "On";
	      this.btnReloadContentURL.Type = Torriro.Common.Controls.WizButtonType.Normal;
	      this.btnReloadContentURL.Click += new System.EventHandler(this.btnReloadContentURL_Click);
	      // 
	      // btnSaveContentURL
	      // 
	      this.btnSaveContentURL.BackColor = System.Drawing.Color.Transparent;
	      this.btnSaveContentURL.BtnGlyph = null;
	      this.btnSaveContentURL.BtnImage = null;
	      this.btnSaveContentURL.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
	      this.btnSaveContentURL.Checked = false;
	      this.btnSaveContentURL.CornerHighlightColor = System.Drawing.Color.Empty;
	      this.btnSaveContentURL.Cursor = System.Windows.Forms.Cursors.Hand;
	      this.btnSaveContentURL.DialogResult = System.Windows.Forms.DialogResult.None;
	      this.btnSaveContentURL.FillColor = System.Drawing.Color.White;
	      this.btnSaveContentURL.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
	      this.btnSaveContentURL.GlyphOffsetX = 0;
	      this.btnSaveContentURL.GlyphOffsetY = 0;
	      this.btnSaveContentURL.HoverColor = System.Drawing.Color.Blue;
	      this.btnSaveContentURL.LabelOffsetX = 0;
	      this.btnSaveContentURL.LabelOffsetY = 0;
	      this.btnSaveContentURL.Location = new System.Drawing.Point(49, 69);
	      this.btnSaveContentURL.Name = "btnSaveContentURL";
	      this.btnSaveContentURL.NumGlyphs = 1;
	      this.btnSaveContentURL.PopupControl = null;
	      this.btnSaveContentURL.PopupMenu = null;
	      this.btnSaveContentURL.ShowCornerHighlight = false;
	      this.btnSaveContentURL.SideTabCaption = "";
	      this.btnSaveContentURL.Size = new System.Drawing.Size(160, 23);
	      this.btnSaveContentURL.SplitPopupButton = false;
	      this.btnSaveContentURL.SuppressPopupGlyph = false;
	      this.btnSaveContentURL.TabDown = false;
	      this.btnSaveContentURL.TabIndex = 14;
	      this.btnSaveContentURL.Text = "Save URL";
	      this.btnSaveContentURL.ToggleOffText = "Off";
	      this.btnSaveContentURL.ToggleOnText = "On";
	      this.btnSaveContentURL.Type = Torriro.Common.Controls.WizButtonType.Normal;
	      this.btnSaveContentURL.Click += new System.EventHandler(this.btnSaveContentURL_Click);
	      // 
	      // label6
	      // 
	      this.label6.AutoSize = true;
	      this.label6.Location = new System.Drawing.Point(6, 19);
	      this.label6.Name = "label6";
	      this.label6.Size = new System.Drawing.Size(77, 16);
	      this.label6.TabIndex = 13;
	      this.label6.Text = "Server URL:";
	      // 
	      // wizGroupBox5
	      // 
	      this.wizGroupBox5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
	      this.wizGroupBox5.Controls.Add(this.label6);
	      this.wizGroupBox5.Controls.Add(this.btnSaveContentURL);
	      this.wizGroupBox5.Controls.Add(this.btnReloadContentURL);
	      this.wizGroupBox5.Controls.Add(this.edContentServer);
	      this.wizGroupBox5.Controls.Add(this.lblLastContentUpdate);
	      this.wizGroupBox5.Controls.Add(this.label11);
	      this.wizGroupBox5.ForeColor = System.Drawing.Color.Black;
	      this.wizGroupBox5.Location = new System.Drawing.Point(4, 4);
	      this.wizGroupBox5.Name = "wizGroupBox5";
	      this.wizGroupBox5.Size = new System.Drawing.Size(447, 129);
	      this.wizGroupBox5.Style = Torriro.Common.Controls.WizGroupBox.WizGroupBoxStyle.Simple;
	      this.wizGroupBox5.TabIndex = 222;
	      this.wizGroupBox5.TabStop = false;
	      this.wizGroupBox5.Text = "Content Server:";
	      // 
	      // wizGroupBox2
	      // 
	      this.wizGroupBox2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
	      this.wizGroupBox2.Controls.Add(this.label7);
	      this.wizGroupBox2.Controls.Add(this.btnSaveWebServicesURL);
	      this.wizGroupBox2.Controls.Add(this.btnReloadWebServicesURL);
	      this.wizGroupBox2.Controls.Add(this.edWebServicesURL);
	      this.wizGroupBox2.Controls.Add(this.lblLastWebServicesUpdate);
	      this.wizGroupBox2.Controls.Add(this.label9);
	      this.wizGroupBox2.ForeColor = System.Drawing.Color.Black;
	      this.wizGroupBox2.Location = new System.Drawing.Point(4, 140);
	      this.wizGroupBox2.Name = "wizGroupBox2";
	      this.wizGroupBox2.Size = new System.Drawing.Size(447, 129);
	      this.wizGroupBox2.Style = Torriro.Common.Controls.WizGroupBox.WizGroupBoxStyle.Simple;
	      this.wizGroupBox2.TabIndex = 225;
	      this.wizGroupBox2.TabStop = false;
	      this.wizGroupBox2.Text = "Web Services:";
	      // 
	      // label7
	      // 
	      this.label7.AutoSize = true;
	      this.label7.Location = new System.Drawing.Point(6, 19);
	      this.label7.Name = "label7";
	      this.label7.Size = new System.Drawing.Size(77, 16);
	      this.label7.TabIndex = 13;
	      this.label7.Text = "Server URL:";
	      // 
	      // btnSaveWebServicesURL
	      // 
	      this.btnSaveWebServicesURL.BackColor = System.Drawing.Color.Transparent;
	      this.btnSaveWebServicesURL.BtnGlyph = null;
	      this.btnSaveWebServicesURL.BtnImage = null;
	      this.btnSaveWebServicesURL.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
	      this.btnSaveWebServicesURL.Checked = false;
	      this.btnSaveWebServicesURL.CornerHighlightColor = System.Drawing.Color.Empty;
	      this.btnSaveWebServicesURL.Cursor = System.Windows.Forms.Cursors.Hand;
	      this.btnSaveWebServicesURL.DialogResult = System.Windows.Forms.DialogResult.None;
	      this.btnSaveWebServicesURL.FillColor = System.Drawing.Color.White;
	      this.btnSaveWebServicesURL.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
	      this.btnSaveWebServicesURL.GlyphOffsetX = 0;
	      this.btnSaveWebServicesURL.GlyphOffsetY = 0;
	      this.btnSaveWebServicesURL.HoverColor = System.Drawing.Color.Blue;
	      this.btnSaveWebServicesURL.LabelOffsetX = 0;
	      this.btnSaveWebServicesURL.LabelOffsetY = 0;
	      this.btnSaveWebServicesURL.Location = new System.Drawing.Point(49, 69);
	      this.btnSaveWebServicesURL.Name = "btnSaveWebServicesURL";
	      this.btnSaveWebServicesURL.NumGlyphs = 1;
	      this.btnSaveWebServicesURL.PopupControl = null;
	      this.btnSaveWebServicesURL.PopupMenu = null;
	      this.btnSaveWebServicesURL.ShowCornerHighlight = false;
	      this.btnSaveWebServicesURL.SideTabCaption = "";
	      this.btnSaveWebServicesURL.Size = new System.Drawing.Size(160, 23);
	      this.btnSaveWebServicesURL.SplitPopupButton = false;
	      this.btnSaveWebServicesURL.SuppressPopupGlyph = false;
	      this.btnSaveWebServicesURL.TabDown = false;
	      this.btnSaveWebServicesURL.TabIndex = 14;
	      this.btnSaveWebServicesURL.Text = "Save URL";
	      this.btnSaveWebServicesURL.ToggleOffText = "Off";
	      this.btnSaveWebServicesURL.ToggleOnText = "On";
	      this.btnSaveWebServicesURL.Type = Torriro.Common.Controls.WizButtonType.Normal;
	      this.btnSaveWebServicesURL.Click += new System.EventHandler(this.btnSaveWebServicesURL_Click);
	      // 
	      // btnReloadWebServicesURL
	      // 
	      this.btnReloadWebServicesURL.BackColor = System.Drawing.Color.Transparent;
	      this.btnReloadWebServicesURL.BtnGlyph = null;
	      this.btnReloadWebServicesURL.BtnImage = null;
	      this.btnReloadWebServicesURL.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
	      this.btnReloadWebServicesURL.Checked = false;
	      this.btnReloadWebServicesURL.CornerHighlightColor = System.Drawing.Color.Empty;
	      this.btnReloadWebServicesURL.Cursor = System.Windows.Forms.Cursors.Hand;
	      this.btnReloadWebServicesURL.DialogResult = System.Windows.Forms.DialogResult.None;
	      this.btnReloadWebServicesURL.FillColor = System.Drawing.Color.White;
	      this.btnReloadWebServicesURL.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
	      this.btnReloadWebServicesURL.GlyphOffsetX = 0;
	      this.btnReloadWebServicesURL.GlyphOffsetY = 0;
	      this.btnReloadWebServicesURL.HoverColor = System.Drawing.Color.Blue;
	      this.btnReloadWebServicesURL.LabelOffsetX = 0;
	      this.btnReloadWebServicesURL.LabelOffsetY = 0;
	      this.btnReloadWebServicesURL.Location = new System.Drawing.Point(215, 69);
	      this.btnReloadWebServicesURL.Name = "btnReloadWebServicesURL";
	      this.btnReloadWebServicesURL.NumGlyphs = 1;
	      this.btnReloadWebServicesURL.PopupControl = null;
	      this.btnReloadWebServicesURL.PopupMenu = null;
	      this.btnReloadWebServicesURL.ShowCornerHighlight = false;
	      this.btnReloadWebServicesURL.SideTabCaption = "";
	      this.btnReloadWebServicesURL.Size = new System.Drawing.Size(160, 23);
	      this.btnReloadWebServicesURL.SplitPopupButton = false;
	      this.btnReloadWebServicesURL.SuppressPopupGlyph = false;
	      this.btnReloadWebServicesURL.TabDown = false;
	      this.btnReloadWebServicesURL.TabIndex = 15;
	      this.btnReloadWebServicesURL.Text = "Reset";
	      this.btnReloadWebServicesURL.ToggleOffText = "Off";
	      this.btnReloadWebServicesURL.ToggleOnText = "On";
	      this.btnReloadWebServicesURL.Type = Torriro.Common.Controls.WizButtonType.Normal;
	      this.btnReloadWebServicesURL.Click += new System.EventHandler(this.btnReloadWebServicesURL_Click);
	      // 
	      // edWebServicesURL
	      // 
	      this.edWebServicesURL.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
	      this.edWebServicesURL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
	      this.edWebServicesURL.Location = new System.Drawing.Point(9, 39);
	      this.edWebServicesURL.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
	      this.edWebServicesURL.Name = "edWebServicesURL";
	      this.edWebServicesURL.Size = new System.Drawing.Size(366, 23);
	      this.edWebServicesURL.TabIndex = 15;
	      this.edWebServicesURL.TextChanged += new System.EventHandler(this.edWebServicesURL_TextChanged);
	      // 
	      // lblLastWebServicesUpdate
	      // 
	      this.lblLastWebServicesUpdate.AutoSize = true;
	      this.lblLastWebServicesUpdate.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
	      this.lblLastWebServicesUpdate.Location = new System.Drawing.Point(295, 101);
	      this.lblLastWebServicesUpdate.Name = "lblLastWebServicesUpdate";
	      this.lblLastWebServicesUpdate.Size = new System.Drawing.Size(80, 16);
	      this.lblLastWebServicesUpdate.TabIndex = 25;
	      this.lblLastWebServicesUpdate.Text = "2/08/2007";
	      // 
	      // label9
	      // 
	      this.label9.AutoSize = true;
	      this.label9.Location = new System.Drawing.Point(173, 101);
	      this.label9.Name = "label9";
	      this.label9.Size = new System.Drawing.Size(116, 16);
	      this.label9.TabIndex = 24;
	      this.label9.Text = "Last connected on:";
	      // 
	      // wizGroupBox3
	      // 
	      this.wizGroupBox3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
	      this.wizGroupBox3.Controls.Add(this.btnRestore);
	      this.wizGroupBox3.Controls.Add(this.txtOutput);
	      this.wizGroupBox3.Controls.Add(this.btnBackup);
	      this.wizGroupBox3.Controls.Add(this.controlMsg);
	      this.wizGroupBox3.ForeColor = System.Drawing.Color.Black;
	      this.wizGroupBox3.Location = new System.Drawing.Point(4, 289);
	      this.wizGroupBox3.Name = "wizGroupBox3";
	      this.wizGroupBox3.Size = new System.Drawing.Size(447, 250);
	      this.wizGroupBox3.Style = Torriro.Common.Controls.WizGroupBox.WizGroupBoxStyle.Simple;
	      this.wizGroupBox3.TabIndex = 14;
	      this.wizGroupBox3.TabStop = false;
	      this.wizGroupBox3.Text = "Backup and Restore:";
	      this.wizGroupBox3.Visible = false;
	      // 
	      // btnRestore
	      // 
	      this.btnRestore.Location = new System.Drawing.Point(224, 23);
	      this.btnRestore.Name = "btnRestore";
	      this.btnRestore.Size = new System.Drawing.Size(207, 23);
	      this.btnRestore.TabIndex = 227;
	      this.btnRestore.Text = "Restore Database";
	      this.btnRestore.UseVisualStyleBackColor = true;
	      // 
	      // txtOutput
	      // 
	      this.txtOutput.Location = new System.Drawing.Point(9, 55);
	      this.txtOutput.Multiline = true;
	      this.txtOutput.Name = "txtOutput";
	      this.txtOutput.ReadOnly = true;
	      this.txtOutput.Size = new System.Drawing.Size(420, 165);
	      this.txtOutput.TabIndex = 228;
	      // 
	      // btnBackup
	      // 
	      this.btnBackup.Location = new System.Drawing.Point(9, 23);
	      this.btnBackup.Name = "btnBackup";
	      this.btnBackup.Size = new System.Drawing.Size(207, 23);
	      this.btnBackup.TabIndex = 226;
	      this.btnBackup.Text = "Backup Database";
	      this.btnBackup.UseVisualStyleBackColor = true;
	      this.btnBackup.Click += new System.EventHandler(this.btnBackup_Click);
	      // 
	      // controlMsg
	      // 
	      this.controlMsg.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
	      this.controlMsg.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
	      this.controlMsg.Location = new System.Drawing.Point(27, 19);
	      this.controlMsg.Name = "controlMsg";
	      this.controlMsg.Size = new System.Drawing.Size(386, 150);
	      this.controlMsg.TabIndex = 225;
	      this.controlMsg.Text = "Please perform the backup directly on the server computer";
	      this.controlMsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
	      this.controlMsg.Visible = false;

	      // 
	      // SettingsConnection
	      // 
	      this.Controls.Add(this.wizGroupBox3);
	      this.Controls.Add(this.wizGroupBox2);
	      this.Controls.Add(this.wizGroupBox5);
	      this.Name = "SettingsConnection";
	      this.Load += new System.EventHandler(this.SettingsConnection_Load);
	      this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.SettingsConnection_HelpRequested);
	      this.Controls.SetChildIndex(this.lblRequiredFieldMsg, 0);
	      this.Controls.SetChildIndex(this.wizGroupBox5, 0);
	      this.Controls.SetChildIndex(this.wizGroupBox2, 0);
	      this.Controls.SetChildIndex(this.wizGroupBox3, 0);
	      this.wizGroupBox5.ResumeLayout(false);
	      this.wizGroupBox5.PerformLayout();
	      this.wizGroupBox2.ResumeLayout(false);
	      this.wizGroupBox2.PerformLayout();
	      this.wizGroupBox3.ResumeLayout(false);
	      this.wizGroupBox3.PerformLayout();
	      this.ResumeLayout(false);
	      this.PerformLayout();

	    }

	  }
	}
