/*
 * Pulls a customer's content licenses from a web service and records any that are missing in the
 * local license store. The rest of the file is plain record classes for connection, version, log
 * and framing-corner data; each constructor only copies its arguments into properties.
 * SyncCustomerLicenses builds the request URI from the server URL and customer ID, and loads a
 * list of ServerLicense entries. It decodes each product key through LicenseKey, keeps only valid
 * keys of the content family, and writes them through TWizLicense. Short keys carry one content
 * number. Long keys carry a 64-bit mask of content numbers that share one product ID.
 */
using System;
using System.Collections.Concurrent;
using System.Net;
using System.Runtime.InteropServices;
using System.Web.Services;
using System.Linq;
using System.Web;
using System.Collections.Generic;

namespace Torriro.Common.Core
{
    /// <summary>
    /// Describes one PC: its Windows and application versions, memory, license and customer. The
    /// license and delete dates are nullable, so a date that was never set stays null instead of
    /// becoming a default DateTime.
    /// </summary>
    public class ConnectionPCIDDetail
    {
        public string PCID { get; set; }
        public string WindowsVersion { get; set; }
        public string FrameshopVersion { get; set; }
        public decimal MemoryGB { get; set; }
        public string LicenseID { get; set; }
        public string CustomerID { get; set; }
        public DateTime? LicenseDate { get; set; }
        public DateTime? DeleteDate { get; set; }

        public ConnectionPCIDDetail(string pCID, string windowsVersion, string frameshopVersion, decimal memoryGB, string licenseID, string customerID, DateTime? licenseDate, DateTime? deleteDate)
        {
            PCID = pCID;
            WindowsVersion = windowsVersion;
            FrameshopVersion = frameshopVersion;
            MemoryGB = memoryGB;
            LicenseID = licenseID;
            CustomerID = customerID;
            LicenseDate = licenseDate;
            DeleteDate = deleteDate;
        }
    }
}
namespace Torriro.Common.Core
{
    /// <summary>
    /// Records one connection made by a customer's system, with the caller's IP address and a
    /// free-form data string. The connection time is nullable.
    /// </summary>
    public class ConnectionTransactionDetail
    {
        public string CustomerID { get; set; }
        public string SystemID { get; set; }
        public string IPAddress { get; set; }
        public string Data { get; set; }
        public DateTime? ConnectionDate { get; set; }

