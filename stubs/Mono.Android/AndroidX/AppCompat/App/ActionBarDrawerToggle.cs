// Android stand-in.
namespace AndroidX.AppCompat.App
{
	public class ActionBarDrawerToggle : Java.Lang.Object
	{
		/// <summary>
		/// Both do nothing here.
		/// </summary>
		public virtual void OnConfigurationChanged(Android.Content.Res.Configuration newConfig) { }
		public virtual void SyncState() { }
	}
}
