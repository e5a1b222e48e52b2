// Stand-in for the Android platform (host), not Android itself.
using System;
using System.Collections.Generic;

namespace AndroidX.Core.Content
{
	public class FileProvider : Android.Content.ContentProvider
	{
		public static Android.Net.Uri GetUriForFile(Android.Content.Context context, string authority, Java.IO.File file) { throw new System.NotImplementedException(); }
	}
}
