// Android stand-in.
namespace Android
{
	public sealed class Manifest : Java.Lang.Object
	{
		public sealed class Permission : Java.Lang.Object
		{
			public const string Camera = "android.permission.CAMERA";
			public const string ReadPhoneState = "android.permission.READ_PHONE_STATE";
			public const string RequestInstallPackages = "android.permission.REQUEST_INSTALL_PACKAGES";
			public const string WriteExternalStorage = "android.permission.WRITE_EXTERNAL_STORAGE";
		}
	}
}
