using System;
using System.Collections.Generic;

namespace Alnotor.CompactForms
{
	public partial class MainActivity : AndroidX.AppCompat.App.AppCompatActivity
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
		public virtual bool? ActionBarHidingConfigured { get; }
		public virtual bool ActionBarHidingHardwareForced { get; }
		public Alnotor.CompactForms.ActionBar.ActionBarManager ActionBarManager { get; }
		public virtual bool ActionBarShowDefault { get; }
		public virtual Alnotor.Barcoding.IBarcodeSender BarcodeSender { get; }
		public virtual bool? BottomBarHidingConfigured { get; }
		public virtual Android.Views.ViewStates BottomBarVisibility { get; }
		public virtual string CurrentAppId { get; }
		public int DemoTextShape { get; set; }
		public virtual Android.Graphics.Drawables.Drawable FloatingButtonDrawable { get; set; }
		public virtual bool HasCamera { get; }
		public virtual bool IsBluetoothScannerEnabled { get; }
		public virtual bool IsDebugging { get; }
		public virtual bool IsHardScannerPresent { get; }
		public virtual bool IsTurnedOnScanner { get; }
		public virtual bool LeftMenuLandscapeShowDefault { get; }
		public virtual Android.Content.PM.ScreenOrientation ScreenOrientationDefault { get; }
		public event ActivityResultEventHandler OnActivityResultEvent;
		public void CheckAndRequestPermissions(string[] permissions, System.Action onGranted, System.Action onDenied, bool first) { throw new System.NotImplementedException(); }
		public bool CheckHavePermission(string permission) { throw new System.NotImplementedException(); }
		public virtual void DumpLogcat() { throw new System.NotImplementedException(); }
		public virtual void FinishApplication(int errorCode = 0) { throw new System.NotImplementedException(); }
		public virtual (string intentName, string downloadUrl) GetMobileComputerPluginInfoIfAvailable() { throw new System.NotImplementedException(); }
		public virtual void GlobalCameraClick() { throw new System.NotImplementedException(); }
		public virtual void HideFloatingButton() { throw new System.NotImplementedException(); }
		public virtual void InitGlobalCameraScannerIfNeed() { throw new System.NotImplementedException(); }
		public virtual void ProcessLogin() { throw new System.NotImplementedException(); }
		protected virtual void RaiseFloatingButtonClickEvent() { throw new System.NotImplementedException(); }
		public virtual bool RaiseFloatingButtonClickIfScannerActive() { throw new System.NotImplementedException(); }
		public virtual void RestartApplication(int errorCode = 0, bool crash = false) { throw new System.NotImplementedException(); }
		public virtual void ShowFloatingButton() { throw new System.NotImplementedException(); }
		public static void ShowMessagePermission(Android.Content.Context context, string message, System.Action onOk) { throw new System.NotImplementedException(); }
		public virtual void TurnOffScanner() { throw new System.NotImplementedException(); }
		public virtual void TurnOnScanner() { throw new System.NotImplementedException(); }
		public virtual void UpdateLeftMenuConfig() { throw new System.NotImplementedException(); }
		public virtual void UpdateScreenOrientation() { throw new System.NotImplementedException(); }
	}
}
