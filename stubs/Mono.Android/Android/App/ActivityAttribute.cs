// Android stand-in.
namespace Android.App
{
	public sealed class ActivityAttribute : System.Attribute
	{
		public Android.Content.PM.ConfigChanges ConfigurationChanges { get; set; }
		public bool Exported { get; set; }
		public bool HardwareAccelerated { get; set; }
		public string Icon { get; set; }
		public string Label { get; set; }
		public bool MainLauncher { get; set; }
		public string Name { get; set; }
		public string Theme { get; set; }
		public Android.Views.SoftInput WindowSoftInputMode { get; set; }
	}
}