        public ConnectionTransactionDetail(string customerID, string systemID, string iPAddress, string data, DateTime? connectionDate)
        {
            CustomerID = customerID;
            SystemID = systemID;
            IPAddress = iPAddress;
            Data = data;
            ConnectionDate = connectionDate;
        }
    }
}
namespace Torriro.Common.Core
{
    /// <summary>
    /// Holds system counts for one software version, split into total, current and rental. The
    /// constructor stores the three counts exactly as given and does not compare them with each
    /// other.
    /// </summary>
    public class SoftwareVersion
	{
        public string Version { get; set; }
        public string Software { get; set; }
        public int TotalSystems { get; set; }
        public int CurrentSystems { get; set; }
        public int RentalSystems { get; set; }
        public SoftwareVersion(string version, string software, int totalSystems, int currentSystems, int rentalSystems)
        {
            Version = version;
            Software = software;
            TotalSystems = totalSystems;
            CurrentSystems = currentSystems;
            RentalSystems = rentalSystems;
        }
	}
}
namespace Torriro.Common.Core
{
    /// <summary>
    /// Holds the connection history of one PC under a customer's system: first and last connection
    /// times and the number of connections.
    /// </summary>
    public class SoftwareVersionDetail
    {
        public string CustomerID { get; set; }
        public string SystemID { get; set; }
        public string PCID { get; set; }
        public DateTime? FirstConnection { get; set; }
        public DateTime? LastConnection { get; set; }
        public int NumConnections { get; set; }
        public SoftwareVersionDetail(string customerID, string systemID, string pCID, DateTime? firstConnection, DateTime? lastConnection, int numConnections)
        {
            CustomerID = customerID;
            SystemID = systemID;
            PCID = pCID;
            FirstConnection = firstConnection;
            LastConnection = lastConnection;
            NumConnections = numConnections;
        }
    }
}
namespace Torriro.Common.Core
{
	/// <summary>
	/// Holds the version-change history of one PC: the version, first and last change times, and
	/// how many changes were counted.
	/// </summary>
	public class LogHistory
	{
        public string CustomerID { get; set; }
        public string PCID { get; set; }
        public string FrameshopVersion { get; set; }
        public DateTime? FirstChange { get; set; }
        public DateTime? LastChange { get; set; }
        public int NumChanges { get; set; }
        public LogHistory(string customerID, string pCID, string frameshopVersion, DateTime? firstChange, DateTime? lastChange, int numChanges) 
        {
            CustomerID = customerID;
            PCID = pCID;
            FrameshopVersion = frameshopVersion;
            FirstChange = firstChange;
            LastChange = lastChange;
            NumChanges = numChanges;
        }
	}
}
namespace Torriro.Common.Core
{
    /// <summary>
    /// Holds one log message, tagged with its insert time, customer and system.
    /// </summary>
    public class FrameshopLog
    {
        public DateTime? InsertDT { get; set; }
        public string CustomerID { get; set; }
        public string SystemID { get; set; }
        public string Message { get; set; }
        public FrameshopLog(DateTime? insertDT, string customerID, string systemID, string message)
        {
            InsertDT = insertDT;
            CustomerID = customerID;
            SystemID = systemID;
            Message = message;
        }
    }
}
namespace Torriro.Common.Core
{
    /**
    * ContentLicenses.cs
    * 
    * Description: Syncs content licenses from the the server, with the packages the install downloaded.
    * if there is a conflict then we set the install packages prior to the server.
    * 
    */

    public class ContentLicenses
	{
        #region Public *** Class Methods ***

