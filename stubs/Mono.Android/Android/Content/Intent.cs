// Stand-in for the Android platform (host), not Android itself.
using System;
using System.Collections.Generic;

namespace Android.Content
{
	public class Intent : Java.Lang.Object
	{
		public const string ActionMain = "android.intent.action.MAIN";
		public const string ActionScreenOff = "android.intent.action.SCREEN_OFF";
		public const string ActionScreenOn = "android.intent.action.SCREEN_ON";
		public const string ActionView = "android.intent.action.VIEW";
		public const string CategoryBrowsable = "android.intent.category.BROWSABLE";
		public const string CategoryDefault = "android.intent.category.DEFAULT";
		public const string CategoryLauncher = "android.intent.category.LAUNCHER";
		public Intent() { }
		public Intent(string action) { }
		public Intent(string action, Android.Net.Uri uri) { }
		public Intent(Context packageContext, Type type) { }
		public Intent(Context packageContext, Java.Lang.Class cls) { }
		public virtual string Action { get; set; }
		public virtual string DataString { get; }
		public virtual Android.OS.Bundle Extras { get; }
		public virtual Intent AddFlags(ActivityFlags flags) { throw new System.NotImplementedException(); }
		public virtual bool GetBooleanExtra(string name, bool defaultValue) { throw new System.NotImplementedException(); }
		public virtual bool HasExtra(string name) { throw new System.NotImplementedException(); }
		public virtual Intent PutExtra(string name, bool value) { throw new System.NotImplementedException(); }
		public virtual Intent SetComponent(ComponentName component) { throw new System.NotImplementedException(); }
		public virtual Intent SetDataAndType(Android.Net.Uri data, string type) { throw new System.NotImplementedException(); }
	}
}
