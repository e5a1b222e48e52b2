// Stand-in for the Android platform (host), not Android itself.
using System;
using System.Collections.Generic;

namespace Android.App
{
	public class Activity : Android.Views.ContextThemeWrapper
	{
		public Application Application { get; }
		public virtual Android.Content.Intent Intent { get; set; }
		public virtual bool IsFinishing { get; }
		public virtual Android.Content.PM.ScreenOrientation RequestedOrientation { get; set; }
		public Android.Media.Stream VolumeControlStream { get; set; }
		public virtual Android.Views.IWindowManager WindowManager { get; }
		public virtual bool DispatchKeyEvent(Android.Views.KeyEvent e) { throw new System.NotImplementedException(); }
		public virtual bool DispatchTouchEvent(Android.Views.MotionEvent ev) { throw new System.NotImplementedException(); }
		public virtual void Finish() { throw new System.NotImplementedException(); }
		public virtual void OnConfigurationChanged(Android.Content.Res.Configuration newConfig) { throw new System.NotImplementedException(); }
		protected virtual void OnCreate(Android.OS.Bundle savedInstanceState) { throw new System.NotImplementedException(); }
		public virtual bool OnCreateOptionsMenu(Android.Views.IMenu menu) { throw new System.NotImplementedException(); }
		protected virtual void OnDestroy() { throw new System.NotImplementedException(); }
		protected virtual void OnPause() { throw new System.NotImplementedException(); }
		protected virtual void OnPostCreate(Android.OS.Bundle savedInstanceState) { throw new System.NotImplementedException(); }
		protected virtual void OnRestoreInstanceState(Android.OS.Bundle savedInstanceState) { throw new System.NotImplementedException(); }
		public virtual void OnRestoreInstanceState(Android.OS.Bundle savedInstanceState, Android.OS.PersistableBundle persistentState) { throw new System.NotImplementedException(); }
		protected virtual void OnResume() { throw new System.NotImplementedException(); }
		protected virtual void OnSaveInstanceState(Android.OS.Bundle outState) { throw new System.NotImplementedException(); }
		public void RunOnUiThread(System.Action action) { throw new System.NotImplementedException(); }
		public virtual void SetContentView(Android.Views.View view) { throw new System.NotImplementedException(); }
		public virtual void StartActivityForResult(Android.Content.Intent intent, int requestCode) { throw new System.NotImplementedException(); }
	}
}
