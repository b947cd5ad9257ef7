// Stand-in for WinUSB.Net's WinUsbDevice: a plain pretend cutter USB controller (the ECU), not a
// driver. An open device accepts every transfer and appends it, one line each, to the file named
// by the environment setting TORRIRO_WINUSB_LOG (nothing is written when it is unset). An
// interrupt read answers the idle status that CMCStatus.Set decodes.
using System;
using System.IO;

namespace WinUSB.Net
{
	public class WinUsbDevice
	{
		private const string LogSetting = "TORRIRO_WINUSB_LOG";

		/// <summary>
		/// The firmware level the cut engine checks against (its Z2 level).
		/// </summary>
		private const ushort FirmwareVersion = 1025;

		public struct WINUSB_SETUP_PACKET
		{
			public byte RequestType;
			public byte Request;
			public ushort Value;
			public ushort Index;
			public ushort Length;
		}

		public class DeviceInfo
		{
			public IntPtr deviceHandle = IntPtr.Zero;
			public byte bulkOutPipe;
		}

		public DeviceInfo myDevInfo = new DeviceInfo();
		private ushort heartbeat;
		private static readonly object logLock = new object();

		public bool GetDeviceHandle(string devicePathName)
		{
			if (string.IsNullOrEmpty(devicePathName))
				return false;
			myDevInfo.deviceHandle = new IntPtr(1);
			myDevInfo.bulkOutPipe = 0x02;
			return true;
		}

		public bool InitializeDevice(int interfaceNumber)
		{
			return IsOpen;
		}

		public void CloseDeviceHandle()
		{
			myDevInfo.deviceHandle = IntPtr.Zero;
			myDevInfo.bulkOutPipe = 0;
		}

		public ushort GetDeviceFirmwareVersion()
		{
			return IsOpen ? FirmwareVersion : (ushort)0;
		}

		private bool IsOpen => myDevInfo.deviceHandle != IntPtr.Zero;

		public static bool WinUsb_Initialize(IntPtr deviceHandle, ref IntPtr interfaceHandle)
		{
			interfaceHandle = deviceHandle;
			return deviceHandle != IntPtr.Zero;
		}

		public static bool WinUsb_ControlTransfer(IntPtr interfaceHandle, WINUSB_SETUP_PACKET setupPacket, byte[] buffer, uint bufferLength, ref uint lengthTransferred, IntPtr overlapped)
		{
			if (interfaceHandle == IntPtr.Zero)
				return false;
			lengthTransferred = Math.Min(bufferLength, (uint)buffer.Length);
			Log(string.Format("control RequestType={0:X2} Request={1:X2} Value={2:X4} Index={3:X4} Length={4}",
				setupPacket.RequestType, setupPacket.Request, setupPacket.Value, setupPacket.Index, setupPacket.Length),
				buffer, lengthTransferred);
			return true;
		}

		public bool Do_Control_Write_Transfer(WINUSB_SETUP_PACKET setupPacket, byte[] buffer)
		{
			uint transferred = 0;
			return WinUsb_ControlTransfer(myDevInfo.deviceHandle, setupPacket, buffer, setupPacket.Length, ref transferred, IntPtr.Zero);
		}

		public bool SendViaInterruptTransfer(ref byte[] buffer, uint bytesToWrite)
		{
			return Send("interrupt-out", buffer, bytesToWrite);
		}

		public bool SendViaBulkTransfer(ref byte[] buffer, uint bytesToWrite)
		{
			return Send("bulk-out", buffer, bytesToWrite);
		}

		private bool Send(string kind, byte[] buffer, uint bytesToWrite)
		{
			if (!IsOpen)
				return false;
			Log(kind, buffer, Math.Min(bytesToWrite, (uint)buffer.Length));
			return true;
		}

		public void ReadViaInterruptTransfer(uint bytesToRead, ref byte[] buffer, ref uint bytesRead, ref bool success)
		{
			success = IsOpen;
			bytesRead = 0;
			if (!success)
				return;
			byte[] status = IdleStatus();
			bytesRead = Math.Min(bytesToRead, (uint)Math.Min(buffer.Length, status.Length));
			Array.Copy(status, buffer, bytesRead);
			Log("interrupt-in", buffer, bytesRead);
		}

		/// <summary>
		/// The 27-byte status of a powered controller standing idle, laid out as CMCStatus.Set
		/// reads it; only the heartbeat moves from one read to the next.
		/// </summary>
		private byte[] IdleStatus()
		{
			const ushort motorVolts = 12000;
			heartbeat++;
			var status = new byte[27];
			status[0] = status[2] = (byte)(heartbeat >> 8);    // timer and idle counts, big-endian
			status[1] = status[3] = (byte)heartbeat;
			status[12] = 0x80;                                 // busy flags: idle
			status[13] = 50;                                   // free buffer, 256-byte units
			status[14] = (byte)(motorVolts >> 8);              // 80 V reading, big-endian: boost on
			status[15] = (byte)(motorVolts & 0xFF);
			status[25] = 0x21;                                 // raw inputs: motors and enable on
			status[26] = 0xB0;                                 // inputs: motor power, no e-stop, start up
			return status;
		}

		private static void Log(string transfer, byte[] data, uint length)
		{
			string path = Environment.GetEnvironmentVariable(LogSetting);
			if (string.IsNullOrEmpty(path))
				return;
			string line = transfer + " Data=" + BitConverter.ToString(data, 0, (int)length).Replace("-", "") + Environment.NewLine;
			lock (logLock)
				File.AppendAllText(path, line);
		}
	}
}
