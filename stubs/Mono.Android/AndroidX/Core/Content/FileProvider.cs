// Android stand-in. A content URI naming the file's path.
namespace AndroidX.Core.Content
{
	public class FileProvider : Android.Content.ContentProvider
	{
		public static Android.Net.Uri GetUriForFile(Android.Content.Context context, string authority, Java.IO.File file) => Android.Net.Uri.Parse("content://" + authority + file.AbsolutePath);
	}
}
