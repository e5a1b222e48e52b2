/*
 * Base activity for the forms, which turns Android callbacks into simpler calls besides hosting
 * the forms. Activity results are forwarded to OnActivityResultEvent after the base handling. A
 * permission request stores its granted and denied callbacks under a fresh request code, and
 * OnRequestPermissionsResult takes them out again and runs one of them. Every key event passes
 * through RemapKey before keyEventInternal decides whether it was handled. Subclasses supply
 * device, scanner and application lifecycle behaviour through the abstract members.
 */
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content.PM;
using Android.Views;

namespace Alnotor.CompactForms
{
	/// <summary>
	/// The activity that hosts the forms: FormStack shows them in _layout, keys go to the top form.
	/// </summary>
	public abstract partial class MainActivity : AndroidX.AppCompat.App.AppCompatActivity
	{
		protected Alnotor.CompactForms.ActionBar.ActionBarManager _actionBarManager;
		protected Android.Widget.RelativeLayout _layout;
		protected Android.Widget.RelativeLayout _layoutMain;
		protected Label _mainMenuSubtitle;
		protected Label _mainMenuTitle;
		protected NavigationMenuManager _navigationMenuManager;
		protected Google.Android.Material.Navigation.NavigationView _navigationView;
		protected int _resBarcode;
		protected int _resBatteryRunOut;
		protected int _resBtnDefault;
		protected int _resBtnFocused;
		protected int _resBtnPressed;
		protected int _resCamera;
		protected int _resCell;
		protected int _resCheckList;
		protected int _resError;
		protected int _resIncoming;
		protected int _resMessage;
		protected int _resRfid;
		protected int _resScan;
		protected BottomBar bottomBar;
		protected Android.Views.View contentLayout;
		protected Android.Views.IMenu menu;
		protected bool showQuickActionsMenu;
		/// <summary>
		/// Pending permission requests by request code. Each entry lives from RequestPermissions
		/// until its result arrives, so its callbacks run at most once.
		/// </summary>
		readonly Dictionary<int, (System.Action Granted, System.Action Denied)> permissionRequests = new Dictionary<int, (System.Action, System.Action)>();
		/// <summary>
		/// Last request code handed out. It is incremented before use, so the first request gets
		/// 1001 and each later one gets the next number.
		/// </summary>
		int lastPermissionRequest = 1000;
		public abstract bool? ActionBarHidingConfigured { get; }
		public abstract bool ActionBarHidingHardwareForced { get; }
		public Alnotor.CompactForms.ActionBar.ActionBarManager ActionBarManager => _actionBarManager;
		public abstract bool ActionBarShowDefault { get; }
		public abstract Alnotor.Barcoding.IBarcodeSender BarcodeSender { get; }
		public abstract bool? BottomBarHidingConfigured { get; }
		public abstract Android.Views.ViewStates BottomBarVisibility { get; }
		public abstract string CurrentAppId { get; }
		public int DemoTextShape { get; set; }
		public abstract Android.Graphics.Drawables.Drawable FloatingButtonDrawable { get; set; }
		public abstract bool HasCamera { get; }
		public abstract bool IsBluetoothScannerEnabled { get; }
		public abstract bool IsDebugging { get; }
		public abstract bool IsHardScannerPresent { get; }
		public abstract bool IsTurnedOnScanner { get; }
		public abstract bool LeftMenuLandscapeShowDefault { get; }
		public abstract Android.Content.PM.ScreenOrientation ScreenOrientationDefault { get; }
		internal Android.Widget.RelativeLayout FormArea => _layout;
		public event ActivityResultEventHandler OnActivityResultEvent;

		protected override void OnActivityResult(int requestCode, Result resultCode, Android.Content.Intent data)
		{
			// Base handling runs first. Handlers get only the request code and the result, not the
			// returned Intent.
			base.OnActivityResult(requestCode, resultCode, data);
			OnActivityResultEvent?.Invoke(this, new ActivityResultEventArgs(requestCode, resultCode));
		}

		/// <summary>Asks the system for the permissions not granted yet; onGranted runs when all are granted, onDenied otherwise.</summary>
		public void CheckAndRequestPermissions(string[] permissions, System.Action onGranted, System.Action onDenied, bool first)
		{
			// Only permissions not yet granted are asked for. An empty array, or one where every
			// permission is already granted, runs onGranted at once and synchronously, with no
			// system dialog.
			var missing = permissions.Where(p => !CheckHavePermission(p)).ToArray();
			if (missing.Length == 0)
			{
				onGranted?.Invoke();
				return;
			}
			int requestCode = ++lastPermissionRequest;
			// Stored before the request so that the result callback can find the pair by its code.
			permissionRequests[requestCode] = (onGranted, onDenied);
			RequestPermissions(missing, requestCode);
		}

		public override void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
		{
			// Codes not in the dictionary, such as ones from other requests, are ignored. Granted
			// runs only if every result is Granted, and a single refusal runs Denied. An empty
			// result array counts as all granted, since All is true on an empty sequence.
			if (permissionRequests.Remove(requestCode, out var callbacks))
				(grantResults.All(r => r == Permission.Granted) ? callbacks.Granted : callbacks.Denied)?.Invoke();
		}

		public bool CheckHavePermission(string permission) => AndroidX.Core.Content.ContextCompat.CheckSelfPermission(this, permission) == Permission.Granted;

		/// <summary>Explains why a permission is needed; OK runs onOk (which usually requests it).</summary>
		public static void ShowMessagePermission(Android.Content.Context context, string message, System.Action onOk)
		{
			// The dialog is not cancelable, so it closes only through OK, which runs onOk when it
			// is not null.
			new AlertDialog.Builder(context)
				.SetTitle(LR.Get("Permissions"))
				.SetMessage(message)
				.SetCancelable(false)
				.SetPositiveButton(LR.Get("OK"), (s, e) => onOk?.Invoke())
				.Show();
		}

		public override bool DispatchKeyEvent(KeyEvent e) => keyEventInternal(RemapKey(e));

		public abstract void DumpLogcat();
		public abstract void FinishApplication(int errorCode = 0);
		public abstract (string intentName, string downloadUrl) GetMobileComputerPluginInfoIfAvailable();
		public abstract void GlobalCameraClick();
		public abstract void HideFloatingButton();
		public abstract void InitGlobalCameraScannerIfNeed();
		public abstract void ProcessLogin();
		protected abstract void RaiseFloatingButtonClickEvent();
		public abstract bool RaiseFloatingButtonClickIfScannerActive();
		public abstract void RestartApplication(int errorCode = 0, bool crash = false);
		public abstract void ShowFloatingButton();
		public abstract void TurnOffScanner();
		public abstract void TurnOnScanner();
		public abstract void UpdateLeftMenuConfig();
		public abstract void UpdateScreenOrientation();
	}
}
