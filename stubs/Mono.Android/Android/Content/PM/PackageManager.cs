// Android stand-in.
using System.Collections.Generic;

namespace Android.Content.PM
{
	public abstract class PackageManager : Java.Lang.Object
	{
		public abstract IList<PackageInfo> GetInstalledPackages(PackageInfoFlags flags);
		public abstract PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags);
		public abstract IList<ResolveInfo> QueryIntentServices(Android.Content.Intent intent, PackageInfoFlags flags);
		/// <summary>
		/// Intent and flags are ignored; every lookup resolves to the "home" option's package.
		/// </summary>
		public ResolveInfo ResolveActivity(Android.Content.Intent intent, PackageInfoFlags flags) => new ResolveInfo { ActivityInfo = new ActivityInfo { PackageName = Android.App.Host.Option("home", "com.standin.home") } };
		public class NameNotFoundException : Android.Util.AndroidException
		{
			public NameNotFoundException(string name) : base(name) { }
		}
	}
}