        /// <summary>
        /// Returns false only when the URI cannot be built or the server returns no licenses (null
        /// or an empty list). Otherwise it returns true, even if every key was skipped because it
        /// was malformed, failed to decode or belonged to another family. Existing entries are
        /// never overwritten: every write is guarded by an existence check, so running it twice
        /// leaves the store as the first run left it.
        /// </summary>
        public static Boolean SyncCustomerLicenses(string serverUrl, string customerID)
        {
            Uri uri = WebService.NewUri(String.Concat(serverUrl, "/customerlicenses/", customerID));
            if (uri == null)
                { return false; }

            List<ServerLicense> licenses = WebService.LoadData<ServerLicense>(uri);
            if (licenses == null || (licenses != null && licenses.Count == 0))
            {
                return false;
            }

            List<uint> processedNums = new List<uint>();
            WizLicenseMode oldProductFamily;
            // Today as an OLE Automation day count (days since 30 December 1899). Today has no
            // time part, so the cast to uint loses nothing. WriteLicense adds the decoded timeout
            // to this value.
            uint today = (uint)DateTime.Today.ToOADate();
            // Shared by both key branches and overwritten by every decode, so it always holds the
            // product ID of the key currently being processed.
            uint productID = 0;


            foreach (ServerLicense license in licenses)
            {
                // The number of dash-separated groups selects the decoder. Four groups go to the
                // short-key decoder and six to the long-key decoder; any other count skips the
                // entry without an error.
                string[] aKey = license.ProductKey.Split("-".ToCharArray());
                if (aKey.Length == 4)	//LCSK - 16 char
                {
                    uint pID = 0;
                    uint dummy;
                    uint flavor;
                    uint timeout;
                    uint timeStamp;
                    Boolean flag;
                    Boolean newActivation;
                    byte reserved;

                    // The customer ID is passed to the decoder, so a key is checked against the
                    // customer it was requested for. Only the ValidProductKey result leads to any
                    // write.
                    LicenseKey.InvalidProductKeyReason valid = LicenseKey.DecProductKey(aKey, customerID, out productID, out pID, out dummy, out flavor, out oldProductFamily, out timeout, out timeStamp, out flag, out newActivation, out reserved);
                    if (LicenseKey.InvalidProductKeyReason.ValidProductKey == valid)
                    {
                        // Keys that decode correctly but belong to another license family are
                        // ignored here.
                        if (oldProductFamily == WizLicenseMode.Content)
                        {
                            processedNums.Add(pID);

                            // The existence check runs before both writes. WriteLicense stores
                            // values under productID, while WriteContentLicenseID links the
                            // content number pID to that productID.
                            if (!TWizLicense.ContentLicenseExists(Convert.ToInt32(pID)))
                            {
                                // today is passed as the base time, so the stored timeout is
                                // counted from the day of the sync.
                                ContentLicenses.WriteLicense(productID, timeStamp, today, timeout, newActivation, flavor, pID.ToString());
                                TWizLicense.WriteContentLicenseID(pID.ToString(), (int)productID);
                            }
                        }
                    }
                }
                else if (aKey.Length == 6) //LCSK + 13 Character = 30 
                {
                    uint lowerNum = 0;
                    uint upperNum = 0;
                    uint flavor;
                    uint timeout;
                    uint timeStamp;
                    Boolean flag;
                    Boolean newActivation;
                    byte reserved;

                    // A long key yields two 32-bit halves instead of a single content number.
                    // Together they form a mask in which each set bit marks one licensed content
                    // number from 0 to 63.
                    LicenseKey.InvalidProductKeyReason valid = LicenseKey.DecLongProductKey(aKey, customerID, out productID, out lowerNum, out upperNum, out flavor, out oldProductFamily, out timeout, out timeStamp, out flag, out newActivation, out reserved);
                    if (LicenseKey.InvalidProductKeyReason.ValidProductKey == valid)
                    {
                        if (oldProductFamily == WizLicenseMode.Content)
                        {
                            // Builds a 64-character string of '0' and '1' in which index n is
                            // content number n. Bit b of lowerNum goes to index b and bit b of
                            // upperNum goes to index b+32. For example, lowerNum 5 (bits 0 and 2)
                            // and upperNum 1 give "101" followed by zeros up to index 32, which
                            // holds '1'.
                            char[] licensePattern = new char[64];
                            UInt32 bitmask;
                            for (int bit = 0; bit < 32; bit++)
                            {
                                bitmask = ((UInt32)1 << bit);
                                licensePattern[bit] = ((lowerNum & bitmask) == bitmask) ? '1' : '0';
                                licensePattern[bit + 32] = ((upperNum & bitmask) == bitmask) ? '1' : '0';
                            }

                            Boolean addLicense = false;

                            // Stops at the first set bit whose content number is not stored yet. A
                            // bundle whose numbers are all present already causes no license
                            // write.
                            for (int bit = 0; bit < 64; bit++)
                            {
                                if (licensePattern[bit] == '1' && !TWizLicense.ContentLicenseExists(bit))
                                {
                                    addLicense = true;
                                    break;
                                }
                            }

                            // The license record is written once per product ID. Its product code
                            // is the whole 64-character pattern, not a single number.
                            if (addLicense && !TWizLicense.ContentLicenseBundleExists(productID))
                            {
                                ContentLicenses.WriteLicense(productID, timeStamp, today, timeout, newActivation, flavor, new String(licensePattern));
                            }


                            // This runs whether or not the bundle record was just written. Every
                            // set bit whose content number is missing is linked to productID,
                            // including bits added to a bundle that was already stored.
                            for (int bit = 0; bit < 64; bit++)
                            {
                                if (licensePattern[bit] == '1')
                                {
                                    processedNums.Add((uint)bit);

                                    if (!TWizLicense.ContentLicenseExists(bit))
                                    {
                                        TWizLicense.WriteContentLicenseID(bit.ToString(), (int)productID);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Writes five named values under licenseNum, which is the decoded product ID. productCode
        /// is either a single content number as text or the 64-character bit pattern. The
        /// oldTimeout parameter receives the current day count, not an earlier timeout.
        /// </summary>
        private static void WriteLicense(uint licenseNum, uint timeStamp, uint oldTimeout, uint timeout, bool newActivation, uint flavor, string productCode)
        {
            TWizLicense.WriteContentLicenseValue(licenseNum, "TS", (int)timeStamp);
            // The stored expiry is the base day plus twice the decoded timeout. For example, a
            // base of 45000 and a timeout of 15 store 45030.
            TWizLicense.WriteContentLicenseValue(licenseNum, "TO", (int)oldTimeout + (int)(timeout * 2));
            TWizLicense.WriteContentLicenseValue(licenseNum, "Act", newActivation ? 1 : 0);
            TWizLicense.WriteContentLicenseValue(licenseNum, "Flav", (int)flavor);
            TWizLicense.WriteContentLicenseValue(licenseNum, "PID", productCode.ToString());
        }

        #endregion
    }
}
namespace Torriro.Common.Core
{
    /**
    * Corners.cs
    * 
    * Description: Framing Corners.
    * 
    */
    public class AvailableCorners
    {
        /// <summary>
        /// Records corners available to one customer system, with the creation time and a payment
        /// status string.
        /// </summary>
        public string CustomerID { get; set; }
        public string SystemID { get; set; }
        public int Corners { get; set; }
        public DateTime? CreateDate { get; set; }
        public string PaymentStatus { get; set; }
        public AvailableCorners(string customerID, string systemID, int corners, DateTime? createDate, string paymentStatus)
        {
            CustomerID = customerID;
            SystemID = systemID;
            Corners = corners;
            CreateDate = createDate;
            PaymentStatus = paymentStatus;
        }
    }
}
namespace Torriro.Common.Core
{
    /// <summary>
    /// Records the corners still waiting for a system, alongside the last download number and date
    /// and the running corner and mat totals. LastDownloadNum is a string here, while
    /// CornersPacket.DownloadNum is an int.
    /// </summary>
    public class CornersWaiting
    {
        public string CustomerID { get; set; }
        public string SystemID { get; set; }
        public string PaymentStatus { get; set; }
        public int Corners { get; set; }
        public DateTime? CreateDate { get; set; }
        public string LastDownloadNum { get; set; }
        public DateTime? LastDownloadDate { get; set; }
        public int PrevCorners { get; set; }
        public int TotalCorners { get; set; }
        public int TotalMats { get; set; }
        public CornersWaiting(string customerID, string systemID, string paymentStatus, int corners, DateTime? createDate, string lastDownloadNum, DateTime? lastDownloadDate, int prevCorners, int totalCorners, int totalMats)
        {
            CustomerID = customerID;
            SystemID = systemID;
            PaymentStatus = paymentStatus;
            Corners = corners;
            CreateDate = createDate;
            Corners = corners;
            LastDownloadNum = lastDownloadNum;
            LastDownloadDate = lastDownloadDate;
            PrevCorners = prevCorners;
            TotalCorners = totalCorners;
            TotalMats = totalMats;
        }
    }
}
namespace Torriro.Common.Core
{
    /**
     * CornersDetail.cs
     * 
     * Description: Details about the packet received.
     * 
     */

    public class CornersDetail
    {
        /// <summary>
        /// Holds one corner packet entry: its download numbers and the corner and mat totals before
        /// and after it. Month is an int here, while CornersDownload.Month is a string.
        /// </summary>
        public DateTime? CreateDate { get; set; }
        public int Corners { get; set; }
        public string DownloadNum { get; set; }
        public DateTime? DownloadDate { get; set; }
        public int PrevDownload { get; set; }
        public int CornersDownloaded { get; set; }
        public int PrevCorners { get; set; }
        public int TotalCorners { get; set; }
        public int TotalMats { get; set; }
        public string CreatedBy { get; set; }
        public int Month { get; set; }
        public string Invoice { get; set; }
        public string Notes { get; set; }
        public CornersDetail(DateTime? createDate, int corners, string downloadNum, DateTime? downloadDate, int prevDownload, int cornersDownloaded, int prevCorners, int totalCorners, int totalMats, string createdBy, int month, string invoice, string notes)
        {
            CreateDate = createDate;
            Corners = corners;
            DownloadNum = downloadNum;
            DownloadDate = downloadDate;
            PrevDownload = prevDownload;
            CornersDownloaded = cornersDownloaded;
            PrevCorners = prevCorners;
            TotalCorners = totalCorners;
            TotalMats = totalMats;
            CreatedBy = createdBy;
            Month = month;
            Invoice = invoice;
            Notes = notes;
        }
    }
}
namespace Torriro.Common.Core
{
    /// <summary>
    /// Holds monthly corner figures (downloaded, available, used), plus mats cut and connections
    /// for that month, keyed by a month string.
    /// </summary>
    public class CornersDownload
    {
        public string Month { get; set; }
        public int Downloaded { get; set; }
        public int Available { get; set; }
        public int Used { get; set; }
        public int TotalMats { get; set; }
        public int Connections { get; set; }
        public CornersDownload(string month, int downloaded, int available, int used, int totalMats, int connections)
        {
            Month = month;
            Downloaded = downloaded;
            Available = available;
            Used = used;
            TotalMats = totalMats;
            Connections = connections;
        }
    }
}
namespace Torriro.Common.Core
{
    /**
     * CornersPacket.cs
     * 
     * Description: Framing Corners.
     * 
     */

    public class CornersPacket
	{
        /// <summary>
        /// Guid identifier of a corner packet. The remaining fields hold its invoice, quantity,
        /// download state, status and audit details, including a flag to override delinquency.
        /// </summary>
        public Guid ID { get; set; }
        public string CustomerID { get; set; }
        public string SystemID { get; set; }
        public string Invoice { get; set; }
        public DateTime? CreateDate { get; set; }
        public int Month { get; set; }
        public int Quantity { get; set; }
        public int DownloadNum { get; set; }
        public Boolean OverrideDelinquent { get; set; }
        public string Notes { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? DownloadDate { get; set; }
        public int PrevDownload { get; set; }
        public string Status { get; set; }
        public DateTime? ModifiedDate { get; set; }
        public CornersPacket(Guid iD, string customerID, string systemID, string invoice, DateTime? createDate, int month, int quantity, int downloadNum, bool overrideDelinquent, string notes, string createdBy, DateTime? downloadDate, int prevDownload, string status, DateTime? modifiedDate)
        {
            ID = iD;
            CustomerID = customerID;
            SystemID = systemID;
            Invoice = invoice;
            CreateDate = createDate;
            Month = month;
            Quantity = quantity;
            DownloadNum = downloadNum;
            OverrideDelinquent = overrideDelinquent;
            Notes = notes;
            CreatedBy = createdBy;
            DownloadDate = downloadDate;
            PrevDownload = prevDownload;
            Status = status;
            ModifiedDate = modifiedDate;
        }
	}
}
namespace Torriro.Common.Core
{
    /**
     * CornersSummary.cs
     * 
     * Description: Framing Corners.
     * 
     */

    public class CornersSummary
    {
        public string SystemID { get; set; }
        public DateTime? FromDate { get; set; }
        public DateTime? ToDate { get; set; }
        /// <summary>
        /// The available count is kept as a string, while the used, mat and per-month figures
        /// beside it are ints.
        /// </summary>
        public string CornersAvailable { get; set; }
        public int CornersUsed { get; set; }
        public int MatsCut { get; set; }
        public int MatsPerMonth { get; set; }
        public CornersSummary(string systemID, DateTime? fromDate, DateTime? toDate, string cornersAvailable, int cornersUsed, int matsCut, int matsPerMonth)
        {
            SystemID = systemID;
            FromDate = fromDate;
            ToDate = toDate;
            CornersAvailable = cornersAvailable;
            CornersUsed = cornersUsed;
            MatsCut = matsCut;
            MatsPerMonth = matsPerMonth;
        }
    }
}
