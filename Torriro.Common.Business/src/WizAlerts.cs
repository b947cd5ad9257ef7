/*
 * Fetches the licensed customer's current alert from a cloud alert web service and sends back a
 * confirmation for it. GetAlert reads the customer ID from the license and queries the service.
 * When an alert exists, it stores the alert's ID, text and PDF link in the static fields of
 * WizAlertsGlobals. ConfirmAlerts then sends that stored alert ID back, so it depends on an
 * earlier successful GetAlert; without one it sends an empty ID.
 */
using Torriro.Common.Core;
using Torriro.Common.Core.CloudAlertService;
using System;

namespace Torriro.Common.Business
{
    public class WizAlerts
    {
        /// <summary>
        /// The private constructor stops callers from creating instances; the one instance is built
        /// by the static field initializer at the end of the class.
        /// </summary>
        private WizAlerts() { }

        /// <summary>
        /// Get instance of WizAlerts
        /// </summary>
        /// <remarks>
        /// WizAlerts class is created as singleton. You must use this function to get the instance
        /// </remarks>
        public static WizAlerts GetAlertInfo()
        {
            return instance;
        }

        /// <summary>
        ///  Check for new alert for the current customer
        /// </summary>
        public static bool GetAlert()
        {
            // When no license identity is read, the fixed placeholder customer ID is sent instead,
            // so the service is still queried.
            LicenseIdentity licenseIdentity = TWizLicense.ReadLicenseIndentity(true);
            string customer = licenseIdentity != null ? licenseIdentity.CustomerID : "ZZZZZZ";
            CloudAlerts alert = new CloudAlerts();
            // The timeout comes from the shared core setting, so a slow service ends in an
            // exception that the catch below turns into false.
            alert.Timeout = CoreGlobals.TimeoutInMilliseconds;
            alert.Url = "http://licenseserver.alertservice.example/CloudAlerts/CloudAlerts.svc";
            try
            {
                AlertData alertvals = alert.GetAlert(customer);
                // A null or empty alert text means there is no alert. Only IsAlerting is cleared;
                // the ID, text and link from an earlier alert stay stored.
                if (string.IsNullOrEmpty(alertvals.Alert))
                {
                    WizAlertsGlobals.IsAlerting = false;
                    return false;
                }
                // All four globals are set together so that a later ConfirmAlerts refers to the
                // alert just fetched.
                WizAlertsGlobals.IsAlerting = true;
                WizAlertsGlobals.AlertID = alertvals.AlertID;
                WizAlertsGlobals.Alert = alertvals.Alert;
                WizAlertsGlobals.PdfLink = alertvals.PDFLink;
                return true;
            }
            catch (Exception)
            {
                // Any failure, including a null result, a timeout or a service fault, returns
                // false and leaves every global value unchanged.
                return false;
            }
        }

        public static bool ConfirmAlerts()
        {
            LicenseIdentity licenseIdentity = TWizLicense.ReadLicenseIndentity(true);
            string customer = licenseIdentity != null ? licenseIdentity.CustomerID : "ZZZZZZ";
            CloudAlerts alert = new CloudAlerts();
            alert.Timeout = CoreGlobals.TimeoutInMilliseconds;
            alert.Url = "http://licenseserver.alertservice.example/CloudAlerts/CloudAlerts.svc";
            try
            {               
                bool critical, success;
                // This sends the AlertID stored by the last successful GetAlert, or the empty
                // string if there was none. The method returns true whenever this call completes
                // without throwing.
                alert.confirmAlert(customer, WizAlertsGlobals.AlertID, out critical, out success);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        // The singleton instance
        private static WizAlerts instance = new WizAlerts();
    }

    /// <summary>
    /// Alert state is kept in static fields, so every copy of this struct shares the same values.
    /// The strings start empty and IsAlerting starts false until GetAlert sets them.
    /// </summary>
    public struct WizAlertsGlobals
    {
        // AlertID
        private static string alertID = String.Empty;
        public static string AlertID
        {
            set
            {
                alertID = value;
            }
            get
            {
                return alertID;
            }            
        }

        // Pdflink
        private static string pdfLink = String.Empty;
        public static string PdfLink
        {
            set
            {
                pdfLink = value;
            }
            get
            {
                return pdfLink;
            }
        }

        // alert
        private static string alert = String.Empty;
        public static string Alert
        {
            set
            {
                alert = value;
            }
            get
            {
                return alert;
            }
        }

        // IsAlerting
        private static bool isAlerting = false;
        public static bool IsAlerting
        {
            set
            {
                isAlerting = value;
            }
            get
            {
                return isAlerting;
            }
        }

    }
}
