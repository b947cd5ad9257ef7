/*
 * Numeric message codes: ClientMessage codes run from 6007 to 6403 and ServerMessage codes from
 * 5005 to 5302, with both enums also using 7001.
 */
namespace Torriro.Common.Core
{
    public enum ClientMessage
    {
        Error = 6007,
        RequestCorners = 6100,
        RequestActivation = 6101,
        RequestAudit = 6102,
        RequestTime = 6103,
        /// <summary>
        /// 0x1838 and 0x1839 are 6200 and 6201.
        /// </summary>
        GetCorners = 0x1838,
        GetTime = 0x1839,
        ActivationDone = 6300,
        /// <summary>
        /// 0x1900 through 0x1903 are 6400 through 6403.
        /// </summary>
        AuditUnknown = 0x1900,
        AuditCorners = 0x1901,
        AuditPathTrace = 0x1902,
        AuditVersion = 0x1903,
        /// <summary>
        /// 0x1b59 is 7001, the same value as ServerMessage.ServerInfo.
        /// </summary>
        ServerStatus = 0x1b59
    }

    public enum ServerMessage
    {
        Done = 5005,
        Error = 5010,
        CornersAvailable = 5100,
        CornersNotAvailable = 5101,
        CornersSending = 5102,
        TimeAvailable = 5110,
        TimeNotAvailable = 5111,
        TimeSending = 5112,
        ActivationValid = 5200,
        ActivationInvalid = 5201,
        ActivationNack = 5202,
        AuditCorners = 5300,
        AuditPathTrace = 5301,
        AuditVersion = 5302,
        ServerInfo = 7001
    }
}
