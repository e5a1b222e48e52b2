// Android stand-in. The device (Host) runs its lifecycle on the main looper.
using System;
using Android.Content;
using Android.OS;
using Android.Views;

namespace Android.App
{
	public class Activity : Android.Views.ContextThemeWrapper
	{
		internal Activity Caller;
		internal int RequestCode = -1;
		internal Result ResultCode = Result.Canceled;
		internal Intent ResultData;
		internal View Content;
		bool resumed;
		public Application Application => Host.App;
		public virtual Intent Intent { get; set; }
		public virtual bool IsFinishing { get; private set; }
		Android.Content.PM.ScreenOrientation orientation = Android.Content.PM.ScreenOrientation.Unspecified;
		public virtual Android.Content.PM.ScreenOrientation RequestedOrientation
		{
			get => orientation;
			set
			{
				orientation = value;
				Host.Turn(this, false);
			}
		}
		public Android.Media.Stream VolumeControlStream { get; set; }
		public virtual IWindowManager WindowManager { get; } = new DeviceWindowManager();
		/// <summary>
		/// Returns true for every key and acts only on a Back key-up, unlike Android, which passes
		/// keys to the window and its views and returns whether one of them handled the key.
		/// </summary>
		public virtual bool DispatchKeyEvent(KeyEvent e)
		{
			if (e.KeyCode == Keycode.Back && e.Action == KeyEventActions.Up)
				OnBackPressed();
			return true;
		}
		public virtual void OnBackPressed() => Finish();
		/// <summary>
		/// Always false, so no touch reaches a view here, unlike Android.
		/// </summary>
		public virtual bool DispatchTouchEvent(MotionEvent ev) => false;
		/// <summary>
		/// Only prints a line, unlike Android, which pins the screen to the task.
		/// </summary>
		public void StartLockTask() => Host.Print("[lock task] on");
		public void StopLockTask() => Host.Print("[lock task] off");
		public virtual void Finish()
		{
			IsFinishing = true;
			Host.Finish(this);
		}
		public void SetResult(Result resultCode) => SetResult(resultCode, null);
		public void SetResult(Result resultCode, Intent data)
		{
			ResultCode = resultCode;
			ResultData = data;
		}
		public virtual void OnConfigurationChanged(Android.Content.Res.Configuration newConfig) { }
		protected virtual void OnCreate(Bundle savedInstanceState) { }
		protected virtual void OnStart() { }
		public virtual bool OnCreateOptionsMenu(IMenu menu) => true;
		public virtual bool OnOptionsItemSelected(IMenuItem item) => false;
		protected virtual void OnDestroy() { }
		protected virtual void OnPause() { }
		protected virtual void OnPostCreate(Bundle savedInstanceState) { }
		protected virtual void OnRestoreInstanceState(Bundle savedInstanceState) { }
		public virtual void OnRestoreInstanceState(Bundle savedInstanceState, PersistableBundle persistentState) { }
		protected virtual void OnResume() { }
		protected virtual void OnSaveInstanceState(Bundle outState) { }
		protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data) { }
		public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults) { }
		public void RequestPermissions(string[] permissions, int requestCode) => Host.RequestPermissions(this, permissions, requestCode);
		public void RunOnUiThread(Action action)
		{
			if (Looper.MainLooper.IsCurrent)
				action();
			else
				Host.Post(action);
		}
		public virtual void SetContentView(View view) => Content = view;
		public virtual void StartActivityForResult(Intent intent, int requestCode) => Host.StartActivity(intent, this, requestCode);
		public override void StartActivity(Intent intent) => Host.StartActivity(intent, this, -1);

		internal void Create(Bundle saved)
		{
			OnCreate(saved);
			OnStart();
			if (saved != null)
				OnRestoreInstanceState(saved);
			OnPostCreate(saved);
			Resume();
		}
		internal void Resume()
		{
			if (!resumed)
				OnResume();
			resumed = true;
		}
		internal void Pause()
		{
			if (resumed)
				OnPause();
			resumed = false;
		}
		internal void Destroy() => OnDestroy();
		internal void Save(Bundle bundle) => OnSaveInstanceState(bundle);
		internal void DeliverResult(int requestCode, Result resultCode, Intent data) => OnActivityResult(requestCode, resultCode, data);
	}
}
