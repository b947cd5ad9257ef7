/*
 * Decides, from a license's mode and days remaining, whether to warn the user about expiry and
 * whether licensed work may go on. CheckLicenseTimeout sends floating licenses to
 * CheckSubscription and trial licenses to CheckTrial. Once a notice may be needed, each builds a
 * new frmLicenseExpire, appends styled localized text to its rich text box and calls ShowDialog,
 * which blocks until OK closes the form. The result is false for a null license, an unhandled
 * mode, or an expired trial or subscription, and true otherwise. Callers use the TimeoutCheckEvent
 * argument to suppress repeat warnings in some day ranges.
 */
using System;
using System.Windows.Forms;

using Torriro.Common.Core;

namespace Torriro.Common.UI
{
	/// <summary>
	/// The TimeoutCheckEvent specifies whether the user has 
	/// been notified yet about an impending license expiration.
	/// </summary>
	public enum TimeoutCheckEvent
	{
		NotNotified			= 0	,  // User has not been notified about impending expiration (so prompt the user)
		AlreadyNotified		= 1	,  // User has already been notified (prevents multiple notifications within a session)
		/// <summary>
		/// Startup through Design_CreatePrintCutError take the implicit values 2 to 5; the checks
		/// below compare only against AlreadyNotified, so any of these behaves like NotNotified.
		/// </summary>
		Startup,
		PopupDialogs,
		Action,
		Design_CreatePrintCutError,
	}

	/// <summary>
	/// Summary description for License_Expire.
	/// </summary>
	public class frmLicenseExpire : frmWizBaseForm
	{
		/// <summary>
		/// Checks whether a license is about to time out, and pop up a message box to 
		/// notify the user as required. If no notification is required, then the function returns immediately.
		/// </summary>
		public static bool CheckLicenseTimeout( TimeoutCheckEvent timeoutEvent, LicenseDetails license , string caption )
		{
			if( null == license )
			{
				return false;
			}

			// Both floating modes share the subscription path, which refreshes the license before
			// counting days; trials use their own thresholds; single-user and unlimited licenses
			// pass with no UI; any other mode returns false.
			switch( license.LicenseMode )
			{
				case WizLicenseMode.FloatConsumptive:
					return CheckSubscription( timeoutEvent , license , caption );

				case WizLicenseMode.FloatNonConsumptive:
					return CheckSubscription( timeoutEvent , license , caption );

				case WizLicenseMode.Trial:
					return CheckTrial( timeoutEvent , license );

				case WizLicenseMode.SingleUser:
					return true;

				case WizLicenseMode.Unlimited:
					return true;

				default:
					return false;
			}
		}

