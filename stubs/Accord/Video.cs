// Stand-in for Accord.Video and Accord.Video.DirectShow: no video input device is found.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace Accord.Video
{
	public interface IVideoSource
	{
	}
}

namespace Accord.Video.DirectShow
{
	public static class FilterCategory
	{
		public static readonly Guid VideoInputDevice = new Guid("860BB310-5D01-11d0-BD3B-00A0C911CE86");
	}

	public class FilterInfo
	{
		public string Name { get; private set; }
		public string MonikerString { get; private set; }
	}

	public class FilterInfoCollection : IEnumerable<FilterInfo>
	{
		private readonly List<FilterInfo> filters = new List<FilterInfo>();

		/// <summary>
		/// Ignores the category and stays empty in this stub; Accord lists the matching DirectShow
		/// devices.
		/// </summary>
		public FilterInfoCollection(Guid category)
		{
		}

		public int Count => filters.Count;

		public FilterInfo this[int index] => filters[index];

		public IEnumerator<FilterInfo> GetEnumerator() => filters.GetEnumerator();

		IEnumerator IEnumerable.GetEnumerator() => filters.GetEnumerator();
	}

	public class VideoCapabilities
	{
		public Size FrameSize { get; private set; }
	}

	public class VideoCaptureDevice : Accord.Video.IVideoSource
	{
		public VideoCaptureDevice(string deviceMoniker)
		{
		}

		public VideoCapabilities[] VideoCapabilities { get; } = new VideoCapabilities[0];

		public VideoCapabilities VideoResolution { get; set; }
	}
}
