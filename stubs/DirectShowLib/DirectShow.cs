// Stand-in for DirectShowLib, the managed DirectShow interfaces: the machine has no video input
// device, so no capture graph is ever built. The GUIDs are DirectShow's own category, media type
// and format identifiers.
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace DirectShowLib
{
	public class DsDevice
	{
		public string Name { get; private set; }
		public IMoniker Mon { get; private set; }

		public static DsDevice[] GetDevicesOfCat(Guid filterCategory)
		{
			// Always empty in this stub; DirectShowLib enumerates the machine's devices in that
			// category.
			return new DsDevice[0];
		}
	}

	public static class FilterCategory
	{
		public static readonly Guid VideoInputDevice = new Guid("860BB310-5D01-11d0-BD3B-00A0C911CE86");
	}

	public static class PinCategory
	{
		public static readonly Guid Capture = new Guid("fb6c4281-0353-11d1-905f-0000c0cc16ba");
		public static readonly Guid Preview = new Guid("fb6c4282-0353-11d1-905f-0000c0cc16ba");
	}

	public static class MediaType
	{
		public static readonly Guid Video = new Guid("73646976-0000-0010-8000-00AA00389B71");
	}

	public static class MediaSubType
	{
		public static readonly Guid RGB24 = new Guid("e436eb7d-524f-11ce-9f53-0020af0ba770");
		public static readonly Guid YUY2 = new Guid("32595559-0000-0010-8000-00AA00389B71");
		public static readonly Guid MJPG = new Guid("47504A4D-0000-0010-8000-00AA00389B71");
	}

	public static class FormatType
	{
		public static readonly Guid VideoInfo = new Guid("05589f80-c356-11ce-bf01-00aa0055595a");
	}

	public enum OABool
	{
		False = 0,
		True = -1
	}

	[Flags]
	public enum WindowStyle
	{
		ClipChildren = 0x02000000,
		Child = 0x40000000
	}

	public enum VideoProcAmpProperty
	{
		Brightness,
		Contrast,
		Saturation,
		Gamma,
		WhiteBalance
	}

	public enum VideoProcAmpFlags
	{
		Manual = 2
	}

	public enum CameraControlProperty
	{
		Exposure = 4
	}

	public enum CameraControlFlags
	{
		Manual = 2
	}

	public class AMMediaType
	{
		public Guid majorType;
		public Guid subType;
		public int sampleSize;
		public Guid formatType;
		public IntPtr formatPtr;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct BitmapInfoHeader
	{
		public int Size;
		public int Width;
		public int Height;
		public short Planes;
		public short BitCount;
		public int Compression;
		public int ImageSize;
	}

	[StructLayout(LayoutKind.Sequential)]
	public class VideoInfoHeader
	{
		public BitmapInfoHeader BmiHeader;
	}

	public static class DsError
	{
		public static void ThrowExceptionForHR(int hr)
		{
			if (hr < 0)
				Marshal.ThrowExceptionForHR(hr);
		}
	}

	public static class DsUtils
	{
		public static void FreeAMMediaType(AMMediaType mediaType)
		{
			if (mediaType == null || mediaType.formatPtr == IntPtr.Zero)
				return;
			Marshal.FreeCoTaskMem(mediaType.formatPtr);
			mediaType.formatPtr = IntPtr.Zero;
		}
	}

	public static class DsFindPin
	{
		public static IPin ByCategory(IBaseFilter filter, Guid pinCategory, int index)
		{
			// Always null in this stub; DirectShowLib returns the filter's matching pin.
			return null;
		}
	}

	/// <summary>
	/// Has no members and is not a COM interface in this stub, unlike DirectShowLib's, which
	/// declares the DirectShow methods.
	/// </summary>
	public interface IBaseFilter
	{
	}

	public interface IGraphBuilder
	{
	}

	public interface IMediaSample
	{
	}

	public interface IFilterGraph2 : IGraphBuilder
	{
		int AddFilter(IBaseFilter filter, string name);
		int RemoveFilter(IBaseFilter filter);
	}

	public interface ICaptureGraphBuilder2
	{
		int SetFiltergraph(IGraphBuilder graphBuilder);
		int RenderStream(Guid pinCategory, Guid mediaType, object source, IBaseFilter compressor, IBaseFilter renderer);
		int FindInterface(Guid pinCategory, Guid mediaType, IBaseFilter filter, Guid interfaceId, out object found);
	}

	public interface IMediaControl
	{
		int Run();
		int Stop();
	}

	public interface IVideoWindow
	{
		int put_Visible(OABool visible);
		int put_Owner(IntPtr owner);
		int put_WindowStyle(WindowStyle windowStyle);
		int SetWindowPosition(int left, int top, int width, int height);
	}

	public interface ISampleGrabberCB
	{
		int SampleCB(double sampleTime, IMediaSample sample);
		int BufferCB(double sampleTime, IntPtr buffer, int bufferLength);
	}

	public interface ISampleGrabber
	{
		int SetMediaType(AMMediaType mediaType);
		int SetBufferSamples(bool bufferThem);
		int GetCurrentBuffer(ref int bufferSize, IntPtr buffer);
		int SetCallback(ISampleGrabberCB callback, int whichMethodToCallback);
	}

	public interface IAMStreamConfig
	{
		int GetFormat(out AMMediaType mediaType);
		int SetFormat(AMMediaType mediaType);
	}

	public interface IEnumMediaTypes
	{
		int Next(int count, AMMediaType[] mediaTypes, IntPtr fetched);
	}

	public interface IPin
	{
		int EnumMediaTypes(out IEnumMediaTypes enumerator);
	}

	public interface IAMVideoProcAmp
	{
		int GetRange(VideoProcAmpProperty property, out int minimum, out int maximum, out int steppingDelta, out int defaultValue, out VideoProcAmpFlags capsFlags);
		int Get(VideoProcAmpProperty property, out int value, out VideoProcAmpFlags flags);
		int Set(VideoProcAmpProperty property, int value, VideoProcAmpFlags flags);
	}

	public interface IAMCameraControl
	{
		int GetRange(CameraControlProperty property, out int minimum, out int maximum, out int steppingDelta, out int defaultValue, out CameraControlFlags capsFlags);
		int Get(CameraControlProperty property, out int value, out CameraControlFlags flags);
		int Set(CameraControlProperty property, int value, CameraControlFlags flags);
	}

	/// <summary>
	/// An empty class in this stub, so a cast to IFilterGraph2 or IMediaControl fails, unlike
	/// DirectShowLib, whose COM class creates a DirectShow filter graph.
	/// </summary>
	public class FilterGraph
	{
	}

	public class CaptureGraphBuilder2
	{
	}

	public class SampleGrabber
	{
	}
}
