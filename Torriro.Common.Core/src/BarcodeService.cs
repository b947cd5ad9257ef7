/*
 * Reads scanner strings made of '^', a type letter and the data. One method classifies the letter
 * and the other strips the two-character prefix. BarcodeEventArgs carries the resulting type and
 * data for an event.
 */
using System;

namespace Torriro.Common.Core
{
    public class BarcodeEventArgs : EventArgs
    {
        private BarcodeEventType eventType;
        private string data;

        public BarcodeEventArgs(BarcodeEventType eventType, string data)
        {
            this.eventType = eventType;
            this.data = data;
        }

        public BarcodeEventType EventType
        {
            get { return eventType; }
            set { eventType = value; }
        }

        public string Data
        {
            get { return data; }
            set { data = value; }
        }
    }

    public class BarcodeScanning
    {
        /// <summary>
        /// "^T123" gives Ticket, "^X12" gives Unknown, and "T123", "^T" or null also give Unknown.
        /// </summary>
        public static BarcodeEventType GetEventTypeFromScanData(string scanData)
        {
            if (scanData == null || scanData.Length < 3 || scanData[0] != '^')
                return BarcodeEventType.Unknown;

            switch (scanData[1])
            {
                case 'T':
                    return BarcodeEventType.Ticket;

                case 'J':
                    return BarcodeEventType.Order;

                case 'E':
                    return BarcodeEventType.Employee;

                case 'S':
                    return BarcodeEventType.Store;

                case 'B':
                    return BarcodeEventType.Batch;

                default:
                    return BarcodeEventType.Unknown;
            }
        }

        /// <summary>
        /// "^T123" returns "123"; null, short or unprefixed input is returned unchanged, and the
        /// letter is not checked.
        /// </summary>
        public static string GetBarcodeData(string scanData)
        {
            if (scanData == null || scanData.Length < 3 || scanData[0] != '^')
                return scanData;
            else
                return scanData.Substring(2, scanData.Length - 2);
        }
    }
}
