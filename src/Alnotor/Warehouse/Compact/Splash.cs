using System.Threading;
using Android.App;
using Alnotor.CompactForms;

namespace Alnotor.Warehouse.Compact
{
	/// <summary>
	/// The start-up screen with a progress message; it closes when the first form opens.
	/// </summary>
	[Activity(Exported = false)]
	public class Splash : Activity
	{
		static Splash instance;
		static readonly ManualResetEventSlim created = new ManualResetEventSlim();
		Label message;

		protected override void OnCreate(Android.OS.Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			var layout = new Android.Widget.LinearLayout(this);
			layout.AddView(new Label(this) { Text = "MobileSMARTS" });
			layout.AddView(message = new Label(this) { Text = LR.Get("Loading...") });
			SetContentView(layout);
			instance = this;
			created.Set();
		}

		protected override void OnDestroy()
		{
			base.OnDestroy();
			if (instance == this)
			{
				instance = null;
				created.Reset();
			}
		}

		/// <summary>Closes the splash if it shows; closeAnimated is kept for the device's animation and ignored here.</summary>
		public static void Close(bool closeAnimated) => instance?.RunOnUiThread(() => instance?.Finish());

		/// <summary>Shows text on the splash; false if no splash shows.</summary>
		public static bool SetMessage(string text)
		{
			var splash = instance;
			splash?.RunOnUiThread(() => splash.message.Text = text);
			return splash != null;
		}

		/// <summary>Blocks until the splash exists (call it from a background thread).</summary>
		public static Splash WaitForInstance()
		{
			created.Wait();
			return instance;
		}
	}
}
