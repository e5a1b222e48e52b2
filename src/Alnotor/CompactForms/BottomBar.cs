using Android.Views;
using Android.Widget;

namespace Alnotor.CompactForms
{
	/// <summary>The bar under the forms with the keys a device may lack (Esc, Enter). The style setting HideBottomBar decides
	/// whether it shows, then the device's wish, then the activity's default.</summary>
	public class BottomBar : LinearLayout
	{
		public BottomBar(Android.Content.Context context) : base(context)
		{
			AddKey(LR.Get("Esc"), () => FormOptions.EscapeKey);
			AddKey(LR.Get("Enter"), () => FormOptions.EnterKey);
		}

		private void AddKey(string text, System.Func<Keycode> key)
		{
			var button = new Button(Context) { Text = text };
			button.Click += (s, e) =>
			{
				var activity = (Android.App.Activity)Context;
				if (activity.DispatchKeyEvent(new KeyEvent(KeyEventActions.Down, key())))
					activity.DispatchKeyEvent(new KeyEvent(KeyEventActions.Up, key()));
			};
			AddView(button);
		}

		public override ViewStates Visibility
		{
			get => base.Visibility;
			set => base.Visibility = Resolve((Context as MainActivity)?.BottomBarHidingConfigured, Alnotor.Warehouse.Compact.MainApp.ShowBottomPanel, value);
		}

		public static ViewStates Resolve(bool? hidingConfigured, bool deviceShows, ViewStates requested)
		{
			if (hidingConfigured.HasValue)
				return hidingConfigured.Value ? ViewStates.Gone : ViewStates.Visible;
			return deviceShows ? ViewStates.Visible : requested;
		}
	}
}
