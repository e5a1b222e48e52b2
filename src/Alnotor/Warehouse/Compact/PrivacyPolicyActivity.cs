/*
 * Shows the privacy policy text with Accept and Decline buttons, and the caller reads the choice
 * from the activity result.
 */
using Android.App;
using Android.Widget;
using Alnotor.CompactForms;

namespace Alnotor.Warehouse.Compact
{
	/// <summary>
	/// The privacy policy: Accept stores privacyPolicyAccepted in the default preferences and returns Ok; Decline returns Canceled.
	/// </summary>
	[Activity(Label = "Privacy policy", Exported = false)]
	public class PrivacyPolicyActivity : Activity
	{
		protected override void OnCreate(Android.OS.Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			var layout = new LinearLayout(this);
			layout.AddView(new Label(this) { Text = LR.Get("Privacy policy") });
			layout.AddView(new Label(this) { Text = LR.Get("The app stores on this device the data you enter and sends it only to the servers of your company's database. Diagnostic logs are sent only with your consent.") });
			var accept = new Button(this) { Text = LR.Get("Accept") };
			accept.Click += (s, e) =>
			{
				// Commit writes synchronously before Finish, so the flag is already stored when
				// the caller receives Ok.
				Android.Preferences.PreferenceManager.GetDefaultSharedPreferences(this).Edit().PutBoolean("privacyPolicyAccepted", true).Commit();
				SetResult(Result.Ok);
				Finish();
			};
			var decline = new Button(this) { Text = LR.Get("Decline") };
			decline.Click += (s, e) =>
			{
				// Leaves privacyPolicyAccepted untouched; leaving with Back also yields Canceled,
				// which is the activity's default result.
				SetResult(Result.Canceled);
				Finish();
			};
			layout.AddView(accept);
			layout.AddView(decline);
			SetContentView(layout);
		}
	}
}
