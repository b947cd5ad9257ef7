/*
 * Delegate signatures for button, cartridge-change, image-capture and response events, plus a
 * callback that reads from a device into a caller-supplied buffer and reports length and success
 * by ref.
 */
using System;
using System.Windows.Forms;

namespace Torriro.CutEngine.Business
{
	public delegate void ButtonPushEventHandler(object sender, ButtonPushEventArgs e);

	public delegate DialogResult CartridgeChangeEventHandler(object sender, CartridgeChangeEventArgs e);

	public delegate void ImageCaptureEventHandler(object sender, ImageCaptureEventArgs e);

	public delegate void ReadFromDeviceDelegate(uint bufferLength, ref byte[] buffer, ref uint lengthTransferred, ref bool success);

	public delegate DialogResult ResponseEventHandler(object sender, EventArgs e);
}
