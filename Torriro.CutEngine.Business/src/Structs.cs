/*
 * Interop layouts: two fixed-length inline string buffers of 32 and 256 characters, and a
 * byte-packed USB setup packet.
 */
using System.Runtime.InteropServices;

namespace Torriro.CutEngine.Business
{
	public struct BimBuf
	{
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
		public string errors;

		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
		public string rec;
	}

	public struct BimBuf2
	{
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
		public string rec;
	}

	/// <summary>
	/// Pack = 1 removes padding, so the struct is exactly 1+1+2+2+2 = 8 bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct WINUSB_SETUP_PACKET
	{
		public byte RequestType;
		public byte Request;
		public ushort Value;
		public ushort Index;
		public ushort Length;
	}
}