		/// <summary>
		/// Check the license for a trial license.  
		/// </summary>
		/// <param name="license">License to check.</param>
		/// <returns>False if the license is invalid.</returns>
		private static bool CheckTrial( TimeoutCheckEvent timeoutEvent , LicenseDetails license )
		{
            // Trial thresholds: above 7 days nothing is shown; 1 to 7 days shows a warning unless
            // timeoutEvent is AlreadyNotified; 0 or fewer always shows the expired notice and
            // returns false. For example, 5 days with AlreadyNotified returns true silently, while
            // 0 days shows the dialog and returns false.
            int daysRemaining = license.DaysRemaining;

            // Don't report on "soon to expire" license until we enter the "Warning Zone"
            if (daysRemaining > 7)
            {
                return true;
            }

			// The constructor has already emptied the rich text box and set the localized title,
			// so the text below is appended to an empty box; unlike the subscription path, no
			// caller caption goes into the title.
			frmLicenseExpire expirationInfo = new frmLicenseExpire();

			if ( daysRemaining > 0 )
			{
				// AlreadyNotified suppresses only this warning; the expired branch below ignores
				// timeoutEvent.
				if ( timeoutEvent == TimeoutCheckEvent.AlreadyNotified )
				{
					return true;  // Already notified, don't do anything
				}

				// Message order: localized text, the day count in bold red, more localized text, a
				// blank line, then a final localized line.
				UIUtil.FormatRTB( expirationInfo.richTextBox1 , Localization.GetLocaleString( 18295 ) , System.Drawing.Color.Black , System.Drawing.FontStyle.Regular );
				UIUtil.FormatRTB( expirationInfo.richTextBox1 , " " + daysRemaining.ToString() , System.Drawing.Color.Red , System.Drawing.FontStyle.Bold );
				UIUtil.FormatRTB( expirationInfo.richTextBox1 , " " + Localization.GetLocaleString( 18296 ) + "." , System.Drawing.Color.Black , System.Drawing.FontStyle.Regular );
				UIUtil.FormatRTB( expirationInfo.richTextBox1 , Environment.NewLine , System.Drawing.Color.Black , System.Drawing.FontStyle.Regular );
				UIUtil.FormatRTB( expirationInfo.richTextBox1 , Environment.NewLine , System.Drawing.Color.Black , System.Drawing.FontStyle.Regular );
				UIUtil.FormatRTB( expirationInfo.richTextBox1 , Localization.GetLocaleString( 18294 ) , System.Drawing.Color.Black , System.Drawing.FontStyle.Regular );

				// Pop-Up

				expirationInfo.ShowDialog();

			}
			else
			{
				// The expired heading is 18-point bold red in the box's own font family, so it
				// stands out from the 12-point body font set by the designer.
				UIUtil.FormatRTB( expirationInfo.richTextBox1 , " " + Localization.GetLocaleString( 18297 ) , System.Drawing.Color.Red , new System.Drawing.Font( expirationInfo.richTextBox1.Font.FontFamily , 18 , System.Drawing.FontStyle.Bold ) );
				UIUtil.FormatRTB( expirationInfo.richTextBox1 , Environment.NewLine , System.Drawing.Color.Black , System.Drawing.FontStyle.Regular );
				UIUtil.FormatRTB( expirationInfo.richTextBox1 , Environment.NewLine , System.Drawing.Color.Black , System.Drawing.FontStyle.Regular );
				UIUtil.FormatRTB( expirationInfo.richTextBox1 , Localization.GetLocaleString( 18294 ) , System.Drawing.Color.Black , System.Drawing.FontStyle.Regular );

				// Pop-Up

				expirationInfo.ShowDialog();

				// Returned only after the modal dialog closes, so the user has seen the notice
				// before the caller learns the trial has expired.
				return false;
			}

			return true;
		}

		/// <summary>
		/// Loads captions from localization file
		/// </summary>
		private void LoadCaptions()
		{
			// Clears the designer's placeholder text so the static checks append their message to
			// an empty box.
			richTextBox1.Text = string.Empty;
			btnOK.Text = Localization.GetLocaleString( 1082 );
			wizLinkLabel1.Text = Localization.GetLocaleString( 1863 );
			
			// When IPConnectionCheck reports failure, the help link is hidden and cannot be
			// clicked.
			if( !IPConnectionCheck.Instance.Check() )
			{
				wizLinkLabel1.Visible = false;
			}			

			// Default title; CheckSubscription replaces it with the caller's caption followed by
			// this same localized string.
			Text = Localization.GetLocaleString( 16159 );
		}

