// Android stand-in.
namespace Android.Content.PM
{
	public enum ScreenOrientation
	{
		Landscape = 0,
		Portrait = 1,
		ReverseLandscape = 8,
		Sensor = 4,
		SensorLandscape = 6,
		Unspecified = -1,
	}
}
