// Android stand-in. An intent for an app class starts it; any other intent is printed as "[intent] ...".
using System;
using System.Linq;
using Android.OS;

namespace Android.Content
{
	public class Intent : Java.Lang.Object
	{
		public const string ActionMain = "android.intent.action.MAIN";
		public const string ActionScreenOff = "android.intent.action.SCREEN_OFF";
		public const string ActionScreenOn = "android.intent.action.SCREEN_ON";
		public const string ActionView = "android.intent.action.VIEW";
		public const string ActionMediaScannerScanFile = "android.intent.action.MEDIA_SCANNER_SCAN_FILE";
		public const string ActionUserPresent = "android.intent.action.USER_PRESENT";
		public const string CategoryHome = "android.intent.category.HOME";
		public const string CategoryBrowsable = "android.intent.category.BROWSABLE";
		public const string CategoryDefault = "android.intent.category.DEFAULT";
		public const string CategoryLauncher = "android.intent.category.LAUNCHER";
		internal Type ActivityType;
		public Intent() { }
		public Intent(string action) { Action = action; }
		public Intent(string action, Android.Net.Uri uri) { Action = action; Data = uri; }
		/// <summary>
		/// Fills ActivityType and leaves Component null, where Android sets Component from the
		/// class.
		/// </summary>
		public Intent(Context packageContext, Type type) { ActivityType = type; }
		public Intent(Context packageContext, Java.Lang.Class cls) { ActivityType = cls.Type; }
		public virtual string Action { get; set; }
		public Android.Net.Uri Data { get; set; }
		public string Type { get; private set; }
		public ComponentName Component { get; private set; }
		public virtual string DataString => Data?.ToString();
		public virtual Bundle Extras { get; private set; }
		/// <summary>
		/// The category and flags are dropped, so ToString and any later lookup never see them.
		/// </summary>
		public Intent AddCategory(string category) => this;
		public virtual Intent AddFlags(ActivityFlags flags) => this;
		public virtual bool GetBooleanExtra(string name, bool defaultValue) => Extras?.GetBoolean(name, defaultValue) ?? defaultValue;
		public string GetStringExtra(string name) => Extras?.GetString(name);
		public virtual bool HasExtra(string name) => Extras?.ContainsKey(name) == true;
		public virtual Intent PutExtra(string name, bool value) { (Extras ??= new Bundle()).PutBoolean(name, value); return this; }
		public Intent PutExtra(string name, string value) { (Extras ??= new Bundle()).PutString(name, value); return this; }
		public virtual Intent SetComponent(ComponentName component) { Component = component; return this; }
		public virtual Intent SetDataAndType(Android.Net.Uri data, string type) { Data = data; Type = type; return this; }
		public override string ToString() => string.Join(" ", new[] { Action, DataString, Type, Component?.ToString(), ActivityType?.Name, Extras?.ToString() }.Where(s => !string.IsNullOrEmpty(s)));
	}
}
