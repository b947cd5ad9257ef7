// The camera models a camera reports and the settings a camera profile holds.
namespace Torriro.Common
{
	public enum CameraModel
	{
		Invalid = -1,
		None = 0
	}

	public enum CameraSettingType
	{
		None,
		Brightness,
		Contrast,
		Saturation,
		Tonus,
		WhiteBalance,
		Exposure
	}
}
