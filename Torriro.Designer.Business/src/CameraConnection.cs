/*
 * Tracks the state of an external CameraCapture process that is started with the host form's
 * handle, a mode and settings XML. InitCapture kills any running CameraCapture, launches a new one
 * and marks the connection initialized. The host then forwards each received message and value to
 * ProcessMessage, which updates the zoom, model, image-captured and ping-paused state. StopCapture
 * kills the process and clears initialized, and ImageFileName gives the fixed location of the
 * temporary image.
 */
using System;
using System.Diagnostics;
using System.IO;

using Torriro.Common;
using Torriro.Common.Core;

namespace Torriro.Designer.Business
{
    public class CameraConnection
    {
        private const string IMAGE_FILE = "$TMPFILE.JPG";

        private CameraModel model;
        private string imageFileName;
        private bool initialized;
        private bool pingPaused;
        private uint zoom;
        private bool imageCaptured;

        public CameraModel Model
        {
            get { return model; }
            set { model = value; }
        }

        public string ImageFileName
        {
            get { return imageFileName; }
        }

        public bool Initialized
        {
            get { return initialized; }
        }

        public bool PingPaused
        {
            get { return pingPaused; }
        }

        public uint Zoom
        {
            get { return zoom; }
            set { zoom = value; }
        }

        public bool ImageCaptured
        {
            get { return imageCaptured; }
            set { imageCaptured = value; }
        }

        public CameraConnection()
        {
            model = CameraModel.Invalid;
            // The captured image is expected at this fixed file name in the Torriro folder.
            imageFileName = Localization.GetWizPath() + "\\" + IMAGE_FILE;
            initialized = false;
            pingPaused = false;
            imageCaptured = false;
            zoom = 0;
        }

        public void ProcessMessage(int message, int value)
        {
            // The message number is cast to CameraMessage; values with no case, and ZoomMoving or
            // ZoomLocked, change nothing.
            switch ((CameraMessage)message)
            {
                case CameraMessage.CameraModeChanged: // Camera is providing zoom information
                    // The value is cast to uint, so a negative value wraps to a large zoom.
                    zoom = (uint)value;
                    break;
                case CameraMessage.CameraImageReceived: // Camera has captured an image           
                    // The flag stays set until the ImageCaptured setter clears it or InitCapture
                    // runs again.
                    imageCaptured = true;
                    break;
                case CameraMessage.CameraTerminated:
                case CameraMessage.CameraFound:
                    initialized = false;
                    break;
                case CameraMessage.FireIrPaused:
                    pingPaused = true;
                    break;
                case CameraMessage.FireIrResumed:
                    pingPaused = false;
                    break;
                case CameraMessage.CameraModelInfo:     // Camera is providing camera model information
                    // The value is cast to CameraModel without a range check.
                    model = (CameraModel)value;
                    break;
                case CameraMessage.ZoomMoving:
                case CameraMessage.ZoomLocked:
                    break;
            }
        }

        public bool InitCapture(IntPtr formHandle, int mode, string settingsXML)
        {
            // Any earlier instance is killed first so the wait below can't be satisfied by an old
            // process.
            Win32Api.KillProcess("CameraCapture");
            string applicationDirectory = Path.GetDirectoryName(AppDomain.CurrentDomain.BaseDirectory);
            // Double quotes are backslash-escaped because the whole XML goes in one quoted
            // argument, e.g. a="1" becomes a=\"1\"; null settings give an empty argument.
            string escapedSettings = (settingsXML ?? string.Empty).Replace("\"", "\\\"");
            string result = Win32Api.LaunchExternalApplication(applicationDirectory, applicationDirectory + "\\CameraCapture.exe", formHandle.ToString() + " " + mode.ToString() + " \"" + escapedSettings + "\"");
            // Any non-empty result from the launcher counts as failure and leaves the connection
            // uninitialized.
            if (result != string.Empty)
            {
                initialized = false;
                return false;
            }

            // Polls for up to 5000 ms of tick count until a CameraCapture process appears; the
            // method reports success after the wait whether or not one was seen.
            uint startTime = Win32Api.GetTickCount();
            Process[] processes;
            do
            {
                processes = Process.GetProcessesByName("CameraCapture");
            } while (processes.Length == 0 && (startTime + 5000 > Win32Api.GetTickCount()));

            initialized = true;
            imageCaptured = false;
            return true;
        }

        public void StopCapture()
        {
            Win32Api.KillProcess("CameraCapture");
            initialized = false;
        }
    }
}