		/// <summary>
		/// Checks the subscription license attached to the windows session
		/// </summary>
		/// <param name="license">The subscription license to check</param>
		/// <returns>False if the subscription has expired, otherwise true</returns>
		private static bool CheckSubscription( TimeoutCheckEvent timeoutEvent , LicenseDetails license , string caption)
		{
			// Refreshes the product's license and re-reads its details into the parameter, so the
			// days counted below come from the re-read record rather than from the object passed
			// in.
			LicenseVerification.RefreshLicense( license.ProductCode );
			license = TWizLicense.ReadProductLicenseDetails( license.ProductCode );

			// Subscription thresholds: 20 or more days shows nothing; 0 or fewer shows the expired
			// notice and returns false; 1 to 7 always warns in red; 8 to 14 always warns in blue;
			// 15 to 19 warns in blue unless timeoutEvent is AlreadyNotified.
			int daysRemaining = license.DaysRemaining;
			
			// You have 20 or more days remaining dont process.
			if( daysRemaining >= 20 )
			{
				return true;
			}

			frmLicenseExpire expirationInfo = new frmLicenseExpire();
			expirationInfo.Text = caption + " " + Localization.GetLocaleString( 16159 );
			
			if( daysRemaining <= 0 )		
			{				
				UIUtil.FormatRTB( expirationInfo.richTextBox1 , Localization.GetLocaleString( 18299 ) , System.Drawing.Color.Red , new System.Drawing.Font( expirationInfo.richTextBox1.Font.FontFamily , 18 , System.Drawing.FontStyle.Bold ) );
				UIUtil.FormatRTB( expirationInfo.richTextBox1 , Environment.NewLine , System.Drawing.Color.Black , System.Drawing.FontStyle.Regular );
				UIUtil.FormatRTB( expirationInfo.richTextBox1 , Environment.NewLine , System.Drawing.Color.Black , System.Drawing.FontStyle.Regular );
				UIUtil.FormatRTB( expirationInfo.richTextBox1 , Localization.GetLocaleString( 17527 ) , System.Drawing.Color.Black , System.Drawing.FontStyle.Regular );				
				expirationInfo.ShowDialog();
				return false;
			}
			else if( daysRemaining <= 7 )
			{
				// This branch ignores timeoutEvent, so the warning appears on every call in the 1
				// to 7 range; a 14-point localized line and a further localized line follow the
				// count.
				UIUtil.FormatRTB( expirationInfo.richTextBox1 , Localization.GetLocaleString( 18303 ) + " " , System.Drawing.Color.Black , System.Drawing.FontStyle.Regular );
				UIUtil.FormatRTB( expirationInfo.richTextBox1 , Math.Abs( daysRemaining ).ToString() + " " , System.Drawing.Color.Red , System.Drawing.FontStyle.Bold );
				UIUtil.FormatRTB( expirationInfo.richTextBox1 , Localization.GetLocaleString( 16029 ) , System.Drawing.Color.Black , System.Drawing.FontStyle.Regular );
				UIUtil.FormatRTB( expirationInfo.richTextBox1 , Environment.NewLine , System.Drawing.Color.Black , System.Drawing.FontStyle.Regular );
				UIUtil.FormatRTB( expirationInfo.richTextBox1 , Environment.NewLine , System.Drawing.Color.Black , System.Drawing.FontStyle.Regular );
				UIUtil.FormatRTB( expirationInfo.richTextBox1 , Localization.GetLocaleString( 18310 ) , System.Drawing.Color.Black , new System.Drawing.Font( expirationInfo.richTextBox1.Font.FontFamily , 14 , System.Drawing.FontStyle.Regular ) );
				UIUtil.FormatRTB( expirationInfo.richTextBox1 , Environment.NewLine , System.Drawing.Color.Black , System.Drawing.FontStyle.Regular );
				UIUtil.FormatRTB( expirationInfo.richTextBox1 , Environment.NewLine , System.Drawing.Color.Black , System.Drawing.FontStyle.Regular );
				UIUtil.FormatRTB( expirationInfo.richTextBox1 , Localization.GetLocaleString( 17520 ) , System.Drawing.Color.Black , System.Drawing.FontStyle.Regular );
				expirationInfo.ShowDialog();
				return true;
			}
			else
			{
				// Only 15 to 19 days can be suppressed. For example, 16 days with AlreadyNotified
				// returns true silently, while 10 days with AlreadyNotified still shows the
				// dialog.
				if( daysRemaining > 14 && timeoutEvent == TimeoutCheckEvent.AlreadyNotified )
				{
					// user has already been notified (prevents multiple notifications within a session)
					return true;	
				}

				UIUtil.FormatRTB( expirationInfo.richTextBox1 , Localization.GetLocaleString( 18303 ) + " " , System.Drawing.Color.Black , System.Drawing.FontStyle.Regular );
				// Same layout as the 1-to-7-day warning, but the count is blue and the text stops
				// after the 14-point line.
				UIUtil.FormatRTB( expirationInfo.richTextBox1 , Math.Abs( daysRemaining ).ToString() + " " , System.Drawing.Color.Blue , System.Drawing.FontStyle.Bold );
				UIUtil.FormatRTB( expirationInfo.richTextBox1 , Localization.GetLocaleString( 16029 ) , System.Drawing.Color.Black , System.Drawing.FontStyle.Regular );
				UIUtil.FormatRTB( expirationInfo.richTextBox1 , Environment.NewLine , System.Drawing.Color.Black , System.Drawing.FontStyle.Regular );
				UIUtil.FormatRTB( expirationInfo.richTextBox1 , Environment.NewLine , System.Drawing.Color.Black , System.Drawing.FontStyle.Regular );
				UIUtil.FormatRTB( expirationInfo.richTextBox1 , Localization.GetLocaleString( 18310 ) , System.Drawing.Color.Black , new System.Drawing.Font( expirationInfo.richTextBox1.Font.FontFamily , 14 , System.Drawing.FontStyle.Regular ) );
				expirationInfo.ShowDialog();
				return true;
			}
		}
		
