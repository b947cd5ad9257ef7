/*
 * Forwards presses on this label to its parent as non-client mouse messages on the parent's
 * caption, so the parent can be dragged from here; two presses under 500 ms apart go as a
 * double-click instead.
 */
using System;
using System.Windows.Forms;

namespace Torriro.Common.Controls {
	public class WizCaptionLabel : Label {
		private int  tick;

		private void DoReleaseAndSend(int message)
		{
			if (Parent == null)
				return;
			Win32Api.ReleaseCapture();
			Win32Api.SendMessage(Parent.Handle, message, (IntPtr)Win32Api.HT.CAPTION, IntPtr.Zero);
		}
		
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			var this_tick = Framework.TickCount;
			if (this_tick - tick < 500)
			{
				DoReleaseAndSend(Win32Api.WM_NCLBUTTONDBLCLK);
				// Reset, so a third quick press counts as a new single press.
				tick = 0;
				return;
			}			
			DoReleaseAndSend(Win32Api.WM_NCLBUTTONDOWN);
			tick = this_tick;
		}
	}
}
