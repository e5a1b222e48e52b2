// Android stand-in.
namespace Android.Locations
{
	public interface ILocationListener : Android.Runtime.IJavaObject
	{
		void OnLocationChanged(Location location);
	}
}
