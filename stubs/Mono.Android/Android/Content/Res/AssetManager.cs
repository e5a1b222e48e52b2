// Android stand-in. Assets are the files under the output folder's Assets/.
using System.IO;
using System.Linq;

namespace Android.Content.Res
{
	public sealed class AssetManager : Java.Lang.Object
	{
		static string Root(string name) => Path.Combine(System.AppContext.BaseDirectory, "Assets", name);
		public Stream Open(string fileName) => File.OpenRead(Root(fileName));
		public string[] List(string path) => Directory.Exists(Root(path)) ? Directory.EnumerateFileSystemEntries(Root(path)).Select(Path.GetFileName).ToArray() : new string[0];
	}
}
