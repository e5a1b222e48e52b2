using Android.Views;

namespace Alnotor.CompactForms
{
	/// <summary>The bar under the forms. The style setting HideBottomBar decides first, then the device's wish, then the activity's default.</summary>
	public class BottomBar : Android.Widget.LinearLayout
	{
		public BottomBar(Android.Content.Context context) : base(context)
		{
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
