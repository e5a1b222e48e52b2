// Android stand-in. Values come from the launcher's options.
namespace Android.OS
{
	public class Build : Java.Lang.Object
	{
		public static string Brand => Android.App.Host.Option("brand", "standin");
		public static string Display => "standin-" + VERSION.Release;
		public static string Manufacturer => Android.App.Host.Option("manufacturer", "Standin");
		public static string Model => Android.App.Host.Option("model", "Standin Device");
		public class VERSION : Java.Lang.Object
		{
			/// <summary>
			/// Derived from SdkInt here: 33 gives 14, anything below 29 gives 9.
			/// </summary>
			public static string Release => ((int)SdkInt >= 29 ? (int)SdkInt - 19 : 9).ToString();
			public static BuildVersionCodes SdkInt => (BuildVersionCodes)int.Parse(Android.App.Host.Option("sdk", "33"));
		}
	}
}
