/*
 * Sends telemetry events to the remote CloudLogger web service. A static, process-wide log level
 * filters the events and falls back to Minimum once ResetDate has passed. The public LiveLogger
 * overloads cast their enums to ints and push the work to the thread pool. There the private
 * LiveLogger checks severity, drops the event if another is still in flight, and waits one second.
 * It then makes the service call with identity details from the license, or "DEMO" when none
 * exists, and the local IPv4 address. Service and network failures are swallowed, so callers never
 * learn whether an event was stored.
 */
using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using Torriro.Common.Core.CloudLoggerService;

namespace Torriro.Common.Core
{
    public class CloudTools
    {
        #region Variables & Enums

        /// <summary>
        /// Usage_Tool_Path_Trace is an alias with the same value as UserFlow (4).
        /// </summary>
        public enum EventTypes { Error, General, AutoUpdate, Developer, UserFlow, Usage_Tool_Path_Trace = UserFlow };
        /// <summary>
        /// Numbering starts at 10, so Check through Installclient are 10–13.
        /// </summary>
        public enum AutoUpdateSubTypes { Check = 10, Download, Installdb, Installclient };
        public enum GeneralSubTypes { StartUp, Exit, Message };
        /// <summary>
        /// The order matters: LiveLogger compares levels with &gt;, so Minimum &lt; Support &lt;
        /// Developer.
        /// </summary>
        public enum LogSetting { Minimum, Support, Developer };

        private static LogSetting currentLogSetting = LogSetting.Minimum;
        private static DateTime resetDate = DateTime.MinValue;
        /// <summary>
        /// Marks one event in flight; it is shared by all threads with no lock.
        /// </summary>
        private static bool isLogging = false;

        public static LogSetting CurrentLogSetting
        {
            get { return currentLogSetting; }
            set { currentLogSetting = value; }
        }

        public static DateTime ResetDate
        {
            get { return resetDate; }
            set { resetDate = value; }
        }

        #endregion Variables & Enums

        #region Logging

        /// <summary>
        /// Check the severity level of the logger event type with the current reporting config setting
        /// </summary>
        /// <param name="eventType">Level being logged</param>
        /// <param name="subType">Level being logged</param>
        private static LogSetting CheckSeverityLvl(int eventType, int subType)
        {
            // Only General events with a subtype other than 0 or 1, such as Message (2), require
            // Support. Every other event type, including UserFlow and unknown values, needs only
            // Minimum.
            switch (eventType)
            {
                case 0:
                    return LogSetting.Minimum;

                case 1:
                    switch (subType)
                    {
                        case 0:
                            return LogSetting.Minimum;

                        case 1:
                            return LogSetting.Minimum;

                        case 2:
                            return LogSetting.Support;

                        default:
                            return LogSetting.Support;
                    }

                case 2:
                    return LogSetting.Minimum;

                case 3:
                    return LogSetting.Minimum;

                default:
                    return LogSetting.Minimum;
            }
        }

        /// <summary>
        /// Create a web service call to the remote logger service
        /// </summary>
        /// <param name="eventType">Type of event being logged - Int</param>
        /// <param name="subType">The exact step being logged - Int</param>
        /// <param name="dataXML">Any data that needs storing - XMLString</param>
        /// <param name="appVersion">The current running version of the software - String</param>
        private static async void LiveLogger(int eventType, int subType, String dataXML, String appVersion)
        {
            // A raised level lasts until ResetDate; the first event logged after that point drops
            // it back to Minimum.
            if (currentLogSetting != LogSetting.Minimum && DateTime.Now > resetDate)
                currentLogSetting = LogSetting.Minimum;

            // Events arriving while one is in flight are dropped, not queued.
            if (isLogging == true)
                return;

            isLogging = true;

            //Check if current setting should cancel this logging event
            if (CheckSeverityLvl(eventType, subType) > currentLogSetting)
            {
                // The flag was set before the severity check, so it must be cleared here or every
                // later event would be dropped.
                isLogging = false;
                return;
            }

            try
            {
                CloudLogger ws = new CloudLogger();
                ws.Timeout = CoreGlobals.TimeoutInMilliseconds;

                //Check there is a license key file
                LicenseIdentity cnxConfig = TWizLicense.ReadLicenseIndentity(false);

                // Without a license identity the event is sent as DEMO with an empty system ID.
                String custID = cnxConfig != null ? cnxConfig.CustomerID : "DEMO";
                String pcid = cnxConfig != null ? Convert.ToString(cnxConfig.PCID) : "DEMO";
                string systemID = cnxConfig != null ? cnxConfig.SystemID : string.Empty;

                // The timestamp sent is taken after this delay, so it trails the event by at least
                // a second.
                await System.Threading.Tasks.Task.Delay(1000);
                await System.Threading.Tasks.Task.Run(() =>
                {
                    Boolean errorVd, serverUp;

                    // The service's errorVd and serverUp results are discarded.
                    ws.LogEvent(custID, appVersion, pcid, eventType, true,
                    subType, true, DateTime.Now, true, dataXML, systemID, GetUserIP(), out errorVd, out serverUp);
                });
            }
            catch (Exception) { }

            // Reached on both success and failure, because every exception is swallowed above.
            isLogging = false;
        }

        /// <summary>
        /// These overloads are async void, so the caller cannot await them or see errors. Because
        /// the private LiveLogger is also async void, the Task.Run finishes at its first await, not
        /// when the event is sent.
        /// </summary>
        public async static void LiveLogger(EventTypes eventType, AutoUpdateSubTypes subType, String dataXML, String appVersion)
        {
            await System.Threading.Tasks.Task.Run(() =>
            {
                LiveLogger((int)eventType, (int)subType, dataXML, appVersion);
            });
        }

        public async static void LiveLogger(EventTypes eventType, int subType, String dataXML, String appVersion)
        {
            await System.Threading.Tasks.Task.Run(() =>
            {
                LiveLogger((int)eventType, subType, dataXML, appVersion);
            });
        }

        public async static void LiveLogger(EventTypes eventType, GeneralSubTypes subType, String dataXML, String appVersion)
        {
            await System.Threading.Tasks.Task.Run(() =>
            {
                LiveLogger((int)eventType, (int)subType, dataXML, appVersion);
            });
        }

        /// <summary>
        /// The error value is sent as the subtype of an Error event, which always passes the
        /// severity check.
        /// </summary>
        public async static void LiveLogger(int errorValue, String dataXML, String appVersion)
        {
            await System.Threading.Tasks.Task.Run(() =>
            {
                LiveLogger((int)EventTypes.Error, errorValue, dataXML, appVersion);
            });
        }

        #endregion

        #region Network Methods

        /// <summary>
        /// If the host has several IPv4 addresses the last one listed wins, and an empty string is
        /// returned if there are none. Lookup exceptions propagate to the caller.
        /// </summary>
        public static string GetIPAddress()
        {
            string ip = string.Empty;
            IPHostEntry host;
            host = Dns.GetHostEntry(System.Environment.MachineName);
            foreach (System.Net.IPAddress addr in host.AddressList)
            {
                if (addr.AddressFamily == AddressFamily.InterNetwork)
                    ip = Convert.ToString(addr);
            }

            return ip;
        }

        //Gets the current PC's local IPv4 address and returns it to a String var
        private static String GetUserIP()
        {
            return GetIPAddress();
        }

        #endregion  
    }
}
