// Android stand-in.
namespace Java.Lang
{
	/// <summary>
	/// Empty here, though Mono.Android's ICharSequence declares CharAt, Length and SubSequence.
	/// </summary>
	public interface ICharSequence : Android.Runtime.IJavaObject
	{
	}
}
