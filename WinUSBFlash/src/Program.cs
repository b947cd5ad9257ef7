/*
 * Loads an Intel HEX image from the common application-data folder and writes it into a WinUSB
 * device found by its interface GUID, sending one vendor control transfer per data record. Main
 * finds the device path, opens a handle and initializes WinUSB. It then parses each line with
 * HexDigitsToInt and sends the line's bytes, using the record address as the setup Value. After
 * the end-of-file record it sends one zero byte to 0xE600, closes the handle and waits two
 * seconds.
 */
using System;
using System.IO;

using WinUSB.Net;

namespace WinUSBFlash
{
    class Program
    {
        /// <summary>
        /// Combines two hex characters into one value, high nibble first; letters are matched as
        /// uppercase only, so 'A','F' gives (10 &lt;&lt; 4) + 15 = 175.
        /// </summary>
        static ushort HexDigitsToInt(char C1, char C2)
        {
            int value = 0;

            if (C1 >= 'A')
            {
                value = (C1 - 'A') + 10;
            }
            else
            {
                value = C1 - '0';
            }
            value <<= 4;
            if (C2 >= 'A')
            {
                value += (C2 - 'A') + 10;
            }
            else
            {
                value += C2 - '0';
            }

            return (UInt16)value;
        }

        static void Main(string[] args)
        {
            WinUsbDevice.WINUSB_SETUP_PACKET SetupPkt;
            DeviceManagement DeviceMgmt = new DeviceManagement();
            WinUsbDevice UsbDevice = new WinUsbDevice();
            string DevicePath = string.Empty;
            System.Guid TorriroGuid = new System.Guid("{E55FC104-4725-4924-8454-A8488F07AA43}");
            string HexLine;
            UInt16 LineLength, LineType;
            UInt32 LengthTransferred = 0;
            int address = 0;
            byte[] Buffer = new byte[16];
            IntPtr winusbHandle = IntPtr.Zero;

            // If either lookup fails, the program ends before any transfer is made.
            if (DeviceMgmt.FindDeviceFromGuid(TorriroGuid, ref DevicePath) == false) {
                return;
            }
            if (UsbDevice.GetDeviceHandle(DevicePath) == false) {
                return;
            }

            //NativeMethods.Win32 function WinUsb_Initialize obtains a WinUSB interface handle for a USB device. The call must be made for each new device prior to any I/O calls.
            WinUsbDevice.WinUsb_Initialize(UsbDevice.myDevInfo.deviceHandle, ref winusbHandle);

            StreamReader hexReader = new StreamReader(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Torriro", "WizUSB.hex"));
            while ((HexLine = hexReader.ReadLine()) != null)
            {
                // Lines not starting with ':' are skipped. Fields follow the Intel HEX layout:
                // byte count at chars 1-2, 16-bit address at 3-6, record type at 7-8, data from
                // char 9.
                if (HexLine.Length > 0 && HexLine[0] == ':')
                {
                    LineLength = HexDigitsToInt(HexLine[1], HexLine[2]);
                    // For example, address chars '1','2','3','4' give (0x12 << 8) + 0x34 = 0x1234.
                    address = (HexDigitsToInt(HexLine[3], HexLine[4]) << 8) + HexDigitsToInt(HexLine[5], HexLine[6]);
                    LineType = HexDigitsToInt(HexLine[7], HexLine[8]);
                    // Type 01 ends the image before the rest of the file is read; record types
                    // other than 00 and 01 are ignored.
                    if (LineType == 0x01)
                    {
                        break;
                    }
                    else if (LineType == 0x00)    // write
                    {
                        for (int i = 0; i < LineLength; i++)
                        {
                            // Data byte i occupies characters 9+2i and 10+2i of the line.
                            Buffer[i] = (byte)HexDigitsToInt(HexLine[i*2 + 9], HexLine[i*2 + 10]);
                        }
                        SetupPkt.Request = 0xA0;
                        // 0x40 marks a host-to-device vendor request; the record's address goes in
                        // Value so the device places the bytes there.
                        SetupPkt.RequestType = 0x40;
                        SetupPkt.Index = 0;
                        SetupPkt.Value = (UInt16)address;
                        SetupPkt.Length = LineLength;
                        WinUsbDevice.WinUsb_ControlTransfer(winusbHandle, SetupPkt, Buffer, LineLength, ref LengthTransferred, IntPtr.Zero);
                    }
                }
            }
            // Reset device
            SetupPkt.Request = 0xA0;
            SetupPkt.RequestType = 0x40;
            SetupPkt.Index = 0;
            SetupPkt.Value = 0xE600;
            SetupPkt.Length = 0x01;
            LineLength = 0x01;
            Buffer[0] = 0x00;
            WinUsbDevice.WinUsb_ControlTransfer(winusbHandle, SetupPkt, Buffer, LineLength, ref LengthTransferred, IntPtr.Zero);
            // close device handle
            UsbDevice.CloseDeviceHandle();

            // delay to give device a chance to boot
            System.Threading.Thread.Sleep(2000);
        }
    }
}
