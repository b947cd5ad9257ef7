// Stand-in for WinUSB.Net's DeviceManagement: the pretend cutter USB controller is always
// plugged in, so a device is found for every interface GUID asked for.
using System;

namespace WinUSB.Net
{
	public class DeviceManagement
	{
		public const int WM_DEVICECHANGE = 0x0219;
		public const int DBT_DEVICEARRIVAL = 0x8000;
		public const int DBT_DEVICEREMOVECOMPLETE = 0x8004;

		public bool FindDeviceFromGuid(Guid deviceGuid, ref string devicePathName)
		{
			devicePathName = "winusb-stand-in" + deviceGuid.ToString("B");
			return true;
		}
	}
}
