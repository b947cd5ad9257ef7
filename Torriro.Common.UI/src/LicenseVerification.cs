/*
 * Gates product features on locally stored license details. IsLicensed runs a fixed sequence: demo
 * check, clock-tampering check, recording the execution date, activation, then the timeout check.
 * Any failure shows a message and returns false. ActivateProduct launches an external activator,
 * and callers re-read the license right after it to see the result. VerifyCuttingLicense applies a
 * similar activation step to the design product and also enforces rental corner limits before
 * cutting.
 */
using System;
using System.Windows.Forms;
using Torriro.Common.Controls;
using Torriro.Common.Core;

namespace Torriro.Common.UI
{
    public class LicenseVerification
    {
        #region Public Methods

		public static bool IsLicensed(WizProductCode productCode, TimeoutCheckEvent checkEventType)
		{
            // Shows the demo dialog by default when no full license exists.
            return IsLicensed(productCode, checkEventType, true);
        }

        /// <summary>
        /// Returns true only when every stage passes. Any exception is logged, reported to the user
        /// and turned into false.
        /// </summary>
        public static bool IsLicensed(WizProductCode productCode, TimeoutCheckEvent checkEventType, bool showDemoScreen)
        {
            try
            {
                LicenseDetails license = TWizLicense.ReadProductLicenseDetails(productCode);
                if (license == null || license.LicenseMode == WizLicenseMode.Demo) //license does not exists or is in demo mode
                {
                    // Callers passing false get a silent refusal instead of the modal demo dialog.
                    if (!showDemoScreen)
                        return false;

                    frmDemo demoDlg = new frmDemo(productCode);
                    demoDlg.ShowDialog();

                    //refresh the license details
                    license = TWizLicense.ReadProductLicenseDetails(productCode);
                    if (license == null || license.LicenseMode == WizLicenseMode.Demo)
                        return false;
                }

                // Tampering is checked before SetExecDate records the current run. Reversing these
                // two steps would overwrite the date the check compares against.
                if (TWizLicense.CheckDateTampering())
                {
                    MessageBox.Show(Localization.GetLocaleString(61).Replace("%s", TWizLicense.GetExecDate().ToShortDateString()), Localization.GetLocaleString(504), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
                TWizLicense.SetExecDate();

                if (!license.Activated)
                {
                    ActivateProduct(productCode);

                    //refresh the license details
                    license = TWizLicense.ReadProductLicenseDetails(productCode);
                    // An unactivated license is still accepted while its timeout lies in the
                    // future. It is refused only once it is both unactivated and expired.
                    if (!license.Activated && (license.Timeout < DateTime.Now))
                    {
                        MessageBox.Show(string.Format(Localization.GetLocaleString(18316), license.Timeout.ToShortDateString()));
                        return false;
                    }
                }
                // The event type is forwarded so the expiry check can react to the kind of launch
                // being checked.
                if (!frmLicenseExpire.CheckLicenseTimeout(checkEventType, license, Localization.GetLocaleString(17407)))
                {
                    return false;
                }
                return true;
            }
            catch (Exception err)
            {
                CoreGlobals.LogException(err);

                frmException.ReportException(
                    Localization.GetLocaleString(18322), //Unable to verify license.
                    err.Message,
                    frmException.MessageShuttingDown);
                return false;
            }
        }

        public static void ActivateProduct(WizProductCode productCode)
		{
			string exePath = Application.StartupPath;
			string execName = System.IO.Path.Combine(exePath, "InstallKey.exe");
			// The product code goes to the activator as its numeric value, e.g. "/PC=3" for an
			// enum value of 3.
			string arguments = "/PC=" + ((int)productCode).ToString();
			Win32Api.LaunchExternalApplication(exePath, execName, arguments, true);
		}

		public static void RefreshLicense(WizProductCode productCode)
		{
			// Asks the rental service whether the product has updates, sending the full
			// application version.
			RentalClient RClient = new RentalClient();
			RClient.CheckForUpdates(productCode, CoreGlobals.ApplicationVersionFull);
		}

        public static bool VerifyCuttingLicense(int currentCorners)
        {
            // The license identity is read alongside the design product license, because an empty
            // system ID also blocks cutting.
            LicenseIdentity identity = TWizLicense.ReadLicenseIndentity(true);
            LicenseDetails license = TWizLicense.ReadProductLicenseDetails(TWizLicense.DesignProductCode);

            // Activation is attempted only for a license that exists. A missing license skips
            // straight to the refusal below.
            if(license != null && !license.Activated)
            {
                ActivateProduct(TWizLicense.DesignProductCode);
                license = TWizLicense.ReadProductLicenseDetails(TWizLicense.DesignProductCode);
                if (license != null && !license.Activated)
                {
                    MessageBox.Show(Localization.GetLocaleString(46));
                    return false;
                }
            }

            // Flavor 0 and the Demo flavor are both treated as unlicensed hardware.
            if (license == null || identity == null || String.IsNullOrEmpty(identity.SystemID) || license.Flavor == 0 || license.Flavor == WizHardwareFlavor.Demo)
            {
                MessageBox.Show(Localization.GetLocaleString(18520));
                return false;
            }

            //for rental licenses, we need to check the corner count
            if (license.LicenseMode == WizLicenseMode.Rental)
            {
                //absolute cut limit
                if (currentCorners > RegCorners.CornersAvailable)
                {
                    // A hard stop: for example, 120 requested corners against 100 available
                    // refuses the cut.
                    MessageBox.Show(Localization.GetLocaleString(51), Localization.GetLocaleString(1993), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }

                //warning cut threshold
                if (RegCorners.CornersWarningLevel > RegCorners.CornersAvailable)
                {
                    // Only a warning, and it compares the warning level rather than the requested
                    // count. With 100 corners available and a level of 150, it warns and still
                    // returns true.
                    MessageBox.Show(Localization.GetLocaleString(53), Localization.GetLocaleString(1993), MessageBoxButtons.OK, MessageBoxIcon.Warning); ;
                }
            }

            return true;
        }

        public static bool AllowProductSubscription(string serverURL)
		{
            try
            {
                return true;
            }
            catch(Exception err)
            {
                CoreGlobals.LogException(err);

                frmException.ReportException(
                    Localization.GetLocaleString(18330), //Unable to verify product subscription.
                    err.Message,
                    frmException.MessageShuttingDown);
                return false;
            }
		}

        #endregion
    }
}
