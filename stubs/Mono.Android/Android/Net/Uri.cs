// Android stand-in. A URI is its text.
namespace Android.Net
{
	public abstract class Uri : Java.Lang.Object
	{
		string text;
		/// <summary>
		/// The path is not percent-encoded here, unlike Android's FromFile.
		/// </summary>
		public static Uri FromFile(Java.IO.File file) => Parse("file://" + file.AbsolutePath);
		public static Uri Parse(string uriString) => new Text { text = uriString };
		public string Scheme => text.Contains(':') ? text.Substring(0, text.IndexOf(':')) : null;
		public override string ToString() => text;
		sealed class Text : Uri { }
	}
}
