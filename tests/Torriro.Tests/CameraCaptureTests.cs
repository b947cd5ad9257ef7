// Tests of Torriro.CameraCapture.Business: the zoom calibration's fit of the iris.
using System.Drawing;
using Torriro.CameraCapture.Business;
using Xunit;

namespace Torriro.Tests
{
	public class CameraCaptureZoomCalibrationTests
	{
		/// <summary>
		/// A bright iris wider than the picture, centred on it: no edge is found left or right of
		/// the centre, and the fitted centre stays on the picture's middle column.
		/// </summary>
		[Fact]
		public void AnIrisWiderThanThePictureKeepsItsCentreOnTheMiddleColumn()
		{
			using (var picture = new Bitmap(41, 61))
			{
				for (int x = 0; x < 41; x++)
					for (int y = 0; y < 61; y++)
						picture.SetPixel(x, y, (x - 20) * (x - 20) + (y - 30) * (y - 30) <= 25 * 25 ? Color.White : Color.Black);
				Point centre = Point.Empty;

				ZoomCalibration.CalibrateImage(picture, ref centre);

				Assert.Equal(20, centre.X);
			}
		}
	}
}
