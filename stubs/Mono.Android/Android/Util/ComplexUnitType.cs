// Android stand-in.
namespace Android.Util
{
	public enum ComplexUnitType
	{
		Sp = 2,
	}
}
