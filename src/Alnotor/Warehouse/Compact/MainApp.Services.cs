using Alnotor.Warehouse.Compact.Exchanging;
using Android.Content;

namespace Alnotor.Warehouse.Compact
{
	public static partial class MainApp
	{
		/// <summary>The debug panel connection, opened on resume when the "android" settings have debug=true.</summary>
		public static DebugPanelConnection Debugger { get; private set; }
		public static bool IsDebug => Debugger != null;

		/// <summary>Tells the media scanner that the file changed, so that it shows over USB.</summary>
		public static void NotifyFileChanged(string fileName)
		{
			Android.App.Application.Context.SendBroadcast(new Intent(Intent.ActionMediaScannerScanFile, Android.Net.Uri.FromFile(new Java.IO.File(fileName))));
		}

		public static void Pause()
		{
			ExchangeIntentService.Pause();
		}

		public static void Resume()
		{
			ExchangeIntentService.Resume();
			if (Debugger == null && Configuration != null && Configuration["android"].GetBoolean("debug"))
				Debugger = new DebugPanelConnection();
		}
	}
}