		private System.Windows.Forms.RichTextBox richTextBox1;
		private Torriro.Common.Controls.WizLinkLabel wizLinkLabel1;
		private System.ComponentModel.IContainer components;
		private Torriro.Common.Controls.WizButton btnOK;

		public frmLicenseExpire() : base()
		{
			// InitializeComponent must run first because LoadCaptions writes to the controls it
			// creates.
			InitializeComponent();
			LoadCaptions();
		}

		/// <summary>
		/// Event for click of the OK button.  closes the form
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// Because btnOK's DialogResult is None, clicking it does not close the dialog by
			// itself; this Close ends the ShowDialog call made by the checks.
			this.Close();
		}

		/// <summary>
		/// Event for click of the help link.  Launches the help console.
		/// </summary>
		private void wizLinkLabel1_Click( object sender, System.EventArgs e )
		{
			HelpSystem.LaunchHelpConsole( Localization.GetLocaleString( 51901 ) );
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( frmLicenseExpire ) );
			this.btnOK = new Torriro.Common.Controls.WizButton();
			this.richTextBox1 = new System.Windows.Forms.RichTextBox();
			this.wizLinkLabel1 = new Torriro.Common.Controls.WizLinkLabel();
			this.SuspendLayout();
			// 
			// btnSysClose
			// 
			this.btnSysClose.Location = new System.Drawing.Point(531, 6);
			// 
			// btnSysMin
			// 
			this.btnSysMin.Location = new System.Drawing.Point(846, 6);
			// 
			// btnSysMax
			// 
			this.btnSysMax.Location = new System.Drawing.Point(841, 6);
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ( ( System.Windows.Forms.AnchorStyles.Bottom ) );
			this.btnOK.BackColor = System.Drawing.Color.Transparent;
			this.btnOK.BtnGlyph = null;
			this.btnOK.BtnImage = null;
			this.btnOK.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnOK.Checked = false;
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
			this.btnOK.Location = new System.Drawing.Point(222, 256);
			this.btnOK.Name = "btnOK";
			this.btnOK.NumGlyphs = 1;
			this.btnOK.PopupControl = null;
			this.btnOK.PopupMenu = null;
			this.btnOK.ShowCornerHighlight = false;
			this.btnOK.SideTabCaption = "";
			this.btnOK.Size = new System.Drawing.Size(149, 28);
			this.btnOK.SplitPopupButton = false;
			this.btnOK.SuppressPopupGlyph = false;
			this.btnOK.TabDown = false;
			this.btnOK.TabIndex = 12;
			this.btnOK.Text = "OK";
			this.btnOK.ToggleOffText = "Off";
			this.btnOK.ToggleOnText = "On";
			this.btnOK.Type = Torriro.Common.Controls.WizButtonType.Normal;
			this.btnOK.Click += new System.EventHandler( this.btnOK_Click );
			// 
			// richTextBox1
			// 
			this.richTextBox1.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 213 ) ) ) ) , ( (int)( ( (byte)( 210 ) ) ) ) , ( (int)( ( (byte)( 206 ) ) ) ) );
			this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.richTextBox1.Font = new System.Drawing.Font( "Tahoma" , 12F , System.Drawing.FontStyle.Regular , System.Drawing.GraphicsUnit.Point , ( (byte)( 0 ) ) );
			this.richTextBox1.Location = new System.Drawing.Point(12, 55);
			this.richTextBox1.Name = "richTextBox1";
			this.richTextBox1.ReadOnly = true;
			this.richTextBox1.Size = new System.Drawing.Size(568, 178);
			this.richTextBox1.TabIndex = 16;
			this.richTextBox1.TabStop = false;
			this.richTextBox1.Text = "Some Text message goes here.";
			// 
			// wizLinkLabel1
			// 
			this.wizLinkLabel1.AutoSize = true;
			this.wizLinkLabel1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.wizLinkLabel1.Disabled = false;
			this.wizLinkLabel1.DisabledColor = System.Drawing.Color.Gray;
			this.wizLinkLabel1.Font = new System.Drawing.Font( "Microsoft Sans Serif" , 8.25F , System.Drawing.FontStyle.Underline );
			this.wizLinkLabel1.ForeColor = System.Drawing.Color.Black;
			this.wizLinkLabel1.HoverColor = System.Drawing.Color.RoyalBlue;
			this.wizLinkLabel1.Location = new System.Drawing.Point(551, 271);
			this.wizLinkLabel1.Name = "wizLinkLabel1";
			this.wizLinkLabel1.NormalColor = System.Drawing.Color.Black;
			this.wizLinkLabel1.Size = new System.Drawing.Size(29, 13);
			this.wizLinkLabel1.TabIndex = 17;
			this.wizLinkLabel1.Text = "Help";
			this.wizLinkLabel1.Click += new System.EventHandler( this.wizLinkLabel1_Click );
			// 
			// frmLicenseExpire
			// 
			this.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 213 ) ) ) ) , ( (int)( ( (byte)( 210 ) ) ) ) , ( (int)( ( (byte)( 206 ) ) ) ) );
			this.BackgroundImage = ( (System.Drawing.Image)( resources.GetObject( "$this.BackgroundImage" ) ) );
			this.BackgroundType = Torriro.Common.UI.IFSBaseFormBackground.None;
			this.ClientSize = new System.Drawing.Size(592, 296);
			this.Controls.Add(this.wizLinkLabel1);
			this.Controls.Add(this.richTextBox1);
			this.Controls.Add(this.btnOK);
			this.IsResizable = false;
			this.IsShort = true;
			this.Name = "frmLicenseExpire";
			this.Padding = new System.Windows.Forms.Padding(9, 37, 9, 9);
			this.Text = "Subscription";
			this.UseStatus = false;
			this.Controls.SetChildIndex(this.btnSysHelp, 0);
			this.Controls.SetChildIndex(this.btnSysClose, 0);
			this.Controls.SetChildIndex(this.btnSysMin, 0);
			this.Controls.SetChildIndex(this.btnSysMax, 0);
			this.Controls.SetChildIndex(this.btnOK, 0);
			this.Controls.SetChildIndex(this.richTextBox1, 0);
			this.Controls.SetChildIndex(this.wizLinkLabel1, 0);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
