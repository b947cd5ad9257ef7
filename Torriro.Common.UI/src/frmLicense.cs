/*
 * Builds a license status dialog that shows the customer and system IDs, the mode and timeout of
 * the design and Visualize licenses, corner and mat totals, licensed add-on tools and the service
 * plan. On Load it runs a license check for the design product, then calls FillLicenseInfo and
 * LoadServicePlanDetails. FillLicenseInfo is the shared refresh path: it reads the identity, runs
 * LoadLicenseDetails once per product, shows or hides the corner controls and adds the tool rows.
 * The Activate and Install Product Key handlers call it again so the dialog shows the new license
 * state. The corner log is fetched as JSON from wizCloudURL and shown in a frmLogs dialog.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Threading;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using Torriro.Common.Controls;
using Torriro.Common.Core;
using Torriro.Common.UI.Properties;

namespace Torriro.Common.UI
{
	public partial class frmLicense : frmWizBaseForm
	{
		private IContainer components = null;

        private WizPanel wizPanel1;
        private TextBox txtDesignLicTO;
        private Label lblDesignTO;
        private TextBox txtDesignLicMode;
        private Label lblDesignLicMode;
        private WizGroupBox gbDesign;
        private WizButton btnActivateDesign;
        private Label lblCustomerIDCaption;
        private WizGroupBox gbCurrentDesign;
        private TextBox txtDesignCornerCount;
        private Label lblDesignCornerCount;
        private WizGroupBox gbTotals;
        private TextBox txtTotalMatsCut;
        private Label lblTotalMatsCut;
        private TextBox txtTotalCornersUsed;
        private Label lblTotalCornersUsed;
        private WizGroupBox gbAdditional;
        private TextBox txtCornersAvail;
        private Label lblCornersAvail;
        private Label lblSystemIDCaption;
        private WizGroupBox gbVisualize;
        private WizButton btnActivateViz;
        private TextBox txtVizLicTO;
        private Label lblVizTO;
        private TextBox txtVizLicMode;
        private Label lblVizLicMode;
        /// <summary>
        /// Public, as are lblSystemID and lblCMC, so code outside the form can read or overwrite
        /// these labels; FillLicenseInfo sets them again on each refresh.
        /// </summary>
        public Label lblCustomerID;
        public Label lblSystemID;
        private WizButton btnProductKey;
        private WizButton btnOK;
        private Label lblCornersWarn;
        private WizUpDown2 edCornersWarn;
        private WizGroupBox wizGroupBox1;
        private WizButton btnPlan;
        private Label lblServiceInfo;
        public Label lblCMC;
        private Label lblCMCCaption;
        private Panel panel1;
        private Label lblServicePlanPlug;
        private WizButton btnViewCornersLog;
        /// <summary>
        /// Base address of the web service that btnViewCornersLog_Click queries; it is not read
        /// anywhere else.
        /// </summary>
        private string wizCloudURL;
        /// <summary>
        /// Text shown in lblCMC on each FillLicenseInfo call.
        /// </summary>
        private string cmcType;
        private Label lblCreatorMode;
        private Label lblDesignLicID;
        private Label lblVizLicID;

        public frmLicense(string wizCloudURL, string cmcType)
		{
			// Must come first, because LoadCaptions writes to controls that InitializeComponent
			// creates; the localized captions then replace the designer's placeholder texts.
			InitializeComponent();
			LoadCaptions();

            this.wizCloudURL = wizCloudURL;
            this.cmcType = cmcType;
        }

        private void LoadCaptions()
		{
			Text                    = Localization.GetLocaleString(526);

            lblCustomerIDCaption.Text = Localization.GetLocaleString(1026) + ":";
            lblSystemIDCaption.Text = Localization.GetLocaleString(1269) + ":";

            gbDesign.Text = Localization.GetLocaleString(1968) + ":";

            // Only a placeholder until Load; LoadLicenseDetails replaces this text, or clears it
            // when no details are found.
            txtDesignLicMode.Text = Localization.GetLocaleString(16159);

            lblDesignLicMode.Text = Localization.GetLocaleString(16164) + ":";
            lblDesignTO.Text = Localization.GetLocaleString(11157) + ":";
            btnActivateDesign.Text = Localization.GetLocaleString(17003);

            gbVisualize.Text = Localization.GetLocaleString(17724) + ":";

            txtVizLicMode.Text = Localization.GetLocaleString(16159);

            lblVizLicMode.Text = Localization.GetLocaleString(16164) + ":";
            lblVizTO.Text = Localization.GetLocaleString(11157) + ":";
            btnActivateViz.Text = Localization.GetLocaleString(17003);

            gbAdditional.Text = Localization.GetLocaleString(233) + ":";

            gbCurrentDesign.Text = Localization.GetLocaleString(18287) + ":";
            // Cleared so the box stays empty unless SetCornerCount supplies a count.
            txtDesignCornerCount.Text = "";
            lblDesignCornerCount.Text = Localization.GetLocaleString(234) + ":";

            gbTotals.Text = Localization.GetLocaleString(15802) + ":";
            lblTotalMatsCut.Text = Localization.GetLocaleString(18289) + ":";
            lblTotalCornersUsed.Text = Localization.GetLocaleString(1024) + ":";
            lblCornersAvail.Text = Localization.GetLocaleString(17001) + ":";
            lblCornersWarn.Text = Localization.GetLocaleString(17002) + ":";

            btnViewCornersLog.Text = Localization.GetLocaleString(18938);

            btnProductKey.Text = Localization.GetLocaleString(17000);
            btnOK.Text = Localization.GetLocaleString(1082);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The warning editor is visible only when LoadCorners finds a demo design license, so
            // other license modes never write this setting. It is also skipped when the value is
            // unchanged. The cast to int is lossless because the designer sets IntegerOnly.
            if (edCornersWarn.Visible && edCornersWarn.Value != RegCorners.CornersWarningLevel)
                RegCorners.CornersWarningLevel = (int)edCornersWarn.Value;

            Close();
        }

        private void frmLicense_Load(object sender, EventArgs e)
		{
			// Runs before anything is filled, so the fields below show the license state as it
			// stands after this check.
			LicenseVerification.IsLicensed(TWizLicense.DesignProductCode, TimeoutCheckEvent.Action);
			FillLicenseInfo();
			LoadServicePlanDetails();

			gbAdditional.Focus();
        }

		/// <summary>
		/// Public entry point for the caller to show the corner count of the open design; it also
		/// makes the Current Design group visible.
		/// </summary>
		public void SetCornerCount(int corners)
		{
			gbCurrentDesign.Visible = true;
			txtDesignCornerCount.Text = corners.ToString();
		}

		private void FillLicenseInfo()
		{
			// With no identity, the method returns before anything is written, so the captions and
			// placeholders from construction stay on screen.
			LicenseIdentity identity = TWizLicense.ReadLicenseIndentity(true);
			if (identity == null)
				return;

			lblCustomerID.Text    = identity.CustomerID;
			lblSystemID.Text      = identity.SystemID;
            // The System ID value and its caption are hidden together when the ID is null or
            // empty.
            lblSystemID.Visible     = !string.IsNullOrEmpty(identity.SystemID);
            lblSystemIDCaption.Visible = !string.IsNullOrEmpty(identity.SystemID);
            lblCreatorMode.Visible = TWizLicense.HasCreatorMode;
            lblCMC.Text = cmcType;

            // Both products share a single routine; only the product code and the four target
            // controls differ between the two calls.
            LoadLicenseDetails(TWizLicense.DesignProductCode, txtDesignLicMode, txtDesignLicTO, lblDesignLicID, btnActivateDesign);

            LoadLicenseDetails(WizProductCode.Visualize, txtVizLicMode, txtVizLicTO, lblVizLicID, btnActivateViz);

            LoadCorners();
			LoadToolLicenses();

			txtTotalCornersUsed.Text = RegCorners.CornersCut.ToString();
			txtTotalMatsCut.Text = RegCorners.MatsCut.ToString();
			// Corners Avail gets its text here in every license mode, even though LoadCorners
			// hides that box for non-demo licenses.
			txtCornersAvail.Text = RegCorners.CornersAvailable.ToString();
        }

		private void LoadLicenseDetails(WizProductCode productCode, TextBox textBoxMode, TextBox textBoxTO, Label labelLicID, WizButton buttonActivate)
		{
			// A null result clears the three texts but leaves the Activate button's visibility as
			// it was.
			LicenseDetails details = TWizLicense.ReadProductLicenseDetails(productCode);
			if (details == null)
			{
				textBoxMode.Text = String.Empty;
				textBoxTO.Text   = String.Empty;
                labelLicID.Text = String.Empty;
            }
			else
			{
                // Show Activate Button if license isn't already activated.
                buttonActivate.Visible = !details.Activated;

                labelLicID.Text = details.LicenseID;

                // Only Paid puts a localized word in the timeout box instead of a date. Demo,
                // UsageBased and Subscription show the timeout as a short date in the current
                // culture. Any other mode clears both boxes.
                switch (details.LicenseMode)
				{
					case WizLicenseMode.Demo:
						textBoxMode.Text = Localization.GetLocaleString(531);
						textBoxTO.Text   = details.Timeout.ToShortDateString();
						break;
					case WizLicenseMode.Paid:
						textBoxMode.Text = Localization.GetLocaleString(532);
						textBoxTO.Text   = Localization.GetLocaleString(16044);
						break;
					case WizLicenseMode.UsageBased:
						textBoxMode.Text = Localization.GetLocaleString(17689);
						textBoxTO.Text   = details.Timeout.ToShortDateString();
						break;
                    case WizLicenseMode.Subscription:
                        textBoxMode.Text = Localization.GetLocaleString(546);
                        textBoxTO.Text = details.Timeout.ToShortDateString();
                        break;
                    default:
						textBoxMode.Text = String.Empty;
						textBoxTO.Text   = String.Empty;
						break;
				}
			}
		}

		/// <summary>
		/// Corner availability, the warning-level editor and the log button appear only when the
		/// design license exists and is in Demo mode. Any other mode, or no details at all, hides
		/// all five controls.
		/// </summary>
		private void LoadCorners()
		{
			LicenseDetails details = TWizLicense.ReadProductLicenseDetails(TWizLicense.DesignProductCode);
			if (details != null && details.LicenseMode == WizLicenseMode.Demo)
			{
				txtCornersAvail.Visible    = true;
				lblCornersAvail.Visible    = true;
				txtCornersAvail.Text       = RegCorners.CornersAvailable.ToString();
				edCornersWarn.Visible      = true;
				lblCornersWarn.Visible     = true;
				// Loads the stored warning level so btnOK_Click can tell whether the user changed
				// it.
				edCornersWarn.Value        = RegCorners.CornersWarningLevel;
                btnViewCornersLog.Visible  = true;
            }
			else
			{
				txtCornersAvail.Visible    = false;
				lblCornersAvail.Visible    = false;
				edCornersWarn.Visible      = false;
				lblCornersWarn.Visible     = false;
                btnViewCornersLog.Visible  = false;
            }
        }

		private void LoadToolLicenses()
		{
			// These variables are passed as ref y, ref x, while the parameters are named (ref x,
			// ref y). So the method's x receives 8 and is used as the left edge. Its y receives
			// lblDesignLicMode.Top, which is 22 from the designer, and it advances that value.
			int x = lblDesignLicMode.Top;
			int y = 8;

			// The call order sets the row order. Only licensed tools take a row, so there are no
			// gaps: two licensed tools land at tops 22 and 44 regardless of which ones they are.
			AddToolLicenseLabel(ref y, ref x, WizToolCode.Engraving,  264);
            AddToolLicenseLabel(ref y, ref x, WizToolCode.AddOnCdr,   265);
            AddToolLicenseLabel(ref y, ref x, WizToolCode.Square,     263);
            AddToolLicenseLabel(ref y, ref x, WizToolCode.RoundOver,  261);
            AddToolLicenseLabel(ref y, ref x, WizToolCode.Deboss,     1750);
            AddToolLicenseLabel(ref y, ref x, WizToolCode.DrawMode,   260);
            AddToolLicenseLabel(ref y, ref x, WizToolCode.Vinyl,      17334);
            AddToolLicenseLabel(ref y, ref x, WizToolCode.Spur,       22057);
		}

		private void AddToolLicenseLabel(ref int x, ref int y, WizToolCode toolCode, int localeID)
		{
			// Tools that are unlicensed, or that have no content details, return before y is
			// advanced, so they take no vertical space.
			if (TWizLicense.IsContentLicensed((int)toolCode) == false)
				return;

			LicenseDetails details = TWizLicense.ReadContentLicenseDetails((int)toolCode);
			if (details == null)
				return;

            // The label and icon are created at run time and parented to gbAdditional.
            // BringToFront keeps them drawn above the group box's existing children.
            Label lbl = new Label { Parent = gbAdditional, Location = new Point(x, y), Text = Localization.GetLocaleString(localeID) };
            lbl.BringToFront();

            PictureBox picBox = new PictureBox();
            picBox.Parent = gbAdditional;
            // The icon sits 152 pixels to the right of the label, at the same top, as a 16x16
            // zoomed image. A tool code with no case here gets an empty picture box.
            picBox.Location = new Point(x + 152, y);
            picBox.SizeMode = PictureBoxSizeMode.Zoom;
            picBox.Size = new Size(16, 16);
            switch (toolCode)
			{
				case WizToolCode.Spur      : picBox.Image = Properties.Resources.toolSpurIcon;      break;
				case WizToolCode.Engraving : picBox.Image = Properties.Resources.toolDeepIcon;      break;
				case WizToolCode.Deboss    : picBox.Image = Properties.Resources.toolDebossIcon;    break;
				case WizToolCode.Square    : picBox.Image = Properties.Resources.tool52DegIcon;     break;
				case WizToolCode.RoundOver : picBox.Image = Properties.Resources.tool90DegIcon;      break;
				case WizToolCode.DrawMode  : picBox.Image = Properties.Resources.toolPenIcon;       break;
				case WizToolCode.Vinyl     : picBox.Image = Properties.Resources.toolVinylIcon;     break;
                case WizToolCode.AddOnCdr  : picBox.Image = Properties.Resources.toolFrontIcon;     break;
            }

            picBox.BringToFront();
            // One row is 22 pixels, so with all eight tools licensed the last row starts at 22 + 7
            // × 22 = 176.
            y += 22;
		}

		private void btnActivateDesign_Click(object sender, EventArgs e)
		{
			LicenseVerification.ActivateProduct(TWizLicense.DesignProductCode);
			// Refreshes the whole dialog so the Activate button is hidden once the details report
			// the license as activated.
			FillLicenseInfo();
		}

		private void btnActivateViz_Click(object sender, EventArgs e)
		{
			LicenseVerification.ActivateProduct(WizProductCode.Visualize);
			FillLicenseInfo();
        }

        private void btnActivateLoader_Click(object sender, EventArgs e)
        {
            LicenseVerification.ActivateProduct(WizProductCode.Loader);
        }

        private void btnProductKey_Click(object sender, EventArgs e)
        {
            string appPath = System.Windows.Forms.Application.StartupPath;
            // The key installer is expected next to the application's own executable.
            string fileName = Path.Combine(appPath, "InstallKey.exe");
            string args = string.Empty;

            string result = Win32Api.LaunchExternalApplication(appPath, fileName, args, true);
            // A non-empty result string is treated as a failure message. It is both shown to the
            // user and logged, and the refresh below runs either way.
            if (!string.IsNullOrEmpty(result))
            {
                MessageBox.Show(Localization.GetLocaleString(38) + "  " + Localization.GetLocaleString(17520) + "\r\r" + result, Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                CoreGlobals.LogMessage(result);
            }

            // Resets the design product code before the refresh, so FillLicenseInfo reads the
            // license state again after the key installation.
            TWizLicense.DesignProductCode = WizProductCode.None;
            FillLicenseInfo();
        }

        private void frmLicense_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            HelpSystem.LaunchHelpConsole(Localization.GetLocaleString(51900));
        }

		private void btnPlan_Click(object sender, EventArgs e)
		{
            // The button is hidden by the designer, but when shown it re-runs the same service
            // plan lookup that Load performs.
            LoadServicePlanDetails();
        }

		private void LoadServicePlanDetails()
		{
            // In international mode both service plan labels are hidden and no lookup is made.
            if (CoreGlobals.IsInternationalMode)
            {
                lblServiceInfo.Visible = false;
                lblServicePlanPlug.Visible = false;
                return;
            }

            lblServiceInfo.Text = "(checking....)";
            // Lets the "(checking....)" text paint before the lookup blocks the UI thread.
            System.Windows.Forms.Application.DoEvents();

            ServicePlanType servicePlanType = TWizLicense.CurrentServicePlanSubscription();
            // Plan types with no case here leave "(checking....)" in lblServiceInfo and whatever
            // text lblServicePlanPlug already had.
            switch (servicePlanType)
            {
				case ServicePlanType.Single:
					lblServiceInfo.Text = "Single-Incident Support";
                    lblServicePlanPlug.Text = "Pay-Per-Incident";
                    break;
                case ServicePlanType.Basic:
					lblServiceInfo.Text = "\"Basic\" Service Plan";
                    lblServicePlanPlug.Text = "Unlimited Support + Extras";
                    break;
                case ServicePlanType.Essential:
					lblServiceInfo.Text = "\"Essential\" Service Plan";
                    lblServicePlanPlug.Text = "Total Peace-of-Mind Coverage";
                    break;
                case ServicePlanType.Ultimate:
					lblServiceInfo.Text = "\"Ultimate\" Service Plan";
                    lblServicePlanPlug.Text = "Peace-of-Mind + On-Site Visit!";
                    break;
            }
        }

        private void btnViewCornersLog_Click(object sender, EventArgs e)
        {
            LicenseIdentity identity = TWizLicense.ReadLicenseIndentity(true);
            // Without an identity there is no customer ID to put in the request, so the handler
            // returns without showing anything.
            if (identity == null)
                return;

            string URL = wizCloudURL + "/licenseservice/customercornerslog/";
            List<string[]> entries = new List<string[]>();

            DateTime today = DateTime.Now;
            // Asks for the last year of entries. The date is written month-day-year without zero
            // padding, so month 3, day 5 gives "3-5-" followed by the previous year.
            string DateFrom = today.Month.ToString() + "-" + today.Day.ToString() + "-" + (today.Year - 1).ToString();

            try
            {
                // The request path is wizCloudURL, then "/licenseservice/customercornerslog/",
                // then the customer ID, "/" and the start date.
                var httpWebRequest = (HttpWebRequest)WebRequest.Create(URL + identity.CustomerID + "/" + DateFrom);
                httpWebRequest.Method = "GET";
                using (var httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse())
                using (Stream responseStream = httpWebResponse.GetResponseStream())
                using (StreamReader streamReader = new StreamReader(responseStream))
                {
                    var result = streamReader.ReadToEnd();
                    JavaScriptSerializer js = new JavaScriptSerializer();
                    // The body must be a JSON array of string arrays; each inner array becomes one
                    // row in the log viewer.
                    entries = js.Deserialize<List<string[]>>(result);
                }

                frmLogs frmLogs = new frmLogs();
                frmLogs.SetTitles(Localization.GetLocaleString(18936), Localization.GetLocaleString(18937));
                // Five column headers are passed with widths of 150, 90, 150, 90 and 120 pixels,
                // given in the same order.
                frmLogs.SetColumns(new string[] { Localization.GetLocaleString(17111), Localization.GetLocaleString(17473), Localization.GetLocaleString(30047),
                                                    Localization.GetLocaleString(30003), Localization.GetLocaleString(15095) }, new int[] { 150, 90, 150, 90, 120 });
                frmLogs.LoadLogs(entries);
                frmLogs.ShowDialog();
            }
            catch (Exception ex)
            {
                // Any failure, such as a network error, an HTTP error status thrown by
                // GetResponse, or JSON that will not parse, is only written to the console. In
                // that case no log dialog appears and the user gets no message.
                Console.WriteLine(ex.Message);
            }
        }
    }
}
