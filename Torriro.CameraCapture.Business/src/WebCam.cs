/*
 * Wraps one DirectShow video input device for live capture and for reading and changing its camera
 * settings. The constructor picks the device by its index in the video input category, and
 * OpenConnection builds a graph of that source plus a sample grabber that only accepts RGB24
 * video. It then collects the capture pin's YUY2, MJPG and RGB24 formats that are at least 640
 * wide and applies the one with the largest sample size. SetMediaType tears the filters down and
 * rebuilds them on every call, writes the chosen format through IAMStreamConfig, renders the
 * preview through the grabber and runs the graph. Each frame reaches GrabberCallback.BufferCB,
 * which copies it into a Bitmap, optionally rotates it and raises its event. WebCam.DisplayFrame
 * then stores that Bitmap as Picture and raises FrameAvailable.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using DirectShowLib;
using Torriro.Common;
using Torriro.Common.Controls;
using Torriro.Common.Core;

namespace Torriro.CameraCapture.Business
{
    /// <summary>
    /// Owns the COM graph objects between OpenConnection or SetMediaType and Dispose. The settings
    /// methods bind the device moniker again on each call and do not use the graph.
    /// </summary>
    public class WebCam : IDisposable
    {
        #region Properties

        /// <summary>
        /// Its handle becomes the owner of the video window in SetupVideoWindow, and its size sets
        /// the window size, so it must be set before a preview graph is built.
        /// </summary>
        public Control Container
        {
            get
            {
                return container;
            }

            set
            {
                container = value;
            }
        }

        /// <summary>
        /// Null until the first frame arrives. It is replaced either by DisplayFrame with the
        /// callback's Bitmap or by CaptureImage with a copy taken from the grabber buffer, and
        /// Dispose disposes it.
        /// </summary>
        public Bitmap Picture
        {
            get
            {
                return picture;
            }
        }

        /// <summary>
        /// Set by GetVideoSize when the preview graph is built and zero before that. CaptureImage
        /// uses it to wrap the raw buffer.
        /// </summary>
        public int VideoWidth
        {
            get
            {
                return videoWidth;
            }
        }
        public int VideoHeight
        {
            get
            {
                return videoHeight;
            }
        }

        /// <summary>
        /// Index into the sorted availableMediaTypes list, so it lines up with GetMediaTypeNames.
        /// It stays -1 until SetMediaType gets past its index check.
        /// </summary>
        public int CurrentMediaType
        {
            get
            {
                return currentMediaType;
            }
        }

        /// <summary>
        /// If true the frames will be rotated before they are displayed
        /// </summary>
        public bool Rotate180
        {
            get
            {
                return grabberCB.Rotate180;
            }
            set
            {
                // Stored on the callback, which checks it once per frame in BufferCB, so a change
                // applies from the next frame on.
                grabberCB.Rotate180 = value;
            }
        }

        #endregion

        #region Members

        /// <summary>
        /// Contains main image
        /// </summary>
        private Control container;

        /// <summary>
        /// Snap short
        /// </summary>
        private Bitmap picture;

        /// <summary>
        /// Width of video stream
        /// </summary>
        private int videoWidth;

        /// <summary>
        /// Height of video stream
        /// </summary>
        private int videoHeight;

        /// <summary>
        /// Color depth of the video stream
        /// </summary>
        private int videoBitsPerPixel = 16;

        /// <summary>
        /// Index of the selected media type
        /// </summary>
        private int currentMediaType = -1;

        /// <summary>
        /// Preview graph building flag
        /// </summary>
        private bool graphBuilt;

        /// <summary>
        /// Capturing flag.
        /// </summary>
        private bool previewing;

        /// <summary>
        /// Sample grabber.
        /// </summary>
        private ISampleGrabber sampleGrabber;

        /// <summary>
        /// Video window.
        /// </summary>
        private IVideoWindow videoWindow;

        /// <summary>
        /// Media control.
        /// </summary>
        private IMediaControl mediaControl;

        /// <summary>
        /// Filter graph.
        /// </summary>
        private IFilterGraph2 filterGraph;

        /// <summary>
        /// Capture graph builder.
        /// </summary>
        private ICaptureGraphBuilder2 captureGraphBuilder;

        /// <summary>
        /// Capture device source filter.
        /// </summary>
        private IBaseFilter sourceFilter;

        /// <summary>
        /// Grabber filter.
        /// </summary>
        private IBaseFilter grabberFilter;

        /// <summary>
        /// Stays null when the constructor's index is out of range. Every method that reads
        /// device.Mon or device.Name needs it set.
        /// </summary>
        private DsDevice device;

        /// <summary>
        /// Contains available video media types.
        /// </summary>
        private List<AMMediaType> availableMediaTypes;

        /// <summary>
        /// One instance for the object's lifetime. ConfigureSampleGrabber registers it again with
        /// each new grabber.
        /// </summary>
        private GrabberCallback grabberCB;

        /// <summary>
        /// Held by DisplayFrame while it swaps picture, counts the frame and raises FrameAvailable.
        /// </summary>
        private object imageLock;

        /// <summary>
        /// Reset to 0 in ConfigureSampleGrabber, so CaptureImage does nothing until a frame has
        /// arrived since the latest filter build.
        /// </summary>
        private int frameCount;

        /// <summary>
        /// Raised inside imageLock, with this WebCam as sender, on whatever thread invokes the
        /// grabber callback.
        /// </summary>
        public EventHandler FrameAvailable;

        #endregion

        #region Methods

        /// <summary>
        /// Fill list of available input devices.
        /// </summary>
        public static string[] GetDeviceNames()
        {
            // Enumerates the same category in the same way as the constructor, so a name's
            // position here is the index to pass as id, provided the set of devices has not
            // changed in between.
            DsDevice[] devices = DsDevice.GetDevicesOfCat(FilterCategory.VideoInputDevice);

            var deviceNames = new string[devices.Length];

            for (int i = 0; i < devices.Length; i++)
                deviceNames[i] = devices[i].Name;

            return deviceNames;
        }

        /// <summary>
        /// Initialize class members by default values.
        /// </summary>
        /// <param name="id">Index of the video input device.</param>
        /// <param name="container">Control that hosts the video window.</param>
        public WebCam(IntPtr id, WizPictureBox container)
        {
            // The IntPtr carries a plain device index, not a handle.
            int indexDevice = id.ToInt32();

            device = null;

            DsDevice[] devices = DsDevice.GetDevicesOfCat(FilterCategory.VideoInputDevice);

            // An out-of-range index throws nothing here; device just stays null.
            if (indexDevice >= 0 && indexDevice < devices.Length)
            {
                device = devices[indexDevice];
            }

            this.container = container;

            // Created before Rotate180 is assigned, because that property writes straight to the
            // callback.
            grabberCB = new GrabberCallback();
            imageLock = new object();
            availableMediaTypes = new List<AMMediaType>();
            Rotate180 = false;
            graphBuilt = false;
            previewing = false;
        }

        /// <summary>
        /// Create the needed capture filters.
        /// </summary>
        private void InitCaptureFilters()
        {
            // One FilterGraph object serves as IFilterGraph2, IMediaControl and IVideoWindow
            // through casts. The builder must be attached to it with SetFiltergraph before
            // RenderStream can use it.
            filterGraph = new FilterGraph() as IFilterGraph2;
            captureGraphBuilder = new CaptureGraphBuilder2() as ICaptureGraphBuilder2;

            mediaControl = (IMediaControl) filterGraph;
            videoWindow = (IVideoWindow) filterGraph;

            DsError.ThrowExceptionForHR(captureGraphBuilder.SetFiltergraph(filterGraph));

            Guid baseFilterGuid = typeof(IBaseFilter).GUID;
            object filterObject = null;

            // Binds the moniker to the device's source filter. This needs device to be non-null.
            device.Mon.BindToObject(null, null, ref baseFilterGuid, out filterObject);
            sourceFilter = (IBaseFilter)filterObject;

            #region Add Capture filter to our graph.
            DsError.ThrowExceptionForHR(filterGraph.AddFilter(sourceFilter, "Video Capture"));
            #endregion

            // Init sample grabber.
            sampleGrabber = new SampleGrabber() as ISampleGrabber;
            // The same COM object is used through both ISampleGrabber and IBaseFilter.
            grabberFilter = (IBaseFilter) sampleGrabber;

            DsError.ThrowExceptionForHR(filterGraph.AddFilter(grabberFilter, "Ds.NET Grabber"));

            // Configure sample grabber.
            ConfigureSampleGrabber();
        }

        /// <summary>
        /// The teardown order matters: stop the graph, detach the callback and the event, remove
        /// both filters, hide and unparent the video window, then release the COM objects. Returns
        /// at once when no graph exists, which makes a second call harmless.
        /// </summary>
        private void FreeCaptureFilters()
        {
            // If any of the default static objects are null then there is no need to cleanup
            if (filterGraph == null)
                return;

            // Filters cannot be removed from a running graph.
            mediaControl.Stop();

            // Remove the callback, or the finalize will hang
            sampleGrabber.SetCallback(null, 1);
            // Without this a frame already in flight could still reach DisplayFrame after teardown
            // starts.
            grabberCB.FrameAvailable -= DisplayFrame;

            // In addition to Release()'ing, also call Remove() on both the basefilter and the pins used by this class
            // because we are using the AddFilter method in this class that gets the corresponding IBaseFilter's using
            // FilterInfo, which increments the reference count of the IFilterGraph (thus we must decerease it's ref count
            // using Remove.  Additionally, if you used the Marshal.ReleaseComObject method rather then IDispose.Dispose
            // methods in this method the graph would never be cleaned up completely because doing so would
            // break the graph since things are not cleaned up in the correct order.
            
            filterGraph.RemoveFilter(sourceFilter);
            filterGraph.RemoveFilter(grabberFilter);

            // Processes pending window messages on the calling thread before the video window is
            // hidden and detached.
            Application.DoEvents();

            // Must run while videoWindow is still set, because the window is only hidden and
            // unparented when it is non-null.
            ReleasePreviewGraph();

            Marshal.ReleaseComObject(mediaControl);
            mediaControl = null;

            Marshal.ReleaseComObject(videoWindow);
            videoWindow = null;

            Marshal.ReleaseComObject(filterGraph);
            filterGraph = null;

            Marshal.ReleaseComObject(captureGraphBuilder);
            captureGraphBuilder = null;

            Marshal.ReleaseComObject(sourceFilter);
            sourceFilter = null;

            previewing = false;
        }

        /// <summary>
        /// Build preview graph for video capture.
        /// </summary>
        private void BuildPreviewGraph()
        {
            // Hides and detaches the window of an earlier build before rendering again.
            if (graphBuilt)
                ReleasePreviewGraph();

            // Connects the source's preview stream through the grabber. With a null sink, the
            // builder chooses the renderer, and it may insert converters so the grabber's RGB24
            // requirement can be met.
            DsError.ThrowExceptionForHR(captureGraphBuilder.RenderStream(PinCategory.Preview, MediaType.Video, sourceFilter, grabberFilter, null));

            // Needs Container to be set, since its handle becomes the window owner.
            SetupVideoWindow();
            // Runs after rendering so it reads the capture pin's applied format.
            GetVideoSize();            

            graphBuilt = true;
        }

        /// <summary>
        /// Release preview graph.
        /// </summary>
        private void ReleasePreviewGraph()
        {
            // Null after FreeCaptureFilters. Hiding and clearing the owner stops the container
            // from hosting the renderer window.
            if (videoWindow != null) 
            {
                videoWindow.put_Visible(OABool.False);
                videoWindow.put_Owner(IntPtr.Zero);
            }

            graphBuilt = false;
        }

        /// <summary>
        /// Start preview.
        /// </summary>
        private void StartPreview()
        {
            // The graph runs and frames keep flowing through the grabber callback while the
            // renderer window is hidden, so images are shown through Picture and FrameAvailable
            // instead.
            DsError.ThrowExceptionForHR(mediaControl.Run());
            previewing = true;

            videoWindow.put_Visible(OABool.False);
        }

        /// <summary>
        /// Stop preview.
        /// </summary>
        public void StopPreview()
        {
            // Needs mediaControl from an earlier OpenConnection or SetMediaType.
            DsError.ThrowExceptionForHR(mediaControl.Stop());
            previewing = false;
        }

        /// <summary>
        /// Filters must exist before LoadAvailableMediaTypes reads the source pin.
        /// SetOptimalMediaType then frees and rebuilds them. LoadAvailableMediaTypes' result is not
        /// used; an empty list makes SetOptimalMediaType return false.
        /// </summary>
        public bool OpenConnection()
        {
            InitCaptureFilters();
            LoadAvailableMediaTypes();

            return SetOptimalMediaType();
        }

        /// <summary>
        /// Configure sample grabber with preffered settings.
        /// </summary>
        private void ConfigureSampleGrabber()
        {
            // The grabber accepts only video in RGB24 with a VideoInfo header, which matches the
            // 3-bytes-per-pixel stride that BufferCB and CaptureImage use. YUY2 and MJPG sources
            // therefore need converters between source and grabber.
            AMMediaType ammt = new AMMediaType();
            try
            {
                ammt.majorType = MediaType.Video;
                ammt.subType = MediaSubType.RGB24;
                ammt.formatType = FormatType.VideoInfo;
                DsError.ThrowExceptionForHR(sampleGrabber.SetMediaType(ammt));

                // Mode 1 makes the grabber call BufferCB with a pointer to the sample's data,
                // rather than SampleCB.
                sampleGrabber.SetCallback(grabberCB, 1);
                // Removing before adding keeps exactly one DisplayFrame subscription across
                // repeated filter builds.
                grabberCB.FrameAvailable -= DisplayFrame;
                grabberCB.FrameAvailable += DisplayFrame;
                frameCount = 0;
            }
            catch (Exception ex)
            {
                // A failure here is only logged; SetBufferSamples below still runs and may throw.
                CoreGlobals.LogException(ex);
            }
            finally
            {
                DsUtils.FreeAMMediaType(ammt);
                ammt = null;
            }

            // Configure the samplegrabber
            DsError.ThrowExceptionForHR(sampleGrabber.SetBufferSamples(true));
        }

        /// <summary>
        /// Fill videoWidth and videoHeight members with source stream video size
        /// </summary>
        private void GetVideoSize()
        {
            // Reads back the format now set on the capture pin through IAMStreamConfig, which is
            // the format SetMediaType wrote.
            object capture;
            IAMStreamConfig config;
            AMMediaType mt = null;

            DsError.ThrowExceptionForHR(this.captureGraphBuilder.FindInterface(
                PinCategory.Capture, MediaType.Video, this.sourceFilter, typeof(IAMStreamConfig).GUID, out capture));

            config = capture as IAMStreamConfig;
            config.GetFormat(out mt);

            try
            {
                VideoInfoHeader pVih = new VideoInfoHeader();
                // Treats the format block as a VideoInfoHeader.
                Marshal.PtrToStructure(mt.formatPtr, pVih);
                videoWidth = pVih.BmiHeader.Width;
                videoHeight = pVih.BmiHeader.Height;
                // Holds the source format's depth, for example 16 for YUY2, not the grabber's
                // 24-bit output.
                videoBitsPerPixel = pVih.BmiHeader.BitCount;
            }
            catch (Exception ex)
            {
                CoreGlobals.LogException(ex);
            }
            finally
            {
                DsUtils.FreeAMMediaType(mt);
                mt = null;
            }
        }

        /// <summary>
        /// Get availabel video capture media types.
        /// </summary>
        private bool LoadAvailableMediaTypes()
        {
            try
            {                
                // Uses the source filter's first capture-category pin.
                IPin pRaw = DsFindPin.ByCategory(
                    sourceFilter, PinCategory.Capture, 0);

                VideoInfoHeader v = new VideoInfoHeader();

                pRaw.EnumMediaTypes(out IEnumMediaTypes enumMT);

                AMMediaType[] mediaTypes = new AMMediaType[1];
                IntPtr fetched = IntPtr.Zero;
                // The loop relies on Next leaving mediaTypes[0] null once the enumeration is
                // exhausted.
                enumMT.Next(1, mediaTypes, fetched);

                availableMediaTypes.Clear();

                // Get all available media types suitable for our task.
                while (mediaTypes[0] != null)
                {
                    // One VideoInfoHeader instance is reused for each type.
                    Marshal.PtrToStructure(mediaTypes[0].formatPtr, v);

                    // Bit count and width & height should never be zero.
                    if (v.BmiHeader.Size != 0 && v.BmiHeader.BitCount != 0)
                    {
                        // We need color stream with at least 640 horizontal resolution.
                        if (mediaTypes[0].subType.Equals(MediaSubType.YUY2) ||
                            mediaTypes[0].subType.Equals(MediaSubType.MJPG) ||
                            mediaTypes[0].subType.Equals(MediaSubType.RGB24))
                        {
                            // Example: a 320x240 YUY2 type is skipped and a 1280x720 MJPG type is
                            // kept.
                            if (v.BmiHeader.Width >= 640)
                            {
                                // Kept types stay alive until CloseConnection frees them, because
                                // the list holds their format pointers.
                                availableMediaTypes.Add(mediaTypes[0]);
                            }
                        }
                    }

                    enumMT.Next(1, mediaTypes, fetched);
                }

                // Sorts widest first and breaks ties by subtype name. Example order: 1280 MJPG,
                // 1280 YUY2, 640 RGB24.
                availableMediaTypes.Sort(new MediaTypeComparer());

                return true;
            }
            catch (Exception ex)
            {
                // Any failure, such as a missing capture pin, leaves whatever the list already
                // held and returns false.
                CoreGlobals.LogException(ex);
                return false;
            }
        }

        /// <summary>
        /// Select the highest resolution
        /// </summary>
        private bool SetOptimalMediaType()
        {
            // Chooses by sampleSize, not width. The strict less-than means the earliest of equal
            // sizes in the sorted list wins. Example: sizes [0, 1843200, 614400] pick index 1. If
            // every size is 0, the index stays -1 and SetMediaType returns false.
            if (this.availableMediaTypes == null)
                return false;

            int largestSampleSize = 0;
            int largestSampleIndex = -1;

            for (int i = 0; i < this.availableMediaTypes.Count; i++)
            {
                if (largestSampleSize < this.availableMediaTypes[i].sampleSize)
                {
                    largestSampleSize = this.availableMediaTypes[i].sampleSize;
                    largestSampleIndex = i;
                }
            }

            if (SetMediaType(largestSampleIndex))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Position i describes availableMediaTypes[i], so an index the user picks here can go
        /// straight to SetMediaType. Example entry: "MJPG: 1280x720".
        /// </summary>
        public string[] GetMediaTypeNames()
        {
            var names = new string[this.availableMediaTypes.Count];
            AMMediaType mediaType;
            VideoInfoHeader infoHeader = new VideoInfoHeader();

            for (int i = 0; i < availableMediaTypes.Count; i++)
            {
                mediaType = this.availableMediaTypes[i];
                Marshal.PtrToStructure(mediaType.formatPtr, infoHeader);

                names[i] = MediaTypeComparer.GetSubTypeName(mediaType.subType) + ": " +
                    infoHeader.BmiHeader.Width.ToString() + "x" + infoHeader.BmiHeader.Height.ToString();
            }

            return names;
        }

        /// <summary>
        /// Returns true only after the format is applied and preview has started. A false result
        /// can leave a rebuilt graph that is not running.
        /// </summary>
        public bool SetMediaType(int mediaTypeIndex)
        {
            // Filters from an earlier call are freed before new ones are made, even when the
            // preview never started.
            if (filterGraph != null)
                FreeCaptureFilters();

            // Runs before the index check, so even a rejected index leaves a fresh, stopped graph.
            InitCaptureFilters();

            // Only -1 and an empty list are rejected here.
            if (mediaTypeIndex == -1 || this.availableMediaTypes.Count == 0)
            {
                return false;
            }

            // Get currently used media type and modify it.
            AMMediaType currentMediaType = this.availableMediaTypes[mediaTypeIndex];

            object capture;
            // IAMStreamConfig on the capture pin is where the device's output format is set.
            int hr = this.captureGraphBuilder.FindInterface(PinCategory.Capture, MediaType.Video, this.sourceFilter, typeof(IAMStreamConfig).GUID, out capture);
            DsError.ThrowExceptionForHR(hr);

            IAMStreamConfig config = capture as IAMStreamConfig;

            AMMediaType mtConfig = null;
            // Starts from the pin's current format and replaces only subtype, sample size, width,
            // height and image size. Every other field in the header is sent back as the device
            // reported it.
            config.GetFormat(out mtConfig);
            
            try
            {
                mtConfig.subType = currentMediaType.subType;
                mtConfig.sampleSize = currentMediaType.sampleSize;

                VideoInfoHeader configHeader = new VideoInfoHeader();
                Marshal.PtrToStructure(mtConfig.formatPtr, configHeader);

                VideoInfoHeader currentHeader = new VideoInfoHeader();
                Marshal.PtrToStructure(currentMediaType.formatPtr, currentHeader);

                configHeader.BmiHeader.Width = currentHeader.BmiHeader.Width;
                configHeader.BmiHeader.Height = currentHeader.BmiHeader.Height;
                configHeader.BmiHeader.ImageSize = currentHeader.BmiHeader.ImageSize;
                // Writes the changed header back into mtConfig's own format block before SetFormat
                // reads it.
                Marshal.StructureToPtr(configHeader, mtConfig.formatPtr, true);

                // The grabber is told the size only when SetFormat succeeds, so it matches what
                // GetVideoSize later reads back.
                hr = config.SetFormat(mtConfig);
                // A negative HRESULT means the device refused the format. The finally block still
                // frees mtConfig.
                if (hr < 0)
                    return false;
                this.grabberCB.SetVideoSize(currentHeader.BmiHeader.Width, currentHeader.BmiHeader.Height);
            }
            catch (Exception ex)
            {
                // An exception here is only logged, and the preview is built with whatever format
                // the pin then has.
                CoreGlobals.LogException(ex);
            }
            finally
            {
                DsUtils.FreeAMMediaType(mtConfig);
                mtConfig = null;
            }
            
            // Stored even when an exception above was only logged.
            this.currentMediaType = mediaTypeIndex;

            try
            {
                // Building comes before running because StartPreview needs the rendered graph.
                BuildPreviewGraph();
                StartPreview();
            }
            catch (Exception ex)
            {
                CoreGlobals.LogException(ex);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Makes the renderer window a child of Container, sizes it to fill the control, then shows
        /// it.
        /// </summary>
        public void SetupVideoWindow()
        {
            DsError.ThrowExceptionForHR(videoWindow.put_Owner(Container.Handle));
            DsError.ThrowExceptionForHR(videoWindow.put_WindowStyle(unchecked(WindowStyle.Child | WindowStyle.ClipChildren)));

            ResizeVideoWindow();

            DsError.ThrowExceptionForHR(videoWindow.put_Visible(OABool.True));
        }

        /// <summary>
        /// Safe to call on container resize at any time. It does nothing while no graph exists.
        /// </summary>
        public void ResizeVideoWindow()
        {
            if (videoWindow != null)
            {
                videoWindow.SetWindowPosition(0, 0, Container.Width, Container.Height);
            }
        }

        /// <summary>
        /// Filters are freed before the media types whose format blocks they were chosen from.
        /// </summary>
        private void CloseConnection()
        {
            FreeCaptureFilters();

            foreach (AMMediaType mediaType in availableMediaTypes)
                DsUtils.FreeAMMediaType(mediaType);
        }

        #region Device Properties

        /// <summary>
        /// The setting range comes straight from the device, with no graph needed. Tonus maps to
        /// Gamma. Returns true only when the call returned 0, the S_OK HRESULT. A setting value
        /// matching no case leaves flags at 0 and returns true with all zeros.
        /// </summary>
        public bool GetSettingRange(CameraSettingType setting, out int minimum, out int maximum, out int delta)
        {
            minimum = 0;
            maximum = 0;
            delta = 0;

            int defaultValue = 0;
            int flags = 0;

            try
            {
                object filterObject = null;
                Guid baseFilterGuid = typeof(IBaseFilter).GUID;

                device.Mon.BindToObject(null, null, ref baseFilterGuid, out filterObject);

                // If the device lacks IAMVideoProcAmp, this cast throws and the method returns
                // false.
                IAMVideoProcAmp properties = (IAMVideoProcAmp)filterObject;
                // A device without IAMCameraControl leaves cameraControl null, so only exposure
                // fails there.
                var cameraControl = filterObject as IAMCameraControl;

                VideoProcAmpFlags videoProcAmpFlags;

                switch (setting)
                {
                    case CameraSettingType.Brightness:
                        flags = properties.GetRange(VideoProcAmpProperty.Brightness, out minimum, out maximum, out delta, out defaultValue, out videoProcAmpFlags);
                        break;
                    case CameraSettingType.Contrast:
                        flags = properties.GetRange(VideoProcAmpProperty.Contrast, out minimum, out maximum, out delta, out defaultValue, out videoProcAmpFlags);
                        break;
                    case CameraSettingType.Saturation:
                        flags = properties.GetRange(VideoProcAmpProperty.Saturation, out minimum, out maximum, out delta, out defaultValue, out videoProcAmpFlags);
                        break;
                    case CameraSettingType.Tonus:
                        flags = properties.GetRange(VideoProcAmpProperty.Gamma, out minimum, out maximum, out delta, out defaultValue, out videoProcAmpFlags);
                        break;
                    case CameraSettingType.WhiteBalance:
                        flags = properties.GetRange(VideoProcAmpProperty.WhiteBalance, out minimum, out maximum, out delta, out defaultValue, out videoProcAmpFlags);
                        break;
                    case CameraSettingType.Exposure:
                        CameraControlFlags cameraControlFlags;
                        flags = cameraControl.GetRange(CameraControlProperty.Exposure, out minimum, out maximum, out delta, out defaultValue, out cameraControlFlags);
                        break;
                }
            }
            catch (Exception ex)
            {
                CoreGlobals.LogException(ex);
                return false;
            }

            // flags holds the HRESULT of the GetRange call.
            return flags == 0;
        }

        /// <summary>
        /// Reads the current value in device units, which should lie within GetSettingRange's
        /// bounds. Success follows the same rule as GetSettingRange.
        /// </summary>
        public bool GetSetting(CameraSettingType setting, out int value)
        {
            value = 0;
            int flags = 0;

            try
            {
                object captureFilter = null;
                Guid baseFilterGuid = typeof(IBaseFilter).GUID;

                device.Mon.BindToObject(null, null, ref baseFilterGuid, out captureFilter);

                IAMVideoProcAmp properties = (IAMVideoProcAmp)captureFilter;
                var cameraControl = captureFilter as IAMCameraControl;

                VideoProcAmpFlags videoProcAmpFlags;

                switch (setting)
                {
                    case CameraSettingType.Brightness:
                        flags = properties.Get(VideoProcAmpProperty.Brightness, out value, out videoProcAmpFlags);
                        break;
                    case CameraSettingType.Contrast:
                        flags = properties.Get(VideoProcAmpProperty.Contrast, out value, out videoProcAmpFlags);
                        break;
                    case CameraSettingType.Saturation:
                        flags = properties.Get(VideoProcAmpProperty.Saturation, out value, out videoProcAmpFlags);
                        break;
                    case CameraSettingType.Tonus:
                        flags = properties.Get(VideoProcAmpProperty.Gamma, out value, out videoProcAmpFlags);
                        break;
                    case CameraSettingType.WhiteBalance:
                        flags = properties.Get(VideoProcAmpProperty.WhiteBalance, out value, out videoProcAmpFlags);
                        break;
                    case CameraSettingType.Exposure:
                        CameraControlFlags cameraControlFlags;
                        flags = cameraControl.Get(CameraControlProperty.Exposure, out value, out cameraControlFlags);
                        break;
                }
            }
            catch (Exception ex)
            {
                CoreGlobals.LogException(ex);
                return false;
            }

            return flags == 0;
        }

        /// <summary>
        /// Sets the property with the Manual flag, which takes it out of automatic control. A value
        /// the device rejects comes back as a nonzero HRESULT and gives false.
        /// </summary>
        public bool ChangeSetting(CameraSettingType setting, int value)
        {
            int flags = 0;

            try
            {
                object filterObject = null;
                Guid baseFilterGuid = typeof(IBaseFilter).GUID;

                device.Mon.BindToObject(null, null, ref baseFilterGuid, out filterObject);

                IAMVideoProcAmp properties = (IAMVideoProcAmp)filterObject;
                var cameraControl = filterObject as IAMCameraControl;

                switch (setting)
                {
                    case CameraSettingType.Brightness:
                        flags = properties.Set(VideoProcAmpProperty.Brightness, value, VideoProcAmpFlags.Manual);
                        break;
                    case CameraSettingType.Contrast:
                        flags = properties.Set(VideoProcAmpProperty.Contrast, value, VideoProcAmpFlags.Manual);
                        break;
                    case CameraSettingType.Saturation:
                        flags = properties.Set(VideoProcAmpProperty.Saturation, value, VideoProcAmpFlags.Manual);
                        break;
                    case CameraSettingType.Tonus:
                        flags = properties.Set(VideoProcAmpProperty.Gamma, value, VideoProcAmpFlags.Manual);
                        break;
                    case CameraSettingType.WhiteBalance:
                        flags = properties.Set(VideoProcAmpProperty.WhiteBalance, value, VideoProcAmpFlags.Manual);
                        break;
                    case CameraSettingType.Exposure:
                        flags = cameraControl.Set(CameraControlProperty.Exposure, value, CameraControlFlags.Manual);
                        break;
                }
            }
            catch (Exception ex)
            {
                CoreGlobals.LogException(ex);
                return false;
            }

            return flags == 0;
        }

        #endregion

        /// <summary>
        /// Case-insensitive substring test on the device's friendly name, so device must be set.
        /// </summary>
        public bool IsWink()
        {
            return device.Name.ToLower().Contains("wink");
        }

        /// <summary>
        /// Update the image when there is a new one available
        /// </summary>
        private void DisplayFrame(object sender, EventArgs e)
        {
            // picture refers to the same Bitmap object the callback holds as Output. The next
            // frame makes the callback create a new one.
            lock (imageLock)
            {
                picture = grabberCB.Output;
                frameCount++;

                if (FrameAvailable != null)
                    FrameAvailable(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Captures a single frame from the video capture device
        /// and stores it in Picture
        /// </summary>
        public void CaptureImage()
        {
            IntPtr buffer = IntPtr.Zero;

            if (frameCount == 0)
                return;

            int size = 0;
            
            // Called with a null buffer, GetCurrentBuffer only reports the needed size in bytes.
            DsError.ThrowExceptionForHR(sampleGrabber.GetCurrentBuffer(ref size, IntPtr.Zero));

            try
            {
                // Reallocate the memory buffer
                buffer = Marshal.AllocCoTaskMem(size);
                DsError.ThrowExceptionForHR(sampleGrabber.GetCurrentBuffer(ref size, buffer));

                // This works out to width times 3. Example: 640x480 gives 640*480*3/480 = 1920
                // bytes per row.
                int stride = (videoWidth * videoHeight * 3) / videoHeight;

                // The RGB24 sample is stored bottom-up, so scan0 points at the start of the last
                // row and the negative stride walks upward. Example: 640x480 with size 921600
                // gives scan0 = buffer + 919680.
                using (Bitmap frame = new Bitmap(videoWidth, videoHeight, -stride, PixelFormat.Format24bppRgb, new IntPtr(buffer.ToInt32() + size - stride)))
                {
                    // Copies the pixels, because the wrapper reads a buffer that the finally block
                    // frees.
                    picture = new Bitmap(frame);
                }
            }
            catch (Exception ex)
            {
                CoreGlobals.LogException(ex);
            }
            finally
            {
                Marshal.FreeCoTaskMem(buffer);
            }
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Releases the graph and media types first, then the last frame.
        /// </summary>
        public void Dispose()
        {
            CloseConnection();

            if (picture != null)
            {
                picture.Dispose();
                picture = null;
            }
        }

        #endregion
    }

    /// <summary>
    /// Orders formats widest first, then alphabetically by subtype label, so for equal widths MJPG
    /// comes before RGB24 and RGB24 before YUY2.
    /// </summary>
    public class MediaTypeComparer : IComparer<AMMediaType>
    {
        public int Compare(AMMediaType mt1, AMMediaType mt2)
        {
            VideoInfoHeader v1 = new VideoInfoHeader();
            VideoInfoHeader v2 = new VideoInfoHeader();
          
            Marshal.PtrToStructure(mt1.formatPtr, v1);
            Marshal.PtrToStructure(mt2.formatPtr, v2);

            if (v1.BmiHeader.Width < v2.BmiHeader.Width)
            {
                return 1;
            }
            else if (v1.BmiHeader.Width > v2.BmiHeader.Width)
            {
                return -1;
            }
            else
            {
                return string.Compare(GetSubTypeName(mt1.subType), GetSubTypeName(mt2.subType));
            }
        }

        /// <summary>
        /// Labels the three subtypes LoadAvailableMediaTypes keeps. Anything else becomes "Other".
        /// </summary>
        public static string GetSubTypeName(Guid subType)
        {
            if (subType == MediaSubType.YUY2)
            {
                return "YUY2";
            }
            else if (subType == MediaSubType.MJPG)
            {
                return "MJPG";
            }
            else if (subType == MediaSubType.RGB24)
            {
                return "RGB24";
            }
            else
            {
                return "Other";
            }
        }
    }

    /// <summary>
    /// Receives each RGB24 sample from the grabber, turns it into Output and notifies the single
    /// subscriber held in frameAvailable.
    /// </summary>
    public class GrabberCallback : ISampleGrabberCB
    {
        #region Members

        private int videoWidth;
        private int videoHeight;
        private EventHandler frameAvailable;
        private Bitmap output;
        private bool rotate180;

        #endregion

        #region Methods

        public GrabberCallback()
        {
            this.frameAvailable = null;            
            this.rotate180 = false;
        }

        /// <summary>
        /// Must match the format the grabber receives, since BufferCB wraps the raw buffer with
        /// these dimensions. SetMediaType sets them only after SetFormat succeeds.
        /// </summary>
        public void SetVideoSize(int videoWidth, int videoHeight)
        {
            this.videoWidth = videoWidth;
            this.videoHeight = videoHeight;
        }

        #endregion

        #region Properties

        /// <summary>
        /// WebCam's -= and += on this property read the delegate, combine it and write it back.
        /// </summary>
        public EventHandler FrameAvailable
        {
            get
            {
                return this.frameAvailable;
            }
            set
            {
                this.frameAvailable = value;
            }
        }

        public Bitmap Output
        {
            get
            {
                return output;
            }
            set
            {
                output = value;
            }
        }

        public bool Rotate180
        {
            get
            {
                return this.rotate180;
            }
            set
            {
                this.rotate180 = value;
            }
        }

        #endregion

        #region ISampleGrabberCB Members

        /// <summary>
        /// Runs once per sample while the graph is running. buffer holds bottom-up RGB24 rows of
        /// bufferLen bytes.
        /// </summary>
        int ISampleGrabberCB.BufferCB(double sampleTime, IntPtr buffer, int bufferLen)
        {
            int stride = (videoWidth * videoHeight * 3) / videoHeight;

            // The wrapper over the grabber's buffer is only valid during this call, so Output
            // gets a copy of its pixels.
            using (Bitmap frame = new Bitmap(videoWidth, videoHeight, -stride, PixelFormat.Format24bppRgb, new IntPtr(buffer.ToInt32() + bufferLen - stride)))
            {
                this.output = new Bitmap(frame);
            }

            // RotateFlip rewrites the pixels of the copy in place.
            if (rotate180) this.output.RotateFlip(RotateFlipType.Rotate180FlipNone);
            // The sender is null; WebCam.DisplayFrame ignores it.
            if (this.frameAvailable != null) this.frameAvailable(null, EventArgs.Empty);

            // 0 is S_OK, which tells the grabber the callback succeeded.
            return 0;
        }

        /// <summary>
        /// Not called in mode 1. It releases the sample if it is ever called.
        /// </summary>
        int ISampleGrabberCB.SampleCB(double sampleTime, IMediaSample sample)
        {
            Marshal.ReleaseComObject(sample);
            return 0;
        }

        #endregion
    }
}
