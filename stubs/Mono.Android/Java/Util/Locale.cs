// Android stand-in.
namespace Java.Util
{
	public sealed class Locale : Java.Lang.Object
	{
		public Locale(string language) { Language = language; }
		public string Language { get; }
		/// <summary>
		/// Starts as fixed "en" here; Android starts from the device's locale.
		/// </summary>
		public static Locale Default { get; set; } = new Locale("en");
	}
}
