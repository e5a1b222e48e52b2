/*
 * Launcher activity that starts the app and runs the whole session. OnCreate registers receivers
 * and waits for the privacy policy. A chain of async permission checks then ends in
 * StartAfterRequestPermissions, which shows the splash, applies intent or saved state and starts
 * InitializeThread. That thread selects and loads a device integration, builds the layout on the
 * UI thread and hands over to AfterOnLoad, which opens a database automatically or shows the
 * connection form. From then on FormStack_Closed acts as a router: the type of each closed form
 * decides whether start, login or exit workflows run, or whether the app logs in, picks a
 * warehouse, opens MainForm, reselects the database or exits. State passes mainly through
 * FormStack.Session keys such as QuickRun, QuickLogin, AppId, UserId and selectedApp, and through
 * shared singletons such as MainApp and CommonDevice.Current.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Provider;
using Android.Util;
using Android.Views;
using Android.Widget;

using AndroidX.Core.Content;
using Alnotor;
using Alnotor.Barcoding;
using Alnotor.Barcoding.Hardware;
using Alnotor.CompactForms;
using Alnotor.CompactForms.ActionBar;
using Alnotor.Compact.API23Plus.Utils;
using Alnotor.Compact.Common;
using Alnotor.Compact.Hardware;
using Alnotor.Connectivity.CloudLite;
using Alnotor.Diagnostics;
using Alnotor.Infrastructure;
using Alnotor.Infrastructure.Data;
using Alnotor.Licensing;
using Alnotor.Warehouse;
using Alnotor.Warehouse.Compact.Camera;
using Alnotor.Warehouse.Compact.Camera.ScanManager;
using Alnotor.Warehouse.Compact.CrashDetect;
using Alnotor.Warehouse.Compact.Config;
using Alnotor.Warehouse.Compact.Controls;
using Alnotor.Warehouse.Compact.Exchanging;
using Alnotor.Warehouse.Compact.Forms;
using Alnotor.Warehouse.Compact.Forms.CDCommon.CDCommonModel.CDCommonView;
using Alnotor.Warehouse.Compact.Infrastructure.AppSelection;
using Alnotor.Warehouse.Compact.Integration;
using Alnotor.Warehouse.Compact.Plugins;
using Alnotor.Warehouse.Compact.Preferences;
using Alnotor.Warehouse.Compact.Services;
using Alnotor.Warehouse.Compact.Statistics;
using Alnotor.Warehouse.Compact.Statistics.Elastic;
using Alnotor.Warehouse.Compact.Utils;
using MobileSMARTS;
using Action = Alnotor.Warehouse.Action;

using static Alnotor.CompactForms.MainActivity;

namespace Alnotor.Warehouse.Compact
{
	/// <summary>
	/// The intent filters declare four entry routes: the launcher entry, VIEW links with the
	/// "mobilesmarts" scheme (handled by TryParseIntent and CaptureScannedBaseString), a custom
	/// action equal to ExtraKey, and a scanner service result action. ConfigurationChanges keeps
	/// the activity alive on rotation and keyboard changes, so OnConfigurationChanged rebuilds the
	/// layout instead of the activity being recreated.
	/// </summary>
	[IntentFilter(new[] { Intent.ActionMain },
		Categories = new[] { "android.intent.category.EVOTOR", Intent.CategoryDefault, Intent.CategoryLauncher })]
	[Activity(MainLauncher = true,
		Label = "@string/ApplicationName",
		Icon = "@drawable/MobileSMARTS",
		Theme = "@style/App.Splash",
		Name = "alnotor.warehouse.compact.BaseForm",
		HardwareAccelerated = true,
		Exported = true,
		ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize | ConfigChanges.Keyboard | ConfigChanges.KeyboardHidden,
		WindowSoftInputMode = SoftInput.AdjustPan)]
	[IntentFilter(new[]
	{
		Intent.ActionView
	},
		DataScheme = "mobilesmarts",
		Categories = new[]
		{
			Intent.CategoryBrowsable,
			Intent.CategoryDefault
		})]
	[IntentFilter(new[]
	{
		"com.alnotor.mobilesmarts"
	},
		Categories = new[]
		{
			Intent.CategoryDefault
		})]
	[IntentFilter(new[]
	{
		"com.symbol.datawedge.api.RESULT_ACTION"
	},
		Categories = new[]
		{
			Intent.CategoryDefault
		})]
	[MetaData("ru.evotor.launcher.BACKGROUND_COLOR", Value = "#30541B")]
	public class BaseForm : MainActivity, Java.Lang.Thread.IUncaughtExceptionHandler, Alnotor.Warehouse.Compact.Preferences.ISharedPreferenceChangeListener, ISharedPreferencesOnSharedPreferenceChangeListener
	{
		// Prefix tested against Intent.Action in TryParseIntent. Any action that starts with it,
		// including the exact value declared in the intent filter, switches startup into
		// intent-run mode.
		public const string ExtraKey = "com.alnotor.mobilesmarts";
		// Holds the result of MainApp.StartupInitialize, set on InitializeThread. AfterOnLoad
		// reads it and exits or opens diagnostics when it is false.
		private bool _startupInitialized = false;

		// These receivers are registered on the application context in OnCreate and OnResume. The
		// matching *Registered flags let OnDestroy unregister only the receivers whose
		// registration succeeded.
		private UsbBroadcastReceiver _usbCheckState = new UsbBroadcastReceiver();
		private ConnectivityChangeBroadcastReceiver _connectionCheckState = new ConnectivityChangeBroadcastReceiver();
		private ScreenLockReceiver screenLockReceiver = new ScreenLockReceiver();

		/// <summary>
		/// Стандартное имя шрифта
		/// </summary>
		private const string DEFAULT_FONT_NAME = "Tahoma";

		private Android.Views.View _panelLayout;

		// Set while the configured on-exit workflow runs (BeginOnExitHandler). FormStack_Closed
		// checks it so that closing MainForm or hitting EndAppFlag does not start a second exit
		// workflow.
		private bool _startOnExitHandler = false;

		private bool _usbReceiverRegistered;

		private bool _connectionReceiverRegistered;

	  private bool _screenLockReceiverRegistered;

		private ImageView _rfidPictureBox;

		// Matched in PrivacyPolicyActivityResultCallback to pick out the privacy policy activity's
		// result from other activity results.
		const int PRIVACY_POLICY_REQUEST_CODE = 468;

		private const string INSTALL_HELPER_PACKAGE_NAME = "com.alnotor.android.AdminInstallHelper";
		private const string INSTALL_HELPER_SERVICE_APP_LIFE_MONITOR_NAME = "com.alnotor.installhelper.AppLifeMonitor";

		// True while crash logs from a previous run are being offered for sending.
		// OnConfigurationChanged uses only the base handling during that time, because the main
		// layout has not been built yet.
		bool IsCrashDetectedAskToSendLogs = false;

		// Kept so that the deferred privacy policy callback can continue startup with the same
		// saved state that OnCreate received.
		Android.OS.Bundle _onCreateBundle;

		private static List<string> latestDevices = new List<string> { "idata i3", "k8", "idata k1" };

		// Computed in StartAfterRequestPermissions before the style is built. InitializeStyle
		// passes it to ResetFonts, so the first run after an upgrade resets the stored font sizes
		// to the defaults.
		private bool isNeedToRestoreFonts;

		// Guards the screen on/off receiver registration in OnResume, so that repeated resumes
		// register the receiver only once.
		private bool registered;

		// Progress dialog of the running update download. It is created when a download starts and
		// cleared by CheckUpdate_DownloadComplete; CheckUpdate_DownloadProgress tolerates it being
		// null.
		private ProgressMessage progress;

		private string updateFilePath;

		// Update check result that arrived while another activity was in front. OnResume replays
		// it through the same handlers once this activity is active again.
		private CheckUpdateStatus _delayedUpdateStatus;

		// Static lock that keeps layout rebuilding in GetMainViewLayout apart from the menu copy
		// in OnCreateOptionsMenu, since both touch oldMenu and the view tree.
		private static object _createLockObject = new object();

		// Toolbar menu captured just before GetMainViewLayout installs a new toolbar.
		// OnCreateOptionsMenu copies its items into the new menu and then clears this field.
		private Android.Views.IMenu oldMenu;

		private LinearLayout bottomBarLayout;

		private bool _startOnStartLoginHandler;

		private bool _startOnLoginHandler;

		public override bool HasCamera => Device.Current != null;

		public override void GlobalCameraClick()
		{
			AndroidMobileComputer.GlobalCameraClick();
		}

		public override void InitGlobalCameraScannerIfNeed()
		{
			AndroidMobileComputer.InitGlobalCameraScanner();
		}

		// Reports a hardware scanner only when an integration device exists and the device says it
		// has a built-in scanner.
		public override bool IsHardScannerPresent
		{
			get
			{
				var current = CommonDevice.Current;
				return current != null && current.IsHardwareScanner;
			}
		}

		public override void TurnOnScanner()
		{
			var current = CommonDevice.Current;
			if (current != null)
				current.TurnOnScanner(null);
		}

		public override void TurnOffScanner()
		{
			var current = CommonDevice.Current;
			if (current != null)
				current.TurnOffScanner();
		}

		public override bool IsTurnedOnScanner
		{
			get
			{
				// A missing device or a missing scanner both read as a scanner that is turned off.
				var scanner = CommonDevice.Current?.Scanner;
				if (scanner != null)
					return scanner.IsTurnedOn;
				return false;
			}
		}

		public override bool IsBluetoothScannerEnabled => PreferenceUtils.Instance.ExternalScannerEnabled;

		// Resolution order: first style/ScreenOrientation in the configuration, then the device's
		// preferred orientation, then a heuristic. Kiosk devices get fixed landscape, screens
		// where GetScreenSize() returns 6.5 or more follow the sensor, and smaller ones stay
		// portrait. Example: no configuration, no device preference and GetScreenSize() = 7.0 give
		// Sensor.
		public override ScreenOrientation ScreenOrientationDefault
		{
			get
			{
				ScreenOrientation orientation = ScreenOrientation.Unspecified;
				string configured = string.Empty;
				try
				{
					// A missing section or key either throws or yields an empty value; both cases
					// are treated as "not configured".
					configured = MainApp.Configuration["style"]["ScreenOrientation"];
				}
				catch
				{
					configured = string.Empty;
				}

				// Matching ignores case. Any value other than Landscape, Portrait or Auto leaves
				// Unspecified, so it falls through to the defaults below exactly as Auto does.
				if (!string.IsNullOrEmpty(configured))
				{
					if (string.Compare(configured, "Landscape", StringComparison.OrdinalIgnoreCase) == 0)
						orientation = ScreenOrientation.SensorLandscape;
					else if (string.Compare(configured, "Portrait", StringComparison.OrdinalIgnoreCase) == 0)
						orientation = ScreenOrientation.Portrait;
					else if (string.Compare(configured, "Auto", StringComparison.OrdinalIgnoreCase) == 0)
						orientation = ScreenOrientation.Unspecified;
				}

				if (orientation == ScreenOrientation.Unspecified)
				{
					bool useDefault = true;
					if (CommonDevice.Current != null && CommonDevice.Current.PreferredScreenOrientation.HasValue)
					{
						useDefault = false;
						orientation = CommonDevice.Current.PreferredScreenOrientation.Value;
					}

					if (useDefault)
					{
						if (FormOptions.Kiosk)
							orientation = ScreenOrientation.Landscape;
						else
							orientation = GetScreenSize() >= 6.5 ? ScreenOrientation.Sensor : ScreenOrientation.Portrait;
					}
				}

				return orientation;
			}
		}

		// Returns 0 when the orientation override is off in preferences; otherwise it returns the
		// stored choice plus one, so a stored 0 still reads as positive. Example:
		// orientationValue21 = true and orientationValue22 = 1 give 2.
		public int ScreenOrientationPreferenced
		{
			get
			{
				ISharedPreferences prefs = Android.Preferences.PreferenceManager.GetDefaultSharedPreferences(this);
				if (prefs.GetBoolean("orientationValue21", false))
					return prefs.GetInt("orientationValue22", 0) + 1;
				return 0;
			}
		}

		// Only a result of 0 (no override) uses ScreenOrientationDefault. A value of 2 forces
		// sensor landscape and 3 forces portrait. A value of 1 (stored choice 0), or any other
		// positive value, leaves Unspecified, which lets the system choose.
		public void UpdateOrientation()
		{
			ScreenOrientation orientation = ScreenOrientation.Unspecified;
			int preferenced = ScreenOrientationPreferenced;
			if (preferenced > 0)
			{
				switch (preferenced)
				{
					case 2:
						orientation = ScreenOrientation.SensorLandscape;
						break;
					case 3:
						orientation = ScreenOrientation.Portrait;
						break;
				}
			}
			else
			{
				orientation = ScreenOrientationDefault;
			}

			RequestedOrientation = orientation;
		}

		// The orientation must be applied before the layout is rebuilt, because GetMainViewLayout
		// reads RequestedOrientation to choose between the drawer and the fixed left panel.
		public override void UpdateScreenOrientation()
		{
			UpdateOrientation();
			_panelLayout = GetMainViewLayout(_layoutMain, _navigationMenuManager, IsLandscape());
			UpdateTheme();
		}

		// The leftPanelbehavior preference works as follows: 0 uses LeftMenuLandscapeShowDefault,
		// 1 shows the quick actions panel, and any other stored value hides it. Without the key,
		// the default applies.
		public override void UpdateLeftMenuConfig()
		{
			ISharedPreferences prefs = Android.Preferences.PreferenceManager.GetDefaultSharedPreferences(this);
			if (prefs.Contains("leftPanelbehavior"))
			{
				int behavior = prefs.GetInt("leftPanelbehavior", 1);
				showQuickActionsMenu = behavior == 0 ? LeftMenuLandscapeShowDefault : behavior == 1;
			}
			else
			{
				showQuickActionsMenu = LeftMenuLandscapeShowDefault;
			}
		}

		// Kiosk mode hides the panel. Otherwise the device's preference wins, then
		// style/ShowQuickActionsMenu if it parses as a boolean; with neither, the panel is shown.
		public override bool LeftMenuLandscapeShowDefault
		{
			get
			{
				bool show = true;
				if (FormOptions.Kiosk)
				{
					show = false;
				}
				else
				{
					bool useConfiguration = true;
					if (CommonDevice.Current != null && CommonDevice.Current.PreferredLeftMenuLandscapeHidden.HasValue)
					{
						useConfiguration = false;
						show = !CommonDevice.Current.PreferredLeftMenuLandscapeHidden.Value;
					}

					if (useConfiguration)
					{
						string configured = MainApp.Configuration["style"]["ShowQuickActionsMenu"];
						bool value;
						if (!string.IsNullOrEmpty(configured) && bool.TryParse(configured, out value))
							show = value;
					}
				}
				return show;
			}
		}

		// Returns true (hide) when ForceHideActionBar is set and null when ShowActionBar is
		// absent. Any other ShowActionBar value hides the bar unless it equals "true" ignoring
		// case, so for example "yes" hides it.
		public override bool? ActionBarHidingConfigured
		{
			get
			{
				if (MainApp.Configuration["style"].GetBoolean("ForceHideActionBar", false))
					return true;

				string configured = MainApp.Configuration["style"]["ShowActionBar"];
				if (string.IsNullOrEmpty(configured))
					return null;

				return !string.Equals(configured, "true", StringComparison.OrdinalIgnoreCase);
			}
		}

		// Hardware forcing takes priority over configuration. With neither set, the action bar is
		// shown.
		public override bool ActionBarShowDefault
		{
			get
			{
				if (ActionBarHidingHardwareForced)
					return false;

				bool? hiding = ActionBarHidingConfigured;
				if (!hiding.HasValue)
					return true;

				return !hiding.Value;
			}
		}

		// Kiosk devices always hide the bar. With an integration device, its preference applies
		// and the bar stays shown when the device has none. Without a device, only low-density
		// screens hide it.
		public override bool ActionBarHidingHardwareForced
		{
			get
			{
				bool hidden = false;
				if (FormOptions.Kiosk)
				{
					hidden = true;
				}
				else
				{
					var current = CommonDevice.Current;
					if (current != null)
					{
						if (current.PreferredActionBarHidden.HasValue)
							hidden = current.PreferredActionBarHidden.Value;
					}
					else
					{
						hidden = Resources.DisplayMetrics.DensityDpi == DisplayMetricsDensity.Low;
					}
				}
				return hidden;
			}
		}

		// Null means not configured; only "true" in any letter case means hide.
		public override bool? BottomBarHidingConfigured
		{
			get
			{
				string configured = MainApp.Configuration["style"]["HideBottomBar"];
				if (string.IsNullOrEmpty(configured))
					return null;

				return string.Equals(configured, "true", StringComparison.OrdinalIgnoreCase);
			}
		}

		public override ViewStates BottomBarVisibility => ViewStates.Gone;

		public override string CurrentAppId => MainApp.ApplicationId;

		public override void ShowFloatingButton()
		{
			FloatingActionButton.Default.Show();
		}

		public override void HideFloatingButton()
		{
			FloatingActionButton.Default.Hide();
		}

		public override Android.Graphics.Drawables.Drawable FloatingButtonDrawable
		{
			get { return FloatingActionButton.Default.FloatingButtonDrawable; }
			set { FloatingActionButton.Default.SetFloatingButtonDrawable(value); }
		}

		// The click is raised on a thread-pool thread, so its handlers run off the calling thread.
		protected override void RaiseFloatingButtonClickEvent()
		{
			ThreadPool.QueueUserWorkItem(x =>
			{
				FloatingActionButton.Default.RaiseFloatingButtonClickEvent();
			});
		}

		// Devices with a hardware scanner always get false here. On camera-scanning devices the
		// floating button click is raised synchronously, but only while the camera preview is
		// showing; true tells the caller the event was consumed.
		public override bool RaiseFloatingButtonClickIfScannerActive()
		{
			bool hardwareScanner = false;
			if (CommonDevice.Current != null)
				hardwareScanner = CommonDevice.Current.IsHardwareScanner;

			if (hardwareScanner)
				return false;

			if (Device.Current != null && Device.Current.IsShowing)
			{
				FloatingActionButton.Default.RaiseFloatingButtonClickEvent();
				return true;
			}
			return false;
		}

		// When an app with the same Id is already registered, the new description is saved with
		// the existing configuration and documents paths, so the local data already on the device
		// stays attached. Otherwise it is saved with the paths filled in by FillPaths.
		private static void RegisterNewApp(AppInstanceInfo selected)
		{
			var appList = GetCheckedAppList(true, true);
			AppInstanceInfo.FillPaths(selected);
			var existing = appList.FindById(selected.Id);
			if (existing == null)
			{
				selected.Save();
				return;
			}
			UpdateBase(selected, existing);
		}

		private static void UpdateBase(AppInstanceInfo info, AppInstanceInfo old)
		{
			info.ConfigurationPath = old.ConfigurationPath;
			info.DocumentsPath = old.DocumentsPath;
			info.Save();
		}

		// Deserializes the server's app description and rejects it when Config filters that app.
		// Otherwise it stores the server address, registers the app and leaves QuickRun,
		// QuickLogin and AppId in the session for the later startup steps. Any exception is logged
		// and reported as false.
		private static bool TryAddAndSelect(string appInstance, string addressPort, bool quickRun, bool quickLogin)
		{
			bool result = false;
			try
			{
				if (!string.IsNullOrEmpty(appInstance))
				{
					var info = DataExchanging.Serializer.Deserialize(appInstance) as AppInstanceInfo;
					if (info != null && !Config.Config.Instance.IsAppFiltered(info))
					{
						info.MSServerAddress = addressPort;
						RegisterNewApp(info);
						FormStack.Session["QuickRun"] = quickRun;
						FormStack.Session["QuickLogin"] = quickLogin;
						FormStack.Session["AppId"] = info.Id;
						result = true;
					}
				}
			}
			catch (Exception e)
			{
				Log.Write(e);
			}
			return result;
		}

		private bool CaptureScannedBaseString(string url, bool quickRun, bool quickLogin)
		{
			bool result = false;
			string parseError = null;
			if (url.StartsWith("mobilesmarts://"))
			{
				try
				{
					MSConnectionString connectionString = null;
					try
					{
						connectionString = MSConnectionString.Parse(url, true);
					}
					catch (Exception ex)
					{
						parseError = ex.Message;
					}

					// A parse error leaves connectionString null, which is why the error check has
					// to come before any use of it.
					if (parseError == null && !string.IsNullOrEmpty(connectionString.MainHost))
					{
						// The custom scheme is not a transport scheme, so it is replaced with http
						// when building the service address: scheme + "://" + MainHost + "/" +
						// base identifier.
						string scheme = connectionString.UrlScheme;
						if (scheme == "mobilesmarts")
							scheme = "http";

						ManagerService service = ManagerService.GetService(scheme + "://" + connectionString.MainHost + "/" + connectionString.BaseIdentifierAsString);
						if (service != null)
						{
							service.Timeout = 5000;
							bool failed = false;
							string appInstance = null;
							string addressPort = null;
							try
							{
								appInstance = service.GetServerAppInstanceById(connectionString.BaseIdentifierAsString);
								addressPort = service.AddressPort;
							}
							catch (Exception)
							{
								failed = true;
							}

							// Alternative hosts are tried only when the main host threw. A main
							// host that answered with an empty result is not retried elsewhere.
							if (failed && connectionString.HaveAltHosts)
							{
								foreach (string altHost in connectionString.AltHosts)
								{
									bool altFailed = false;
									try
									{
										service = ManagerService.GetService(scheme + "://" + altHost + "/" + connectionString.BaseIdentifierAsString);
										if (service != null)
										{
											service.Timeout = 5000;
											appInstance = service.GetServerAppInstanceById(connectionString.BaseIdentifierAsString);
											addressPort = service.AddressPort;
										}
									}
									catch (Exception)
									{
										altFailed = true;
									}
									// A host whose call did not throw ends the loop even if it
									// returned nothing; the result is checked after the loop.
									if (!altFailed)
										break;
								}
							}

							if (!string.IsNullOrEmpty(appInstance) && !string.IsNullOrEmpty(addressPort))
								result = TryAddAndSelect(appInstance, addressPort, quickRun, quickLogin);
						}
					}
				}
				catch (Exception ex)
				{
					Log.Write(LR.Get("Error when scanning the database barcode."), ex);
				}
			}
			return result;
		}

		// There are two entry routes. A VIEW intent with data is treated as a scanned base string,
		// with QuickRun forced to true and QuickLogin taken from the extra (default true). An
		// action starting with ExtraKey marks an intent run and copies the AppId, IntentReply and
		// IntentDocument extras into the session. Only the first route can return true, and
		// StartAfterRequestPermissions then skips restoring the saved bundle.
		private bool TryParseIntent()
		{
			bool result = false;
			if (Intent.Action == Intent.ActionView && !string.IsNullOrEmpty(Intent.DataString))
			{
				bool quickRun = true;
				bool quickLogin = Intent.GetBooleanExtra("QuickLogin", true);
				result = CaptureScannedBaseString(Intent.DataString, quickRun, quickLogin);
			}
			else if (!string.IsNullOrEmpty(Intent.Action) && Intent.Action.StartsWith(ExtraKey))
			{
				FormStack.Session["IntentRun"] = true;
				MainApp.ApplicationId = null;

				string appId = Intent.Extras == null ? "" : Intent.Extras.GetString("AppId", "");
				if (!string.IsNullOrEmpty(appId))
					FormStack.Session["AppId"] = appId;

				string intentReply = Intent.Extras == null ? string.Empty : Intent.Extras.GetString("IntentReply", string.Empty);
				if (!string.IsNullOrEmpty(intentReply))
					FormStack.Session["IntentReply"] = intentReply;

				string intentDocument = Intent.Extras == null ? string.Empty : Intent.Extras.GetString("IntentDocument", string.Empty);
				if (!string.IsNullOrEmpty(intentDocument))
				{
					MainApp.IsIntentWithDocument = true;
					FormStack.Session["IntentDocumentString"] = intentDocument;
				}
			}
			return result;
		}

		// When the launch intent carries SetAutoRun = true, the autoRun preference is written with
		// Commit, which persists it synchronously, and the method returns true.
		private bool TryParseAutorunIntent()
		{
			bool result = false;
			if (Intent.HasExtra("SetAutoRun") && Intent.Extras.GetBoolean("SetAutoRun", false))
			{
				ISharedPreferences prefs = Android.Preferences.PreferenceManager.GetDefaultSharedPreferences(this);
				if (prefs != null)
					prefs.Edit().PutBoolean("autoRun", true).Commit();
				result = true;
			}
			return result;
		}

		// Puts Mono's SQLite into serialized threading mode, under which one connection may be
		// used from several threads. A failure only produces a debug log entry.
		private void InitMonoSQliteSerialized()
		{
			try
			{
				Mono.Data.Sqlite.SqliteConnection.SetConfig(Mono.Data.Sqlite.SQLiteConfig.Serialized);
			}
			catch (Exception)
			{
				Log.Write(LR.GetLog("Error setting Mono.Data.Sqlite.SQLiteConfig.Serialized"), Log.LogType.Debug);
			}
		}

		// Startup entry point. It applies the splash theme, configures SQLite, remembers a return
		// from the preference screen, registers the USB and connectivity receivers, runs the base
		// setup and hooks URL handling and preference changes. Then it either shows the privacy
		// policy and waits for its result, or continues straight to PolicyAccepted.
		protected override async void OnCreate(Android.OS.Bundle bundle)
		{
			_onCreateBundle = bundle;

			SetTheme(2131755025);   //Setting theme before calling the base one keeps SplashScreen

			InitMonoSQliteSerialized();

            var intent = this.Intent;
            // The extras are kept in the session so later code can tell that this launch came back
            // from the preference screen.
            if (intent != null && intent.Extras != null && intent.Extras.GetBoolean("WasInPreferenceActivity", false))
            {
                Alnotor.CompactForms.FormStack.Session["WasInPreferenceActivity"] = intent.Extras;
            }

			try
			{
				// Each receiver has its own try, so one failed registration does not stop the
				// other. Its flag is set only on success, which OnDestroy relies on.
				ContextExtensions.SafeRegisterReceiver(ApplicationContext, _usbCheckState, new IntentFilter("android.hardware.usb.action.USB_STATE"), true);
				_usbReceiverRegistered = true;
			}
			catch (System.Exception e)
			{
				Log.Write("Failed to register USB receiver", e);
			}

			try
			{
				ContextExtensions.SafeRegisterReceiver(ApplicationContext, _connectionCheckState, new IntentFilter(Android.Net.ConnectivityManager.ConnectivityAction), true);
				_connectionReceiverRegistered = true;
			}
			catch (System.Exception e)
			{
				Log.Write("Failed to register connectivity receiver", e);
			}

			base.OnCreate(bundle);

			// OwnerForm must point at this activity before the remaining startup steps, because
			// later code reaches the activity through FormStack.OwnerForm.
			FormStack.OwnerForm = this;
			TextBlock.OnUrlDirection += OnUrlDirection;

			ISharedPreferences instance = Android.Preferences.PreferenceManager.GetDefaultSharedPreferences(this);

			// A registration failure is swallowed; preference changes are then simply not
			// forwarded through OnChangeSharedPreference.
			try
			{
				instance.RegisterOnSharedPreferenceChangeListener(this);
			}
			catch
			{
			}

			Common.Context = this;
			MainApp.UpdateLocalization(true);

			// When the policy has not been accepted yet, startup continues later from
			// PrivacyPolicyActivityResultCallback, using the bundle kept in _onCreateBundle.
			if (!instance.GetBoolean("privacyPolicyAccepted", false))
			{
				Intent intentPrivacyPolicy = new Intent(this, typeof(PrivacyPolicyActivity));
				StartActivityForResult(intentPrivacyPolicy, PRIVACY_POLICY_REQUEST_CODE);
				OnActivityResultEvent += PrivacyPolicyActivityResultCallback;
			}
			else
				PolicyAccepted(bundle);
		}

		// Results for other request codes are ignored. The handler unsubscribes on the first
		// matching result, so it handles a single answer. Ok continues startup, Canceled shuts the
		// app down, and any other result code does nothing further.
		private void PrivacyPolicyActivityResultCallback(object sender, ActivityResultEventArgs e)
		{
			if (e.RequestCode != PRIVACY_POLICY_REQUEST_CODE)
				return;
			OnActivityResultEvent -= PrivacyPolicyActivityResultCallback;

			if (e.ResultCode == Result.Ok)
			{
				PolicyAccepted(_onCreateBundle);
			}
			else if (e.ResultCode == Result.Canceled)
			{
				PolicyCanceled();
			}
		}

		// Without a crash in the previous run, it goes straight to the permission chain. After a
		// crash it first sets up logging, the serializer, localization, the default configuration,
		// the integration download and statistics, and then offers the crash logs.
		// CrashDetector_CrashLogsSendingCompleteOrCanceled resumes the permission chain once
		// sending completes or is canceled.
		private async void PolicyAccepted(Android.OS.Bundle bundle)
		{
			if (!CrashDetector.IsCrashedPreviously(this))
			{
				await RequestPermissionsAndStart(true, bundle);
			}
			else
			{
				MainApp.InitLogger(this);
				MainApp.InitSerializer();
				IsCrashDetectedAskToSendLogs = true;

				LR.InitializeAssets();
				MainApp.LoadDefaultConfiguration(this);

				IntegrationFilesManager.StartDownloadIntegrationsFile();

				StatisticsManager.Start();

				string encodedAppFolderPath = MainApp.GetAppInfo()?.DocumentsPath;

				string encodedInfoPath = AppInstanceInfo.GetAppInfoPath();

				// Unsubscribing first keeps exactly one subscription even if this path runs more
				// than once.
				CrashDetector.CrashLogsSendingCompleteOrCanceled -= CrashDetector_CrashLogsSendingCompleteOrCanceled;
				CrashDetector.CrashLogsSendingCompleteOrCanceled += CrashDetector_CrashLogsSendingCompleteOrCanceled;
				CrashDetector.SendCrashLogs(this, bundle, null, encodedAppFolderPath, encodedInfoPath);
			}

			// The first opened form closes the splash through FormStack_Opened.
			FormStack.Opened += FormStack_Opened;
			CheckBoxRender.Instance.InitializeBitmaps(this);
		}

		// Shows a toast, then exits after one second so the toast is visible before the process
		// ends.
		private async void PolicyCanceled()
		{
			global::Android.Widget.Toast.MakeText(this, LR.Get("You cannot continue without accepting privacy policy!"), ToastLength.Long).Show();

			new Android.OS.Handler().PostDelayed(async () => {
				this.FinishApplication();
			}, 1000);
		}

		// Acts once: on the first non-null sender it unsubscribes and closes the splash. On kiosk
		// devices, or when kiosk locking is configured, it also puts the device into lock mode.
		private void FormStack_Opened(object sender, EventArgs e)
		{
			if (sender != null)
			{
				FormStack.Opened -= FormStack_Opened;
				Splash.Close(true);
				if (FormOptions.Kiosk || FormOptions.KioskModeLockNeeded)
				{
					CommonDevice.Current.EnterLockMode();
				}
			}
		}

		/// <summary>
		/// Обнаружено срабатывание вызова перехода по URL
		/// </summary>
		/// <param name="strDirection"></param>
		/// <param name="actionType"></param>
		private void OnUrlDirection(string strDirection, string actionType)
		{
			try
			{
				if (strDirection.StartsWith("file:"))
				{
					string fileName = strDirection.Substring(5);

					if (!string.IsNullOrEmpty(fileName))
					{
						Intent intent = new Intent(Intent.ActionView);

						var file = new Java.IO.File(fileName);
						Android.Net.Uri fileUri = null;

						if (Build.VERSION.SdkInt >= BuildVersionCodes.N)
						{
							fileUri = FileProvider.GetUriForFile(this,
								"com.alnotor.android.MobileSMARTS.v3.provider", file);
							intent.AddFlags(ActivityFlags.GrantReadUriPermission);
						}
						else
							fileUri = Android.Net.Uri.FromFile(file);

						intent.SetDataAndType(fileUri, actionType);

						// NewTask lets the viewer start in its own task.
						intent.AddFlags(ActivityFlags.NewTask);
						StartActivity(intent);

					}
				}
				else
				{
					var uri = Android.Net.Uri.Parse(strDirection);
					var intent = new Intent(Intent.ActionView, uri);
					StartActivity(intent);
				}
			}
			catch (System.Exception e)
			{
				Log.Write(e);
			}
		}

		// Clears the crash flag so configuration changes use the normal path again, then continues
		// the permission chain with the bundle that CrashDetector passes as sender.
		private async void CrashDetector_CrashLogsSendingCompleteOrCanceled(object sender, EventArgs e)
		{
			IsCrashDetectedAskToSendLogs = false;
			CrashDetector.CrashLogsSendingCompleteOrCanceled -= CrashDetector_CrashLogsSendingCompleteOrCanceled;
			var bundle = sender as Android.OS.Bundle;
			await RequestPermissionsAndStart(true, bundle);
		}

		// Schedules a one-shot alarm that relaunches this activity about 1000 ms later. The alarm
		// is exact and allowed while idle from Android 6, exact from 4.4, and inexact before that.
		// It then ends the process through FinishApplication. The crash extra tells the new
		// instance that this is a crash restart.
		public override void RestartApplication(int errorCode = 0, bool crash = false)
		{
			var restartIntent = new Intent(this, Java.Lang.Class.FromType(typeof(BaseForm)));
			if (crash)
			{
				restartIntent.PutExtra("crash", true);
			}
			restartIntent.AddFlags(ActivityFlags.NewTask | ActivityFlags.SingleTop);
			var pendingIntent = PendingIntent.GetActivity(Android.App.Application.Context,
			999, restartIntent, PendingIntentFlags.OneShot);
			var mgr = (AlarmManager)Android.App.Application.Context
					.GetSystemService(AlarmService);
			if (Build.VERSION.SdkInt >= BuildVersionCodes.Kitkat)
			{
				if (BuildVersionCodes.M <= Build.VERSION.SdkInt)
					mgr.SetExactAndAllowWhileIdle(AlarmType.Rtc, Java.Lang.JavaSystem.CurrentTimeMillis() + 1000, pendingIntent);
				else
					mgr.SetExact(AlarmType.Rtc, Java.Lang.JavaSystem.CurrentTimeMillis() + 1000, pendingIntent);
			}
			else
				mgr.Set(AlarmType.Rtc, Java.Lang.JavaSystem.CurrentTimeMillis() + 1000, pendingIntent);

			FinishApplication(errorCode);
		}

		// Records a clean close for crash detection. On a kiosk device with autorun it also stops
		// the external life monitor service and the intent pinger. It then releases all devices,
		// finishes the activity and ends the process with the given exit code.
		public override void FinishApplication(int errorCode = 0)
		{
			Alnotor.Warehouse.Compact.CrashDetect.CrashDetector.OnApplicationClosing(this);

			if (FormOptions.Kiosk)
			{
				if (StartupReceiver.AutoRunSet)
				{
					StopService(new Intent().SetComponent(new ComponentName(INSTALL_HELPER_PACKAGE_NAME, INSTALL_HELPER_SERVICE_APP_LIFE_MONITOR_NAME)));
					IntentPinger.Stop();
				}
			}
			CommonDevice.DisposeAll();
			Finish();
			Java.Lang.JavaSystem.Exit(errorCode);
		}

		// Explains and requests camera permission only when it is missing. The user's answer is
		// handled in the callback and is not awaited here.
		private async Task CheckAndRequestCameraPermission()
		{
			if (!CheckHavePermission(Android.Manifest.Permission.Camera))
			{
				string[] rights = { Android.Manifest.Permission.Camera, };
				var message = LR.Get("To use device camera for barcode scanning, you must obtain permission to access the camera.\n\nOtherwise, you will be unable to use this convenient app function.");
				ShowMessagePermission(this, message, () => CheckAndRequestPermissions(rights, null, null, true));
			}
		}

		/// <summary>
		/// Проверить и запросить разрешение на чтение IMEI факта
		/// </summary>
		/// <returns></returns>
		private async Task CheckAndRequestPhoneStatePermission(Android.OS.Bundle bundle)
		{
			// From Android 10 (Q) the phone-state permission no longer gives apps access to
			// hardware identifiers, so the request is skipped there.
			if (Build.VERSION.SdkInt >= BuildVersionCodes.Q)
				await StartAfterRequestPermissions(bundle);
			else if (!Config.Config.Instance.NeedDeviceId || CheckHavePermission(Android.Manifest.Permission.ReadPhoneState))
			{ //Поскольку разрешения на запись в файл и на чтение «телефона» запрашиваются за раз, то очевидно, что если разрешение на запись есть,
			  //то и на чтение также есть. Таким образом, это разрешение не понадобится, потому что скорее всего либо оно есть, либо оно стало не нужно
			  //(устройство не требует определения статуса телефона)
				await StartAfterRequestPermissions(bundle);
			}
			else
			{
				string[] rights = { Android.Manifest.Permission.ReadPhoneState, };
				var message = LR.Get("To get IMEI or serial number, the app needs permission to access the device status.\n\nWithout this permission, you will have problems obtaining a license for the program.");
				// Both the granted and the denied callbacks register the device id and continue
				// startup, so a denial only limits which identifier can be obtained.
				ShowMessagePermission(this, message, () => CheckAndRequestPermissions(rights, async () => {
					MainApp.RegisterDeviceId();
					await StartAfterRequestPermissions(bundle);
				}, async () => {
					MainApp.RegisterDeviceId();
					await StartAfterRequestPermissions(bundle);
				}, true));
			}
		}

		// The storage step is skipped when write access is already granted, and on Android 13
		// (Tiramisu) and later, where that permission no longer grants access. On grant, the
		// logger is initialized now that files can be written. On denial the user sees a toast and
		// the app exits after one second.
		private async Task CheckAndRequestStoragePermission(bool first, Android.OS.Bundle bundle)
		{
			if (this.CheckHavePermission(Android.Manifest.Permission.WriteExternalStorage) || Build.VERSION.SdkInt >= BuildVersionCodes.Tiramisu)
			{
				await CheckAndRequestPhoneStatePermission(bundle);
				return;
			}
			string[] rights = { Android.Manifest.Permission.WriteExternalStorage, };
			var message = LR.Get("To use the app, you must obtain permission to access files.\n\nThis is mandatory – the app cannot work without this permission and will be closed. ");
			ShowMessagePermission(this, message, () => CheckAndRequestPermissions(rights, async () => {
				MainApp.InitLogger(this);
				await CheckAndRequestPhoneStatePermission(bundle);
			},
			() => {
				// The current grant state decides the outcome; without file access, startup cannot
				// continue.
				bool start = true;
				if (ContextCompat.CheckSelfPermission(this, Android.Manifest.Permission.WriteExternalStorage) != Android.Content.PM.Permission.Granted)
				{
					global::Android.Widget.Toast.MakeText(this, LR.Get("You cannot continue without file access permission!"), ToastLength.Long).Show();
					start = false;
				}

				// The one-second delay lets the toast appear before FinishApplication ends the
				// process.
				new Android.OS.Handler().PostDelayed(async () => {
					if (start)
						await CheckAndRequestPhoneStatePermission(bundle);
					else
						this.FinishApplication();
				}, 1000);
			}, first));
		}

		private async Task RunIscanProForIdataI3(bool first, Android.OS.Bundle bundle)
		{
		}

		// Reads a system property and treats any nonzero integer as true; a missing or non-numeric
		// value gives false.
		private bool IsIScanProServiceRunning()
		{
			var test = 0;
			return Int32.TryParse(SysProp.GetProp("sys.iscan.bootcompleted"), out test) && Convert.ToBoolean(test);
		}

		/// <summary>
		/// Проверить и запросить разрешения. Если первый запуск, то запускаем приложение дальше, остальное - только если нужен доступ к ФС
		/// </summary>
		/// <returns></returns>
		private async Task RequestPermissionsAndStart(bool first, Android.OS.Bundle bundle)
		{
			// Localization assets are loaded off the UI thread before any permission message is
			// built with LR.Get.
			await Task.Run(() => LR.InitializeAssets());

			// A device-specific step runs first for one device model only.
			if (Android.OS.Build.Model.ToLowerInvariant() == "idata i3")
			{
				await RunIscanProForIdataI3(first, bundle);
			}

			await CheckAndRequestStoragePermission(first, bundle);
		}

		// Main startup after permissions, and the order matters. Exception handlers and contexts
		// come first, then configuration extensions and a cleared form stack, then
		// MainApp.StartupInitializeFirst. Only after that are the splash shown, intent or saved
		// state applied, kiosk mode detected and InitializeThread started for hardware and layout.
		// FormStack_Closed is subscribed here and drives all later navigation.
		private async Task StartAfterRequestPermissions(Android.OS.Bundle bundle)
		{
			// Names the UI thread "GUI"; the name appears in UncaughtException log messages.
			if (Thread.CurrentThread.Name != "GUI")
				Thread.CurrentThread.Name = "GUI";

			InitUnhandledExceptionHandler();

			AppLocker.SetLockTaskAppIfNeed();
			TryParseAutorunIntent();

			if (MainApp.Context == null)
				MainApp.Context = this;

			Common.Context = this;
			ExtendedWebException.ExceptionMessageHandler += ExtendedWebExceptionHandle;
			// Started without waiting, and any exception inside is swallowed.
			_ = Task.Run(() =>
			{
				try
				{
					// оживление Linker'а :)
					Common.LinkerDoNotLink(this);
					this.VolumeControlStream = Android.Media.Stream.Music;
				}
				catch { }
			});
			Config.Config.LoadAssetsExtensions();
			FormStack.ClearFormStack();

			try
			{
				if (ActionSession.ActiveSession != null && ActionSession.ActiveSession.Workspace != null)
					ActionSession.ActiveSession.Workspace.RemoveAllViews();
			}
			catch (System.Exception e)
			{
				Log.Write("StartAfterRequestPermissions", e);
			}
			FormStack.OwnerForm = this;
			Common.RunOnStartup();
			isNeedToRestoreFonts = CheckNeedToRestoreFonts();
			await MainApp.StartupInitializeFirst(this);

			IntegrationFilesManager.StartDownloadIntegrationsFile();

			StatisticsManager.Start();

			this.StartActivity(new Intent(this, typeof(Splash)));

			FloatingActionButton.DbDirectory = PathConfiguration.MainPath;

			// Saved state is restored only when the intent was not a scanned base string, so a
			// fresh scan takes priority over old state.
			if (!TryParseIntent())
				LoadStateFromBundle(bundle);

			FormOptions.Kiosk = CommonDevice.IsKiosk();
			Log.Write($"Device is kiosk? - {FormOptions.Kiosk}", Log.LogType.Info);

			bool tempIsKioskModeLockNeeded = false;
			// Kiosk locking can also be requested through the kiosk app setting. A missing or
			// non-boolean value counts as false.
			bool.TryParse(MainApp.Configuration?.AppSettings["kiosk"], out tempIsKioskModeLockNeeded);
			FormOptions.KioskModeLockNeeded = tempIsKioskModeLockNeeded;

			// Hardware and layout setup runs on a dedicated thread, so device probing, plugin
			// connection waits of up to 90 seconds and assembly loading do not block the UI
			// thread.
			new Thread(InitializeThread).Start();

			FormStack.Closed += FormStack_Closed;
			ExchangeIntentService.CheckStart();

			// The external life monitor is started only on kiosk devices with autorun set;
			// FinishApplication stops it under the same condition.
			if (FormOptions.Kiosk)
			{
				if (StartupReceiver.AutoRunSet)
				{
					StartAppLifeMonitorProcess();
				}
			}
		}
		// Builds extra context for web exception messages from the response URL, the current app
		// id, the active document and the current action, joined with ", ". Example: a failed
		// request with an open document gives "serverUrl: ..., appId: X, document: Name(Type).". A
		// null exception gives an empty string.
		private static string ExtendedWebExceptionHandle(System.Net.WebException innerEx)
		{
			if (innerEx == null)
				return string.Empty;
			var details = new List<string>();
			if (innerEx.Response != null)
			{
				details.Add(String.Format("serverUrl: {0}", innerEx.Response.ResponseUri));
			}
			if (!string.IsNullOrEmpty(MainApp.CurrentApp?.Id))
			{
				details.Add("appId: " + MainApp.CurrentApp.Id);
			}
			var activeDoc = ActionSession.ActiveSession?.Document;
			if (activeDoc != null)
			{
				details.Add("document: " + activeDoc.NameOrId + "(" + activeDoc.DocumentTypeName + ").");
			}
			if (ActionsApplication.GlobalCurrentAction != null)
			{
				details.Add("action: " + ActionsApplication.GlobalCurrentAction.NameOrId);
			}
			return String.Join(", ", details);
		}

		// Starts a service in another package by explicit component. From Android 8 (O) such
		// starts must use StartForegroundService. The start is queued on the thread pool; the try
		// here covers queuing and IntentPinger.Start.
		private void StartAppLifeMonitorProcess()
		{
			try
			{
				ThreadPool.QueueUserWorkItem(o =>
				{
					if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
					{
						this.StartForegroundService(new Intent().SetComponent(new ComponentName(INSTALL_HELPER_PACKAGE_NAME, INSTALL_HELPER_SERVICE_APP_LIFE_MONITOR_NAME)));
					}
					else
					{
						StartService(new Intent().SetComponent(new ComponentName(INSTALL_HELPER_PACKAGE_NAME, INSTALL_HELPER_SERVICE_APP_LIFE_MONITOR_NAME)));
					}
				});

				IntentPinger.Start();
			}
			catch (System.Exception e)
			{
				Log.Write(e);
			}
		}

		private bool CheckNeedToRestoreFonts()
		{
			try
			{
				var currentVersion = Version.Parse(this.PackageManager.GetPackageInfo(this.PackageName, 0).VersionName);
				var lastUsedVersion = Android.Preferences.PreferenceManager.GetDefaultSharedPreferences(this).GetString("last_Version", string.Empty);
				var previousUsedVersion = String.IsNullOrEmpty(lastUsedVersion) ? new Version(0, 0, 0, 0) : Version.Parse(lastUsedVersion);
				return currentVersion != previousUsedVersion && currentVersion >= new Version(3, 3, 0, 0) && previousUsedVersion <= new Version(3, 2, 99999, 99999);
			}
			catch
			{
				return false;
			}
		}

		// The crash-detection closing marker is written right after base.OnPause and before the
		// early return, so it is recorded even when startup never set Common.Context. The plugins
		// update subscription is dropped while paused, and OnResume adds it again.
		protected override void OnPause()
		{
			base.OnPause();
			Log.Write("base.OnPause()", Log.LogType.Debug);
			CrashDetector.OnApplicationClosing(this);
			if (Common.Context == null)
				return;
			MainApp.Pause();
			Log.Write("MainApp.Pause()", Log.LogType.Debug);
			CheckUpdate.PluginsUpdateAvailable -= CheckUpdate_PluginsUpdateAvailable;
			CrashDetector.OnApplicationClosing(this);
			Log.Write("CompactForms.CrashDetect.CrashDetector.OnApplicationClosing(this)", Log.LogType.Debug);
		}

		// Each update handler is removed before being added, so repeated resumes keep a single
		// subscription. The screen lock receiver is registered on the first resume after startup.
		// Any update status that arrived while another activity was in front is replayed here.
		protected override void OnResume()
		{
			base.OnResume();
			Log.Write("base.OnResume()", Log.LogType.Debug);
			CrashDetector.OnApplicationStarting(this);
			CheckUpdate.UpdateAvailable -= BaseForm_UpdateAvailable;
			CheckUpdate.UpdateAvailable += BaseForm_UpdateAvailable;
			CheckUpdate.UpdateUnavailable -= CheckUpdate_UpdateUnavailable;
			CheckUpdate.UpdateUnavailable += CheckUpdate_UpdateUnavailable;
			CheckUpdate.PluginsUpdateAvailable -= CheckUpdate_PluginsUpdateAvailable;
			CheckUpdate.PluginsUpdateAvailable += CheckUpdate_PluginsUpdateAvailable;
			// Until startup has set Common.Context, the receiver registration, MainApp.Resume and
			// the replay are skipped.
			if (Common.Context == null)
				return;
			if (registered == false)
			{
				try
				{
					var filter = new IntentFilter();
					filter.AddAction(Intent.ActionScreenOff);
					filter.AddAction(Intent.ActionScreenOn);
					this.ApplicationContext.SafeRegisterReceiver(screenLockReceiver, filter, true);
					registered = true;
					_screenLockReceiverRegistered = true;
				}
				catch (System.Exception e)
				{
					Log.Write("Failed to register screen lock receiver", e);
				}
			}
			MainApp.Resume();
			Log.Write("MainApp.Resume()", Log.LogType.Debug);
			var status = _delayedUpdateStatus;
			if (status != null)
			{
				if (status.State == CheckUpdateState.Available)
					BaseForm_UpdateAvailable(status.SoftwareVersionDescription, EventArgs.Empty);
				else if (status.State == CheckUpdateState.Unavailable)
					CheckUpdate_UpdateUnavailable(status.SoftwareVersionDescription, EventArgs.Empty);
			}
		}

		// Asks about each plugin update in turn, on a worker thread. The ManualResetEvent blocks
		// the loop until the dialog callback answers. The first accepted update starts a download
		// and ends the loop, while declined ones move on to the next plugin. A failure while
		// starting the download is reported through CheckUpdate_DownloadComplete.
		private void CheckUpdate_PluginsUpdateAvailable(object sender, EventArgs e)
		{
			try
			{
				ThreadPool.QueueUserWorkItem(x =>
				{
					var descriptions = sender as CheckUpdate.SoftwareVersionDescription[];
					var isBreak = false;
					var waitEvent = new ManualResetEvent(false);
					foreach (var obj in descriptions)
					{
						waitEvent.Reset();
						CompactForms.MessageBox.Show(
							string.Format(
								LR.Get("Update is available\n {0}\n version {1}.\n Download and update now?"),
								obj.ProductName, $"{obj.Version}"),
								LR.Get("Updating"),
								CompactForms.MessageBoxButtons.YesNo, new[]{
										  LR.Get("Yes"),
										  LR.Get("No")
								}, answer =>
								{
									if (answer == CompactForms.DialogResult.Yes)
									{
										progress = new ProgressMessage(LR.Get("Downloading an update "));
										try
										{
											progress.Show();

											string folder = MainApp.LaunchDirectory + "/Updates/";
											if (!Directory.Exists(folder))
												Directory.CreateDirectory(folder);

											// Each plugin download gets a unique file name in the
											// Updates folder of the launch directory.
											updateFilePath = folder + "update" + Guid.NewGuid().ToString() + ".apk";

											CheckUpdate.DownloadProgress += CheckUpdate_DownloadProgress;
											CheckUpdate.DownloadComplete += CheckUpdate_DownloadComplete;
											CheckUpdate.Download(obj.FilePath, updateFilePath);
										}
										catch (System.Exception ex)
										{
											CheckUpdate_DownloadComplete(null, new System.ComponentModel.AsyncCompletedEventArgs(ex, false, null));
										}
										finally
										{
											isBreak = true;
										}
									}
									waitEvent.Set();
								});
						waitEvent.WaitOne();
						if (isBreak)
							break;
					}
				});
			}
			catch (System.Exception)
			{
			}
		}

		// When this activity is not in front, the result is stored for OnResume. Otherwise a
		// license check tells an expired update subscription, which gets a message with the expiry
		// date, apart from a plain "no new version". Any other license error falls through to the
		// plain message.
		private void CheckUpdate_UpdateUnavailable(object sender, EventArgs e)
		{
			if (Common.ActiveContext != this)
			{
				_delayedUpdateStatus = new CheckUpdateStatus { State = CheckUpdateState.Unavailable };
				return;
			}
			_delayedUpdateStatus = null;

			try
			{
				// check if support has expired
				LicenseManager.CheckLicense(new[] { PathConfiguration.MainPath }, CommonDevice.GetDeviceId(), MainApp.CurrentApp, null, Environment.Id, true, LicenseManager.DeviceType.SignalScout);
			}
			catch (SupportUntilLicensingException ex)
			{
				CompactForms.MessageBox.Show(
					string.Format(
						LR.Get("New app version not found.\nThe subscription for updates expired on {0}.\nRenew the subscription to be able to get updates. "),
						ex.UntilDate),
					LR.Get("Updating"));
				return;
			}
			catch
			{ }


			CompactForms.MessageBox.Show(
				LR.Get("New app version not found. "),
				LR.Get("Updating"));
		}

		// Yes or Ok starts a chunked download. Forced updates get a progress dialog without a
		// cancel button; others get one whose Cancel button cancels the token. The APK goes to the
		// app's Updates folder when the manifest allows installing packages, otherwise to the
		// public Downloads folder, and it is named update.apk in both cases. Neutral ("Do not ask
		// again") stores the offered version in LastCheckUpdateVersion. No does nothing.
		private void UpdateMessageResult(DialogResult result, CheckUpdate.SoftwareVersionDescription obj)
		{
			if (result == DialogResult.Yes || result == DialogResult.Ok)
			{
				var cancelTokenSource = new CancellationTokenSource();
				var cancelToken = cancelTokenSource.Token;

				if (obj.Forced)
				{
					progress = new ProgressMessage(LR.Get("Downloading an update "), false, false, "");
				}
				else
				{
					progress = new ProgressMessage(LR.Get("Downloading an update "), true, false, LR.Get("Cancel"), () =>
					{
						cancelTokenSource.Cancel();
					});
				}

				try
				{
					progress.Show();

					string updatesFolder = "";
					if (FormStack.OwnerForm.Application.ManifestHasPermission(Android.Manifest.Permission.RequestInstallPackages))
					{
						updatesFolder = System.IO.Path.Combine(MainApp.LaunchDirectory, "Updates");
					}
					else
					{
						updatesFolder = Android.OS.Environment.GetExternalStoragePublicDirectory(Android.OS.Environment.DirectoryDownloads).ToString();
					}

					if (!System.IO.Directory.Exists(updatesFolder))
						System.IO.Directory.CreateDirectory(updatesFolder);
					updateFilePath = System.IO.Path.Combine(updatesFolder, "update.apk");

					CheckUpdate.DownloadProgress +=
						CheckUpdate_DownloadProgress;
					CheckUpdate.DownloadComplete +=
						CheckUpdate_DownloadComplete;
					CheckUpdate.DownloadChunked(obj.FilePath, updateFilePath, cancelToken);
				}
				catch (System.Exception ex)
				{
					CheckUpdate_DownloadComplete(null, new System.ComponentModel.AsyncCompletedEventArgs(ex, false, null));
					return;
				}
			}

			if (result == DialogResult.Neutral)
			{
				var prefs = Android.Preferences.PreferenceManager.GetDefaultSharedPreferences(FormStack.OwnerForm);
				if (prefs != null)
					prefs.Edit().PutString("LastCheckUpdateVersion", $"{obj.Version}").Commit();
			}
		}

		// Stores the result for OnResume when not in front, as CheckUpdate_UpdateUnavailable does.
		// On a worker thread it checks the license against the release date. An expired
		// subscription blocks optional updates with an explanation, but forced updates are still
		// announced and downloaded after OK. Otherwise the user picks Yes, No or "Do not ask
		// again", handled in UpdateMessageResult.
		private void BaseForm_UpdateAvailable(object sender, EventArgs e)
		{
			if (Common.ActiveContext != this)
			{
				_delayedUpdateStatus = new CheckUpdateStatus { State = CheckUpdateState.Available, SoftwareVersionDescription = sender as CheckUpdate.SoftwareVersionDescription };
				return;
			}
			_delayedUpdateStatus = null;
			try
			{
				ThreadPool.QueueUserWorkItem(x =>
				{
					bool supportExpired = false;
					var obj = sender as CheckUpdate.SoftwareVersionDescription;

					try
					{
						LicenseManager.CheckLicense(new[] { PathConfiguration.MainPath }, CommonDevice.GetDeviceId(), MainApp.CurrentApp, null, Environment.Id, true, LicenseManager.DeviceType.SignalScout, DateTime.Now, obj.ReleaseDate);
					}
					catch (SupportUntilLicensingException)
					{
						supportExpired = true;
						if (!obj.Forced)
						{
							CompactForms.MessageBox.Show(
							string.Format(
								LR.Get("A new version of the program has been released {0}, but the update is not possible because the subscription period for the update has expired.")
								+ "\n<a href =\"https://help.example/support/70236/\">" + LR.Get("Read more") + "</a>",
								$"{obj.Version}"),
							LR.Get("Updating"));
						}
					}
					catch
					{ }

					if (obj.Forced)
					{
						CompactForms.MessageBox.Show(
							string.Format(
								LR.Get("A forced update to version {1} will be downloaded"),
								MainApp.ProgramVersion, $"{obj.Version}"),
								LR.Get("Updating"),
								CompactForms.MessageBoxButtons.OK, new[]{
									  LR.Get("OK")
							}, answer =>
							{
								UpdateMessageResult(DialogResult.Ok, obj);
							});

						return;
					}

					if (!supportExpired)
					{
						CompactForms.MessageBox.Show(
						string.Format(
							LR.Get("The app update from version {0} to {1} is available. Download and update now?"),
							MainApp.ProgramVersion,
							$"{obj.Version}"),
						LR.Get("Updating"),
						CompactForms.MessageBoxButtons.YesNoNeverAsk, new[]{
						LR.Get("Yes"),
						LR.Get("No"),
						LR.Get("Do not ask again")
						},
						answer =>
						{
							UpdateMessageResult(answer, obj);
						});
					}
				});
			}
			catch (System.Exception)
			{
			}
		}

		// Called by CheckUpdate when a download ends, and directly when starting a download
		// throws. It unsubscribes both handlers so the next download subscribes afresh, closes the
		// progress dialog, and then reports cancellation, reports an error, or publishes the file
		// and starts the install.
		private void CheckUpdate_DownloadComplete(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
		{
			CheckUpdate.DownloadProgress -=
				CheckUpdate_DownloadProgress;
			CheckUpdate.DownloadComplete -=
				CheckUpdate_DownloadComplete;
			progress.Hide();
			progress = null;
			if (e.Cancelled)
			{
				CompactForms.MessageBox.Show(LR.Get("Application update interrupted."), LR.Get("Updating"));
			}
			else if (e.Error != null)
			{
				Log.Write(e.Error.Message, e.Error);
				CompactForms.MessageBox.Show(LR.Get("Error downloading an application update file."), LR.Get("Updating"));
			}
			else
			{
				MainApp.NotifyFileChanged(updateFilePath);
				AndroidOps.Install(this, updateFilePath);
			}
		}

		// With a known total size, the reported percentage is shown directly. With an unknown size
		// (-1) the bar shows whole megabytes received, capped at 100. For example 45,300,000 bytes
		// show 45, and anything from 100,000,000 bytes up shows 100.
		private void CheckUpdate_DownloadProgress(object sender, System.Net.DownloadProgressChangedEventArgs e)
		{
			try
			{
				if (progress != null)
				{
					progress.Indeterminate = false;
					if (e.TotalBytesToReceive == -1)
					{
						progress.ProgressValue = Convert.ToInt32(e.BytesReceived / 1000000);
						if (progress.ProgressValue > 100)
							progress.ProgressValue = 100;
						if (progress.ProgressValue < 0)
							progress.ProgressValue = 0;
					}
					else
					{
						progress.ProgressValue = e.ProgressPercentage;
					}
				}
			}
			catch { }
		}

		// Restores a session saved by SaveInstanceState, but only if it is at most 20 minutes old.
		// It requests QuickRun and QuickLogin and copies the ids, which AfterOnLoad, Login and
		// SelectWarehouse use to reopen the same app, user and warehouse without prompts.
		private void LoadStateFromBundle(Android.OS.Bundle bundle)
		{
			if (bundle == null || !bundle.ContainsKey("StateTime"))
				return;

			// StateTime holds ticks. Example: state saved at 10:00 and read at 10:15 is 15 minutes
			// old and is restored; read at 10:25 it is ignored and normal selection follows.
			DateTime stateTime = new DateTime(bundle.GetLong("StateTime"));
			if (((DateTime.Now - stateTime).TotalMinutes > 20))
				return;

			FormStack.Session["QuickRun"] = true;
			FormStack.Session["QuickLogin"] = true;

			if (bundle.ContainsKey("AppId"))
				FormStack.Session["AppId"] = bundle.GetString("AppId");

			if (bundle.ContainsKey("UserId"))
				FormStack.Session["UserId"] = bundle.GetString("UserId");

			if (bundle.ContainsKey("WarehouseId"))
				FormStack.Session["WarehouseId"] = bundle.GetString("WarehouseId");

			if (bundle.ContainsKey("OpenedDocumentId"))
				FormStack.Session["OpenedDocumentId"] = bundle.GetString("OpenedDocumentId");

			if (bundle.ContainsKey("OpenedDocumentTypeName"))
				FormStack.Session["OpenedDocumentTypeName"] = bundle.GetString("OpenedDocumentTypeName");
		}

		// Runs once an integration device exists. Keyboard mode, orientation and left-menu
		// settings must be known before InitLayout, which is posted to the UI thread because it
		// creates views. The action bar manager and bottom bar are created here because InitLayout
		// uses them. The method is called from InitializeThread, or from LoadPlugin after the
		// plugin download prompt.
		private void AfterInitHardwareThread()
		{
			InitHardKeyboard();

			UpdateOrientation();
			UpdateLeftMenuConfig();

			_actionBarManager = new Alnotor.CompactForms.ActionBar.ActionBarManager(this);
			_actionBarManager.SearchSrcText = 2131296683;
			_actionBarManager.SearchMagIcon = 2131296681;
			_actionBarManager.SearchCloseBtn = 2131296678;
			_actionBarManager.IcSearch = 2131230770;
			_actionBarManager.OverflowIcon = 2131230766;
			_actionBarManager.IcBack = 2131230759;
			_actionBarManager.IcMenuSave = 2131230911;

			bottomBar = new BottomBar(this);
			bottomBar.Visibility = BottomBarVisibility;

			RunOnUiThread(InitLayout);

			MainExchangerSingleton.Current.InitExchangeProgressDisplay(null);

			DataStorage.Started += this.DataStorage_Started;
			DataStorage.Finished += this.DataStorage_Finished;
			DataStorage.WaitingInvokeResult += this.DataStorage_WaitingInvokeResult;
		}

		// UI thread that hosts the server wait dialog. A non-null value means the dialog is shown
		// or is being created.
		UIThread waitingMessageUIThread;

		MyCustomProgressDialog waitingMessageDialog;
		object uiThreadLock = new object();

		// Handled only on the main looper thread. An End notification for a request that took at
		// least 6000 ms, whose message starts with "SH" or "CheckConnection", opens a wait dialog
		// on its own UI thread unless one already exists. Any other state closes an open dialog.
		// Both fields are cleared before the close is posted, so a new notification can open a
		// fresh dialog meanwhile.
		private void DataStorage_WaitingInvokeResult(object sender, ExchangeEventArgs e)
		{
			Log.Write($"DataStorage_WaitingInvokeResult: thread = {Thread.CurrentThread.ManagedThreadId} state = {e.MessageState} timeout = {e.TimeSpent}", Log.LogType.Debug);
			if (Java.Lang.Thread.CurrentThread() != Android.OS.Looper.MainLooper.Thread)
			{
				// В случае синхронного вызова в неосновном потоке обращений к диалогам быть не должно
				return;
			}

			if (e.MessageState == ExchangeMessageState.End)
			{
				if (waitingMessageUIThread != null)
				{
					Log.Write($"DataStorage_WaitingInvokeResult: message is showing - do nothing", Log.LogType.Debug);
					return;
				}
				if (e.TimeSpent >= 6000 && e.Message != null && (e.Message.StartsWith("SH") || e.Message.StartsWith("CheckConnection")))
				{
					// показываем ожидание ответа только при запросе остатков
					Log.Write($"DataStorage_WaitingInvokeResult: attempt to show waiting message", Log.LogType.Debug);
					waitingMessageUIThread = UIThread.Run(th =>
					{
						Log.Write($"DataStorage_WaitingInvokeResult: waiting message thread is creating wait dialog", Log.LogType.Debug);
						string title = "";
						if (ActionsApplication.Current != null)
						{
							title = LR.Get("Waiting for a response from the server. Please wait...");
						}

						waitingMessageDialog = MyCustomProgressDialog.ShowDialog(title, 0);
					});
				}

				return;
			}

			if (waitingMessageUIThread == null)
			{
				// Уже закрыли диалог для сообщения, по объекту не видно что закрыли! (или впринципе не показывали)
				return;
			}
			Log.Write($"DataStorage_WaitingInvokeResult: closing wait message", Log.LogType.Debug);
			var dlg = waitingMessageDialog;
			var wmThread = waitingMessageUIThread;
			waitingMessageDialog = null;
			waitingMessageUIThread = null;

			// Dismiss and Stop run on the dialog's own UI thread, the one that created it.
			wmThread?.Post(() =>
			{
				dlg?.Dismiss();
				wmThread?.Stop();
			});
		}

    private void DataStorage_Finished(object sender, ExchangeEventArgs e)
    {
      _actionBarManager.StopAnimate();
    }

    // Exchange start and finish events drive the action bar's busy animation.
    private void DataStorage_Started(object sender, ExchangeEventArgs e)
    {
      _actionBarManager.StartAnimate();
    }

		/*
		 * Сканирование подключения Wi-Fi.
		 */
		private void MainPreviewScanner_Scan(object sender, ScanEventArgs e)
    {
      // A preview scan carrying Wi-Fi connection data is consumed here: the data goes into the
      // session and the Wi-Fi connection form opens. Other scans pass on unhandled.
      if (e.BarcodeData.IsBarcodeWiFiConnection())
      {
        FormStack.Session["BarcodeData"] = e.BarcodeData;
        FormStack.Show(typeof(Forms.WiFiConnectionForm));
        e.Handled = true;
      }
    }

		// Runs on its own thread, started from StartAfterRequestPermissions. It initializes
		// MainApp, assigns sound and image resource ids, builds the style and selects and loads
		// the device integration. It continues to the layout only when a device exists. When none
		// exists, as while a plugin download is being offered, LoadPlugin calls
		// AfterInitHardwareThread later.
		private void InitializeThread()
		{
			_startupInitialized = MainApp.StartupInitialize();

			_resBatteryRunOut = 2131623937;
			_resCell = 2131623938;
			_resError = 2131623939;
			_resIncoming = 2131623940;
			_resBarcode = 2131623936;
			_resRfid = 2131623942;
			_resMessage = 2131623941;
			_resScan = 2131231012;
			_resCheckList = 2131230861;
			_resCamera = 2131230858;

			_resBtnDefault = 2131230843;
			_resBtnFocused = 2131230845;
			_resBtnPressed = 2131230846;
			DemoTextShape = 2131230864;

			WriteAndroidInfoToLog();

			InitializeStyle();
			InitHardware();
			if (CommonDevice.Current != null)
			{
				AfterInitHardwareThread();
			}
			if (Config.Config.Instance.NeedAutoStartGPS)
			{
				GeoLocationService.Start();
			}

			CheckPrinterModels();
		}

		// Copies the embedded printer model list into the launch directory once. An existing file
		// is left untouched, and a missing resource is skipped without error.
		void CheckPrinterModels()
		{
			try
			{
				string fileAsset = "Alnotor.Warehouse.Compact.PrintingLblLabels.PrinterModels.xml";
				string targetPath = System.IO.Path.Combine(MainApp.LaunchDirectory, "PrinterModels.xml");
				if (!System.IO.File.Exists(targetPath))
				{
					var assembly = typeof(Alnotor.Printing.Labels.PrinterSetting).Assembly;
					assembly.GetManifestResourceNames();
					using (var resourceStream = assembly.GetManifestResourceStream(fileAsset))
					{
						if (resourceStream != null)
						{
							using (var targetFile = System.IO.File.Create(targetPath))
							{
								resourceStream.CopyTo(targetFile);
							}
						}
					}
				}
			}
			catch (System.Exception e)
			{
				Log.Write(e);
			}
		}

		// Reads the four stored font sizes. A missing or zero value makes the result false, but
		// every non-zero value is still returned through its out parameter, so callers can use
		// partial settings. Without a preferences object it returns false with all sizes zero.
		private static bool SetFontSizesFromConfiguration(out float nList, out float nNormalSmall, out float nNormal, out float nLarge)
		{
			bool result = true;
			nList = nNormalSmall = nNormal = nLarge = 0f;
			using (ISharedPreferences prefs = Android.Preferences.PreferenceManager.GetDefaultSharedPreferences(Common.Context))
			{
				try
				{
					if (prefs == null)
						return false;

					nNormalSmall = prefs.GetInt("normalSmall", 0);
					if (nNormalSmall == 0f)
						result = false;

					nNormal = prefs.GetInt("normal", 0);
					if (nNormal == 0f)
						result = false;

					nLarge = prefs.GetInt("large", 0);
					if (nLarge == 0f)
						result = false;

					nList = prefs.GetInt("list", 0);
					if (nList == 0f)
						result = false;
				}
				catch (Exception e)
				{
					result = false;
					Log.Write(LR.Get("Error getting font settings from shared preferences"), e, Log.LogType.Error);
				}
			}
			return result;
		}

		/// <summary>
		/// Настройка внешнего вида форм.
		/// </summary>
		private void InitializeStyle()
		{
			// The style is made current before InitDefaultFonts and ResetFonts run, because both
			// write into FormStyle.CurrentStyle. After an upgrade (isNeedToRestoreFonts)
			// ResetFonts restores the defaults; otherwise it applies the sizes saved in
			// preferences.
			FormStyle style = new FormStyle(Resources);
			style.BackColor = Android.Graphics.Color.White;
			style.ForeColor = Android.Graphics.Color.Black;
			FormStyle.CurrentStyle = style;

			InitDefaultFonts();
			ResetFonts(isNeedToRestoreFonts);

			style.ButtonBackgroundResId = 2131230855;
			style.FlatButtonGreenBackgroundResId = 2131230892;
			style.FlatButtonBlueBackgroundResId = 2131230889;
			style.FlatButtonGreyBackgroundResId = 2131230896;
			style.SlideDownAnimationResId = MobileSMARTS.Resource.Animation.slide_down;
			style.SlideUpAnimationResId = MobileSMARTS.Resource.Animation.slide_up;
			style.CheckBoxButtonResId = 2131230834;
			style.ListItemSelected = 2131230933;
			style.ToggleButton = 2131230852;
			style.CollapseExpandResId = 2131230841;
		}

		public override bool IsDebugging => MainApp.Debugger != null && MainApp.Debugger.IsPanelConnected;

		// Builds the root content view. Without the quick actions panel, or when not in landscape,
		// the navigation view goes into a drawer; otherwise it goes into a fixed left panel. The
		// cached _panelLayout is returned when its mode already matches the action bar's landscape
		// mode. Views are detached from their old parents first, because a view can have only one
		// parent. The previous toolbar menu is kept in oldMenu for OnCreateOptionsMenu.
		private Android.Views.View GetMainViewLayout(RelativeLayout main, NavigationMenuManager navigationMenuManager, bool land = false)
		{
			bool showQuickListPanel = showQuickActionsMenu &&
							(land || RequestedOrientation == ScreenOrientation.Landscape || RequestedOrientation == ScreenOrientation.ReverseLandscape || RequestedOrientation == ScreenOrientation.SensorLandscape);

			if (FormStack.OwnerForm.ActionBarManager != null && showQuickListPanel == FormStack.OwnerForm.ActionBarManager.IsInLandscapeMode && _panelLayout != null)
			{
				return _panelLayout;
			}

			lock (_createLockObject)
			{
				if (navigationMenuManager.NavigationView != null && navigationMenuManager.NavigationView.Parent != null)
					((ViewGroup)navigationMenuManager.NavigationView.Parent).RemoveView(navigationMenuManager.NavigationView);

				if (main != null && main.Parent != null)
					((ViewGroup)main.Parent).RemoveView(main);

				Android.Views.View contentView;

				if (!showQuickListPanel)
				{
					contentView = LayoutInflater.From(this).Inflate(MobileSMARTS.Resource.Layout.main_drawer, null);
					var drawerLayout = (ViewGroup)contentView.FindViewById(MobileSMARTS.Resource.Id.drawer_layout);

					AndroidX.DrawerLayout.Widget.DrawerLayout.LayoutParams navigationViewLayoutParams =
						new AndroidX.DrawerLayout.Widget.DrawerLayout.LayoutParams(
							ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.MatchParent, (int)GravityFlags.Start);
					drawerLayout.AddView(navigationMenuManager.NavigationView, navigationViewLayoutParams);
				}
				else
				{
					contentView = LayoutInflater.From(this).Inflate(MobileSMARTS.Resource.Layout.main_left_panel, null);
					var leftView = (ViewGroup)contentView;

					navigationMenuManager.NavigationView.Visibility = ViewStates.Visible;

					DisplayMetrics metrics = new DisplayMetrics();
					WindowManager.DefaultDisplay.GetMetrics(metrics);

					// The panel width is a share of the longer screen side: 33% on tablets, 40%
					// otherwise. A 1280x800 tablet gets 1280 × 0.33 = 422 px.
					double percent = IsTablet ? 0.33 : 0.4;
					LinearLayout.LayoutParams leftLayout =
						new LinearLayout.LayoutParams((int)(Math.Max(metrics.WidthPixels, metrics.HeightPixels) * percent), ViewGroup.LayoutParams.MatchParent);

					leftView.AddView(navigationMenuManager.NavigationView, 0, leftLayout);
				}

				// Action bar visibility is read before SetContentView replaces the toolbar, so it
				// can be reapplied afterwards.
				var isActionVisible = (this.SupportActionBar == null ) ? true : this.SupportActionBar.IsShowing;

				this.SetContentView(contentView);

				contentView.ContentDescription = "Panel Layout";

				contentLayout = contentView;

				var toolbar = (Google.Android.Material.AppBar.MaterialToolbar)contentView.FindViewById(MobileSMARTS.Resource.Id.toolbar);

				oldMenu = menu;
				this.SetSupportActionBar(toolbar);
				menu = toolbar.Menu;
				toolbar.ContentDescription = "Toolbar";

				var drawer = (AndroidX.DrawerLayout.Widget.DrawerLayout)contentView.FindViewById(MobileSMARTS.Resource.Id.drawer_layout);
				navigationMenuManager.Drawer = drawer;

				ActionBarManager.InitializeActionBarDrawerToggle(drawer, toolbar, showQuickListPanel);

				RelativeLayout lvMain = (RelativeLayout)(contentView.FindViewById(MobileSMARTS.Resource.Id.content_main));
				RelativeLayout.LayoutParams contentParams = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
				lvMain.AddView(main, contentParams);

				// Hiding and then showing again (or the reverse) from a worker thread leaves the
				// new toolbar in the visibility read above. This is skipped until the bottom bar
				// exists, which AfterInitHardwareThread creates.
				ThreadPool.QueueUserWorkItem(t =>
				{
					if (bottomBar != null)
					{
						FormStack.OwnerForm.ActionBarManager.SetActionBarVisibility(!isActionVisible);
						FormStack.OwnerForm.ActionBarManager.SetActionBarVisibility(isActionVisible);
					}
				}, null);

				return contentView;
			}
		}

		// After a layout rebuild the new toolbar menu is empty. Items without submenus from the
		// previous menu are therefore copied with their icon and visibility and shown as actions.
		// oldMenu is then cleared, so the copy happens once per rebuild, and the action bar
		// manager reapplies its state.
		public override bool OnCreateOptionsMenu(Android.Views.IMenu menu)
		{
			if (oldMenu != null)
			{
				lock (_createLockObject)
				{
					for (int i = 0; i < oldMenu.Size(); i++)
					{
						var item = oldMenu.GetItem(i);
						if (item.HasSubMenu == false)
						{
							var itemNew = menu.Add(item.GroupId, item.ItemId, item.Order, item.TitleFormatted);
							itemNew.SetIcon(item.Icon);
							itemNew.SetShowAsAction(ShowAsAction.Always);
							itemNew.SetVisible(item.IsVisible);
						}
					}
					oldMenu = null;
				}

				FormStack.InvokeIfNeeded(() =>
				{
					ActionBarManager.Apply();
				}, false);
			}

			return base.OnCreateOptionsMenu(menu);
		}

		// Compares the current pixel width and height; a square display counts as portrait.
		private bool IsLandscape()
		{
			DisplayMetrics metrics = new DisplayMetrics();
			WindowManager.DefaultDisplay.GetMetrics(metrics);
			int width = metrics.WidthPixels;
			int height = metrics.HeightPixels;

			return width > height;
		}

		// Tints the navigation item text and icons from two theme attributes. An attribute that
		// does not resolve leaves that part at its default, and errors are ignored.
		private void SetPrimaryColorTextState()
		{
			try
			{
				TypedValue outValue = new TypedValue();
				if (this.Theme.ResolveAttribute(16842806, outValue, true))
				{
					var colorPrimaryText = AndroidX.Core.Content.ContextCompat.GetColorStateList(this, outValue.ResourceId);
					this._navigationView.ItemTextColor = colorPrimaryText;
				}
				if (this.Theme.ResolveAttribute(16842808, outValue, true))
				{
					var colorPrimary = AndroidX.Core.Content.ContextCompat.GetColorStateList(this, outValue.ResourceId);
					this._navigationView.ItemIconTintList = colorPrimary;
				}
			}
			catch
			{
			}
		}

		private void MainApp_CurrentUserChanged(object sender, EventArgs e)
		{
		}

		// Builds the view tree on the UI thread. _layoutMain holds a bottom bar strip aligned to
		// the bottom and _layout filling the space above it, plus two floating buttons anchored to
		// the strip. The navigation view and menu manager are created first because
		// GetMainViewLayout places them. Finally AfterOnLoad starts on a new thread to open a
		// database.
		private void InitLayout()
		{
			_layoutMain = new RelativeLayout(this);

			_layoutMain.ContentDescription = "Layout Main";

			_navigationView = new Google.Android.Material.Navigation.NavigationView(this);

			_navigationView.InflateHeaderView(MobileSMARTS.Resource.Layout.nav_header);
			_navigationView.SetFitsSystemWindows(true);
			_navigationMenuManager = new NavigationMenuManager(this, _navigationView, MobileSMARTS.Resource.Id.navigation_menu);

			_mainMenuTitle = (CompactForms.Label)_navigationView.GetHeaderView(0).FindViewById(MobileSMARTS.Resource.Id.nav_header_title);
			_mainMenuSubtitle = (CompactForms.Label)_navigationView.GetHeaderView(0).FindViewById(MobileSMARTS.Resource.Id.nav_header_subtitle);

			_navigationView.GetHeaderView(0).Visibility = ViewStates.Gone;

			MainApp.CurrentUserChanged += MainApp_CurrentUserChanged;
			MainApp.CurrentWarehouseChanged += MainApp_CurrentUserChanged;

			SetPrimaryColorTextState();

			_panelLayout = GetMainViewLayout(_layoutMain, _navigationMenuManager, IsLandscape());

			RelativeLayout.LayoutParams buttonParams = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
			buttonParams.AddRule(LayoutRules.AlignParentBottom);
			bottomBarLayout = new LinearLayout(this);
			bottomBarLayout.ContentDescription = "BottomBar layout";
			bottomBarLayout.Id = Common.GetNextId();
			_layoutMain.AddView(bottomBarLayout, buttonParams);

			RelativeLayout.LayoutParams layoutParams = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
			layoutParams.AddRule(LayoutRules.Above, bottomBarLayout.Id);
			_layout = new RelativeLayout(this);

			_layoutMain.AddView(_layout, layoutParams);

			buttonParams = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);

			bottomBar.ContentDescription = "BottomBar";

			bottomBarLayout.AddView(bottomBar, buttonParams);
			FloatingActionButton.NewOp.Create(this, _layoutMain, bottomBarLayout.Id, 2131623946, 0);
			FloatingActionButton.NewOp.SetFloatingButtonResourceImage(Alnotor.CompactForms.Resource.Drawable.ic_add_white_36dp);
			FloatingActionButton.NewOp.CustomBackgroundColor = new Android.Graphics.Color(255, 127, 35);

			FloatingActionButton.Default.Create(this, _layoutMain, bottomBarLayout.Id, 2131623946, 1);
			FloatingActionButton.Default.SetFloatingButtonResourceImage(MobileSMARTS.Resource.Drawable.ic_barcode_scan);

			new Thread(AfterOnLoad).Start();
		}

		// Until startup and text markup are ready, only the base handling runs. Otherwise the
		// layout is rebuilt for the new orientation and the drawer toggle is updated. The camera
		// preview is torn down before base.OnConfigurationChanged and restored afterwards to its
		// earlier on and showing states. Finally, all views are invalidated again through deferred
		// passes.
		public override void OnConfigurationChanged(Android.Content.Res.Configuration newConfig)
		{
			if (IsCrashDetectedAskToSendLogs || Common.Context == null || !TextMarkup.HasMarkuper)
			{
				base.OnConfigurationChanged(newConfig);
				return;
			}
			FormStack.UpdateDisplayMetricsParams();

			if (_panelLayout != null)
			{
				_panelLayout = GetMainViewLayout(_layoutMain, _navigationMenuManager, newConfig.Orientation == Android.Content.Res.Orientation.Landscape);
				UpdateTheme();
				ActionBarManager.RefreshTitle();
			}

			if (ActionBarManager != null)
			{
				var actionBarToggle = ActionBarManager.GetActionBarDrawerToggle();
				if (actionBarToggle != null)
				{
					actionBarToggle.OnConfigurationChanged(newConfig);
				}
			}

			InitHardKeyboard();
			var showing = false;
			var turnedOn = false;
			try
			{
				if (Device.Current != null)
				{
					showing = Device.Current.IsShowing;
					turnedOn = Device.Current.IsTurnedOn;
					if (showing)
					{
						Device.Current.HideCameraPreviewUI();
					}
					if (turnedOn)
					{
						Device.Current.TurnOff();
					}
				}
			}
			catch (System.Exception e)
			{
				Log.Write("BaseForm.OnConfigurationChanged: camera teardown failed", e);
				// When teardown fails the flags are reset, so nothing is restored from an unknown
				// state.
				showing = false;
				turnedOn = false;
			}

			base.OnConfigurationChanged(newConfig);

			try
			{
				if (Device.Current != null)
				{
					if (turnedOn)
					{
						Device.Current.TurnOn();
					}
					if (showing)
					{
						Device.Current.ShowCameraPreviewUI(false);
					}
				}
			}
			catch (System.Exception e)
			{
				Log.Write("BaseForm.OnConfigurationChanged: camera restore failed", e);
			}
			

			FormStack.DeferredInvalidateAllViews(4, 250);
		}

		// Syncs the drawer toggle indicator once the activity's state is restored; this is skipped
		// before startup has set Common.Context.
		protected override void OnPostCreate(Android.OS.Bundle savedInstanceState)
		{
			base.OnPostCreate(savedInstanceState);
			if (Common.Context == null)
				return;
			var actionBarManager = ActionBarManager;
			if (actionBarManager != null)
			{
				actionBarManager.GetActionBarDrawerToggle()?.SyncState();
			}
		}

		// Touch events go through the normal dispatch first, then to text markup when a markuper
		// exists. An exception is logged and the event is reported as unhandled.
		public override bool DispatchTouchEvent(MotionEvent ev)
		{
			try
			{
				var result = base.DispatchTouchEvent(ev);
				if (TextMarkup.HasMarkuper)
					TextMarkup.OnGlobalTouchEvent(ev);
				return result;
			}
			catch (System.Exception e)
			{
				Log.Write(LR.Get("Error handling dispatchTouchEvent"), e);
				return false;
			}
		}

		// Every key event is logged. When NeedIgnoreCancelledKey holds and the device offers a
		// keyboard strategy, the remapped key is expanded into the device's actual events, each
		// dispatched through keyEventInternal. Putting the call before "|| result" ensures every
		// event is dispatched even after one was handled. A null expansion or an error falls back
		// to the normal dispatch.
		public override bool DispatchKeyEvent(KeyEvent e)
		{
			Log.LogCatDiag(string.Format("{0} {1}, time={2}, repeat={3}", e.Action, e.KeyCode, e.EventTime, e.RepeatCount), "MS-KEYBOARD");

			if (!NeedIgnoreCancelledKey(e))
        return base.DispatchKeyEvent(e);

			try
			{
				var hasStrategy = CommonDevice.Current as IHasKeyboardProcessingStrategy;
				if (hasStrategy != null)
				{
					var remappedKeyEvent = RemapKey(e);
					var actualEvents = hasStrategy.GetActualEvents(remappedKeyEvent);
					var result = false;
					if (actualEvents != null)
					{
						foreach (var currEvent in actualEvents)
						{
							result = keyEventInternal(currEvent) || result;
						}
						return result;
					}
				}
			}
			catch (System.Exception ex)
			{
				Log.Write("Errow while key event processing", ex);
			}

			return base.DispatchKeyEvent(e);
		}

		public override IBarcodeSender BarcodeSender => CommonDevice.Current;

		// Central navigation after any form closes; the closed form's type picks the next step.
		// ExitAppForm reselects the app if asked. An ending app starts the exit workflow once.
		// BarcodeLoginForm finishes login, and AppSelectionForm opens the chosen base on a new
		// thread. WarehouseSelectionForm with an empty stack logs in again or opens the main form.
		// MainForm goes back to login or reselection, error and diagnostic forms reselect when the
		// stack is empty, and ActionForm may reselect the app.
		void FormStack_Closed(object sender, EventArgs e)
		{
			if (sender.GetType() == typeof(ExitAppForm))
			{
				if (MainApp.ChangeAppFlag)
					SelectApp(false);
			}
			else if (MainApp.EndAppFlag && !_startOnExitHandler)
			{
				// EndAppFlag is checked before the other form types, so any form closing while the
				// app is ending lands here. Without an exit operation, the app reselects or exits
				// directly.
				if (!BeginOnExitHandler())
				{ // Неинтерактивная обработка ошибки при подключении
					if (MainApp.ChangeAppFlag)
						SelectApp(false);
					else
						Exit(true);
				}
			}
			else if (sender.GetType() == typeof(BarcodeLoginForm))
				PostLogin();
			else if (sender.GetType() == typeof(AppSelectionForm))
			{
				// While diagnostics run, closing the selection form starts no navigation.
				if (CDController.DiagnosticProcessIsRun)
					return;

				new Thread(PostSelectApp).Start();

			}
			else if (sender.GetType() == typeof(WarehouseSelectionForm) && FormStack.StackCount == 0)
			{
				// If no warehouse was chosen, login starts again; otherwise the main form opens.
				if (MainApp.CurrentWarehouseWithNull == null)
					Login();
				else
					StartMainForm();
			}
			else if (sender.GetType() == typeof(MainForm))
			{
				// Closing MainForm with no current app does nothing.
				if (MainApp.CurrentApp == null)
				{
					return;
				}
				if (!_startOnExitHandler)
				{
					if (MainApp.ChangeAppFlag)
					{
						if (!BeginOnExitHandler())
							SelectApp(false);
					}
					else
						Login();
				}
			}
			else if (sender.GetType() == typeof(ShowErrorForm) || sender is CDCommonForm)
			{
				if (FormStack.StackCount == 0)
					SelectApp(false);
			}
			else if (sender.GetType() == typeof(ActionForm))
			{
				if (CDController.DiagnosticProcessIsRun)
					return;
				bool fSelectionApp = false;
				// A database chosen from within an ActionForm is passed through the session. The
				// flag is consumed, and the selected QR code, if any, becomes currentAppQRCode for
				// the connection statistics sent after opening.
				if (FormStack.Session.Contains("selectionAppFromActionForm"))
				{
					fSelectionApp = (bool)FormStack.Session["selectionAppFromActionForm"];
					FormStack.Session.Remove("selectionAppFromActionForm");
					if (FormStack.Session.Contains("selectedAppQRCode"))
					{
						FormStack.Session["currentAppQRCode"] = FormStack.Session["selectedAppQRCode"];
					}
					else
					{
						FormStack.Session.Remove("currentAppQRCode");
					}
					FormStack.Session.Remove("selectedAppQRCode");
				}
				if (fSelectionApp)
				{
					new Thread(PostSelectApp).Start();
				}
				else if (_startOnExitHandler)
				{
					_startOnExitHandler = false;
				}
			}
		}
		// Runs on its own thread. A cloud entry in selectedAppCloud opens through the cloud path
		// and a plain selectedApp through CallSelectApp. With neither, the app saves and exits.
		// Forced authorization is cleared before opening.
		void PostSelectApp()
		{
			if (FormStack.Session["selectedAppCloud"] is CloudLiteInfo cloudInfo)
			{
				var appInstanceInfo = FormStack.Session["selectedApp"] as AppInstanceInfo;
				AuthorizationService.IsForceAuth = false;
				RunApp(cloudInfo, appInstanceInfo);
			}
			else
			{
				var appInfo = FormStack.Session["selectedApp"] as AppInstanceInfo;
				if (appInfo == null)
				{
					Exit(true);
				}
				else
				{
					AuthorizationService.IsForceAuth = false;
					RunApp(appInfo);
				}
			}
		}

		// After a successful open, the start workflows run; Login is called directly when none is
		// configured.
		void RunApp(CloudLiteInfo cloudInfo, AppInstanceInfo appInstanceInfo, System.Action unAuthAction = null)
		{
			CallSelectAppCloud(cloudInfo, appInstanceInfo, fResult =>
			{
				if (fResult)
				{
					if (!BeginOnStartHandler())
						Login();
				}
			}, false, unAuthAction);
		}

		// Same flow as the cloud overload, for a base opened by its app description.
		void RunApp(AppInstanceInfo appInfo, System.Action unAuthAction = null)
		{
			CallSelectApp(appInfo, fResult =>
			{
				if (fResult)
				{
					if (!BeginOnStartHandler())
						Login();
				}
			}, false, unAuthAction);
		}

		// Sends one statistics record whose text is the template formatted with args. The level is
		// Info or Error depending on isSuccess, and the unformatted template is passed as well.
		void SendConnectionStats(string template, bool isSuccess, Dictionary<string, object> dict, params string[] args)
		{
			ElasticStatisticSender.SendMessage(
					string.Format(template, args),
					isSuccess ? "Info" : "Error",
					template,
					dict
			);
		}
		// Opens a cloud database. It decrypts the token into AppBaseId, attaches the cloud info,
		// loads localization from the documents folder and switches the Java and resource locale.
		// Then it configures the cloud client and asks MainApp.SelectAppCloud to open the base.
		// The callback sends QR-code statistics, opens diagnostics on failure, reloads base
		// localization, updates the action bar and saves the configuration before calling the
		// caller's callback. UnauthorizedAccessException switches to forced authorization. The
		// wait message is hidden in every case.
		void CallSelectAppCloud(CloudLiteInfo cloudInfo, AppInstanceInfo appInstanceInfo, Action<bool> callback, bool quick = false, System.Action unAuthAction = null)
		{
			ShowWaitMessage(
				$"{LR.Get("...updating database information...")}\r\n{LR.Get("...Please wait...")}");

			try
			{


				Common.AppBaseId = DeviceCipher.DecryptForDevice(cloudInfo.CloudToken);

        if (appInstanceInfo != null)
          appInstanceInfo.CloudLiteInformation = cloudInfo;

				try
				{
					try
					{
						MainApp.CurrentApp = appInstanceInfo;
					}
					catch (System.Exception exVerChecker)
					{
						Log.Write("Critical version difference checker error", exVerChecker, Log.LogType.Debug);
					}
				}
				finally
				{
					MainApp.CurrentApp = null;
				}


				MainApp.CurrentApp = appInstanceInfo;

				var directory = appInstanceInfo.GetDocumentsPath();
				LR.Initialize(directory);

				if (LR.CurrentLocalizationAssets != null)
				{
					Java.Util.Locale locale = new Java.Util.Locale(LR.CurrentLocalizationAssets.LanguageCode);
					Java.Util.Locale.Default = locale;
					this.Resources.Configuration.SetLocale(locale);
					this.Resources.UpdateConfiguration(this.Resources.Configuration, this.Resources.DisplayMetrics);
				}

				WaitMessage.Hide(this);
				ShowWaitMessage($"{LR.Get("...opening the database...")}\r\n{LR.Get("...Please wait...")}");

				try
				{
					var client = CloudLiteHelper.Instance;
					client.ClientPrivateKey = cloudInfo.ClientPrivateKey;
					client.ClientPublicKey = cloudInfo.ClientPublicKey;
					client.CloudToken = cloudInfo.CloudToken;
					client.ConnectionUrl = cloudInfo.ConnectionUrl;
					client.ServerPublicKey = cloudInfo.ServerPublicKey;
          client.OldDataServerUrl = appInstanceInfo.DataServerUrl;

          // Unless the base already uses exchange mode "v2", the server is asked for its exchange
          // mode.
          if (cloudInfo.InternetExchangeMode != "v2")
            cloudInfo.InternetExchangeMode = client.GetServerInternetExchangeMode();

          MainApp.SelectAppCloud(cloudInfo, appInstanceInfo, delegate (bool fResult)
					{
						if (FormStack.Session.Contains("currentAppQRCode"))
						{
							var qrCode = (string)FormStack.Session["currentAppQRCode"];
							SendConnectionStats("Opening base over qrcode:{0}", fResult,
												new Dictionary<string, object>() { { "QRCode", qrCode } },
												qrCode);
							FormStack.Session.Remove("currentAppQRCode");
						}
						if (!fResult)
						{
							WaitMessage.Hide(this);
							CDController.Instance.StartDiagnosticForm(true,
																								appInstanceInfo.MSServerAddress,
																								null,
																								appInstanceInfo,
																								null);
						}

						LR.InitializeBaseOnly(directory);

						FormStack.InvokeIfNeeded(() => UpdateActionBar(directory), false);

						try
						{
							MainApp.Configuration.SaveDocument();
						}
						catch (Exception e)
						{
							Log.Write(LR.GetLog(@"Не удалось сохранить config файл клиента"), Log.LogType.Debug);
						}
						if (callback != null)
							callback(fResult);
					}, quick);
				}
				catch (UnauthorizedAccessException)
				{
					if (unAuthAction != null)
						unAuthAction();

					// On the UI thread, the style folder is cleared and then set to the base's
					// folder, and branding is reapplied. When the base has no brand name, the
					// title shows "Authorization".
					FormStack.InvokeIfNeeded(() =>
					{
						TextMarkup.CssStyleFolderDB = "";
						Rebranding.HasBrandNameApplied = false;
						TextMarkup.CssStyleFolderDB = directory;

						UpdateActionBar(directory);
						if (!Rebranding.HasBrandNameApplied)
						{
							ActionBarManager.SetTitle(LR.Get("Authorization"));
						}
					}, false);
					AuthorizationService.IsForceAuth = true;

					MainApp.ProcessLogin();
					callback(false);
				}
			}
			catch (Exception ex)
			{
				Log.Write("CallSelectApp error", ex);
			}
			finally
			{
				Log.Write("Select App finally start...", Log.LogType.Debug);
				WaitMessage.Hide(this);
				Log.Write("Select App finally exit...", Log.LogType.Debug);
			}
		}

		// Entry point for opening a database. If a cloud info file in the configuration folder
		// loads, the cloud path takes over. Otherwise the info is refreshed from the server
		// (unless quick) and version compatibility is checked; an explicit false opens diagnostics
		// and reports failure. Localization and locale are then set, and MainApp.SelectApp opens
		// the base with a callback like the cloud one. A null compatibility result, meaning the
		// check could not run, does not block opening.
		void CallSelectApp(AppInstanceInfo info, Action<bool> callback, bool quick = false, System.Action unAuthAction = null)
		{
			FormStack.InvokeIfNeeded(() => UpdateActionBar(GetAppFolder(info)), false);

			var cloudInfoFile = Path.Combine(info.ConfigurationPath, "CloudLiteBaseInfo.json");
			if (File.Exists(cloudInfoFile))
			{
				CloudLiteInfo cloudInfo = null;
				try
				{
					cloudInfo = CloudLiteInfo.Load(cloudInfoFile);
				}
				catch { }

				if (cloudInfo != null)
				{
					CallSelectAppCloud(cloudInfo, info, callback, quick, unAuthAction);
					return;
				}
			}
			ShowWaitMessage(
				$"{LR.Get("...updating database information...")}\r\n{LR.Get("...Please wait...")}");

			try
			{
				if (!quick)
				{
					info = MainApp.RefreshAppInfo(info, false);
				}

				Common.AppBaseId = info.Id;

				try
				{
					MainApp.CurrentApp = info;
					MainApp.DataStorageService.ResetDataService();
					var checkVersionCompatibility = CheckVersionCompatibility(info);

					if (checkVersionCompatibility.HasValue && checkVersionCompatibility.Value == false)
					{
						MainApp.CurrentApp = info;
						CDController.Instance.StartDiagnosticForm(false,
																							info.MSServerAddress,
																							info.SafeDataServerUrl,
																							info,
																							null);
						callback(false);
						return;
					}
				}
				catch (Exception ex)
				{
					Log.Write("Critical version difference checker error", ex, Log.LogType.Error);
				}

				LR.Initialize(info.GetDocumentsPath());
				TextBlock.ClearCache();

				if (LR.CurrentLocalizationAssets != null)
				{
					Java.Util.Locale locale = new Java.Util.Locale(LR.CurrentLocalizationAssets.LanguageCode);
					Java.Util.Locale.Default = locale;
					this.Resources.Configuration.SetLocale(locale);
					this.Resources.UpdateConfiguration(this.Resources.Configuration, this.Resources.DisplayMetrics);
				}

				WaitMessage.Hide(this);
				ShowWaitMessage($"{LR.Get("...opening the database...")}\r\n{LR.Get("...Please wait...")}");

				try
				{
					MainApp.SelectApp(info, delegate (bool fResult)
					{
						FormStack.InvokeIfNeeded(() => UpdateActionBar(GetAppFolder(info)),
							false);

						if (FormStack.Session.Contains("currentAppQRCode"))
						{
							var qrCode = (string)FormStack.Session["currentAppQRCode"];
							SendConnectionStats(fResult ? "Success load classic base over qrcode: {0}" : "Fail load classic base over qrcode: {0}", fResult, new Dictionary<string, object>() { { "QRCode", qrCode } }, qrCode);
							FormStack.Session.Remove("currentAppQRCode");
						}
						if (!fResult)
						{
							MainApp.CurrentApp = info;
							WaitMessage.Hide(this);
							CDController.Instance.StartDiagnosticForm(info.IsCloudExchangeMode,
																								info.MSServerAddress,
																								info.SafeDataServerUrl,
																								info,
																								null);
						}

						FormStack.InvokeIfNeeded(() => UpdateActionBar(GetAppFolder(info)),
							false);

						LR.InitializeBaseOnly(info.GetDocumentsPath());

						try
						{
							MainApp.Configuration.SaveDocument();
						}
						catch (Exception e)
						{
							Log.Write(LR.GetLog(@"Failed to save client config file"), Log.LogType.Debug);
						}

						if (callback != null)
							callback(fResult);
					}, quick);
				}
				catch (UnauthorizedAccessException)
				{
					if (unAuthAction != null)
						unAuthAction();

					FormStack.InvokeIfNeeded(() =>
					{
						TextMarkup.CssStyleFolderDB = "";
						Rebranding.HasBrandNameApplied = false;
						TextMarkup.CssStyleFolderDB = info.GetDocumentsPath();

						UpdateActionBar(GetAppFolder(info));
						if (!Rebranding.HasBrandNameApplied)
						{
							ActionBarManager.SetTitle(LR.Get("Authorization"));
						}
					}, false);
					AuthorizationService.IsForceAuth = true;
					MainApp.ProcessLogin();
					callback(false);
				}

			}
			catch (Exception ex)
			{
				Log.Write("CallSelectApp error", ex);
			}
			finally
			{
				Log.Write("Select App finally start...", Log.LogType.Debug);
				WaitMessage.Hide(this);
				Log.Write("Select App finally exit...", Log.LogType.Debug);
			}
		}

		// The text goes onto the splash screen when possible; only when the splash does not take
		// it is a separate wait message shown.
		public void ShowWaitMessage(string text)
		{
			if (!Splash.SetMessage(text))
				WaitMessage.Show(LR.Get(text), this);
		}

		// Returns true when server and app versions are compatible. It returns false when they are
		// not, with a startupError session message naming which side is newer, or when the app
		// info is null. It returns null when the check threw and no earlier server version could
		// be used. LastServerVersion is cleared first, so the fallback uses only a version
		// recorded during this check.
		private static bool? CheckVersionCompatibility(AppInstanceInfo appInstanceInfo)
		{
			// The first test asks whether there is a critical difference at all. Only then do the
			// two major-version tests choose the message; if neither matches, false is returned
			// without a message.
			bool? CheckCriticalVersion(System.Version currentServerVersion = null)
			{
				if (currentServerVersion == null)
					currentServerVersion = CheckUpdate.GetServerVersion(appInstanceInfo);

				var thisVersion = new System.Version(MainApp.ProgramVersionOnly);

				// Cервер моложе клиента
				if (!CheckUpdate.IsCriticalVersionDifferenceWith(CheckEntry.ServerToPCVersions, appInstanceInfo, currentServerVersion))
				{
					return true;
				}
				else
				{
					// Server > PC
					if (CheckUpdate.IsCriticalVersionDifferenceWith(CheckEntry.PCToServerMajorVersions, appInstanceInfo, currentServerVersion))
					{
						FormStack.Session["startupError"] = string.Format(LR.Get("The App Server ({0}) and the App ({1}) are incompatible."), currentServerVersion, thisVersion);
					}
					// PC > Server
					else if (CheckUpdate.IsCriticalVersionDifferenceWith(CheckEntry.ServerToPCMajorVersions, appInstanceInfo, currentServerVersion))
					{
						FormStack.Session["startupError"] = string.Format(LR.Get("The App ({0}) and the App Server ({1}) are incompatible."), thisVersion, currentServerVersion);
					}
				}

				return false;
			}

			DataStorage.LastServerVersion = null;
			try
			{
				if (appInstanceInfo == null)
					return false;

				return CheckCriticalVersion();
			}
			catch (Exception ex)
			{
				Log.Write(ex, Log.LogType.Warning);
				if (DataStorage.LastServerVersion != null)
				{
					try
					{
						// предыдущий 
						return CheckCriticalVersion(DataStorage.LastServerVersion);
					}
					catch (Exception lastVersionEx)
					{
						Log.Write($"Last server version: '{DataStorage.LastServerVersion}'", lastVersionEx, Log.LogType.Warning);
					}
				}
			}
			return null;
		}

		// Returns the part of the configuration path after "Documents/", which serves as the base
		// folder key for branding. For example "/storage/emulated/0/Documents/Store1" gives
		// "Store1". A path without the marker, or with it at position 0, gives the app id, and
		// null info gives "".
		private string GetAppFolder(AppInstanceInfo info)
		{
			if (info == null)
				return "";
			try
			{
				int index = info.ConfigurationPath.IndexOf("Documents/", StringComparison.Ordinal);
				if (index > 0)
					return info.ConfigurationPath.Substring(index + "Documents/".Length);
			}
			catch
			{
				return info.Id;
			}

			return info.Id;
		}

		// Only the first missing plugin is checked; if its package ships among the app's assets,
		// it is deployed from there.
		private void AskPlugin()
		{
			string[] notFoundPlugins = PluginManagerBase.NotFoundPlugins();
			if (notFoundPlugins.Length > 0)
			{
				if (PluginManagerBase.IsPluginFileInMainApp(notFoundPlugins[0]))
				{
					AndroidOps.DeployFromAsset(this, notFoundPlugins[0] + ".apk",
						PluginManagerBase.PluginsAssetsDir);
				}
			}
		}

		// Runs on a thread started by InitLayout. A failed startup initialization exits when
		// startupExit is set and otherwise opens diagnostics. Otherwise preview scans are hooked
		// on the UI thread and the last used app, if any, is opened. With QuickRun the user is
		// logged in only when QuickLogin is also set; otherwise a successful open runs the start
		// workflows or Login. Without a stored app, SelectApp auto-selects a base or shows the
		// connection form.
		private void AfterOnLoad()
		{
			AskPlugin();
			if (!_startupInitialized)
			{
				if (Convert.ToBoolean(FormStack.Session["startupExit"]))
					Exit(false);
				else
					CDController.Instance.StartDiagnosticForm(MainApp.CurrentApp.IsCloudExchangeMode,
																					MainApp.CurrentApp.MSServerAddress,
																					MainApp.CurrentApp.SafeDataServerUrl,
																					MainApp.CurrentApp,
																					null);
				return;
			}

			RunOnUiThread(() =>
			{
				CommonDevice.Current.PreviewScan += MainPreviewScanner_Scan;
				MainApp.UpdateBTScannerStatus(true);
			});
			try
			{
				AppInstanceInfo appInfo = MainApp.GetAppInfo();
				if (appInfo != null)
				{
					CallSelectApp(appInfo, fResult =>
					{
						if (FormStack.Session.GetBoolean("QuickRun", false))
						{
							if (FormStack.Session.GetBoolean("QuickLogin", false))
								Login();
						}
						else if (fResult)
						{
							if (!BeginOnStartHandler())
								Login();
						}
					}, FormStack.Session.GetBoolean("QuickRun", false));
					return;
				}
			}
			catch (Exception ex)
			{
				Log.Write(ex);
			}
			SelectApp(true, fResult =>
			{
				if (fResult && !BeginOnStartHandler())
					Login();
			});
		}

		// Resets all per-database state and the change and end flags, then picks a database. First
		// comes a forced id from the session, if that app exists and is not filtered. Next, when
		// autoSelectIfOne holds, comes the single visible app, or the single visible non-demo app
		// when AppTypeId is set. A lone demo app is auto-opened only when AppTypeId is set.
		// Otherwise the connection form opens with the app list and the callback receives false.
		private void SelectApp(bool autoSelectIfOne, Action<bool> callback = null)
		{
			MainApp.CurrentApp = null;
			MainApp.DeinitializeAllDataAndServices();
			FormStack.Session["ChangeApp"] = null;
			FormStack.Session["EndApp"] = null;
			DiagnosticsHelper.SetNewLog();

			var appList = GetCheckedAppList(true, true);

			var forceAppId = FormStack.Session["forceSelectAppId"] as string;
			if (!String.IsNullOrEmpty(forceAppId))
			{
				FormStack.Session["forceSelectAppId"] = null;
				if (appList != null)
				{
					var forceApp = appList.FindById(forceAppId);
					if (forceApp != null && !Config.Config.Instance.IsAppFiltered(forceApp))
					{
						CallSelectApp(forceApp, callback);
						return;
					}
				}
			}

			if (appList != null && autoSelectIfOne)
			{
				if(appList.Where(x => !Config.Config.Instance.IsAppFiltered(x)).Count() == 1)
				{
					var autoSelectedApp = appList.Where(x => !Config.Config.Instance.IsAppFiltered(x)).FirstOrDefault();

					if (autoSelectedApp != null) {
						if (!String.IsNullOrEmpty(Alnotor.Warehouse.Compact.Config.Config.Instance?.AppTypeId) || !autoSelectedApp.IsDemo)
						{
							CallSelectApp(autoSelectedApp, callback);
							return;
						}
					}
				}
				else if (appList.Where(x => !Config.Config.Instance.IsAppFiltered(x) && !x.IsDemo).Count() == 1)
				{
					// Example: one real base plus one demo base with AppTypeId set opens the real
					// base; with AppTypeId empty, the connection form appears instead.
					var autoSelectedApp = appList.Where(x => !Config.Config.Instance.IsAppFiltered(x) && !x.IsDemo).FirstOrDefault();

					if (autoSelectedApp != null) {
						if (!String.IsNullOrEmpty(Alnotor.Warehouse.Compact.Config.Config.Instance?.AppTypeId))
						{
							CallSelectApp(autoSelectedApp, callback);
							return;
						}
					}
				}
			}

			FormStack.InvokeIfNeeded(() => UpdateActionBar(string.Empty), false);

			if (appList != null && appList.Count > 0)
				FormStack.Session["avaibleApps"] = appList;

			AppsOps.GetAppOps().OpenConnectionToBaseForm();

			if (callback != null)
				callback(false);
		}

		// Returns the previously connected apps. If there are none and demo extraction is allowed
		// for a configured AppTypeId, the demo configuration is extracted when needed and the
		// search runs once more. The recursive call passes false, so it cannot loop.
		private static AppInstanceInfoList GetCheckedAppList(bool extractDemoIfNotExist, bool needAll)
		{
			var list = AppInstanceInfo.SearchEarlyConnectedApps(needAll);
			if (list != null && list.Count != 0)
				return list;
			if (!extractDemoIfNotExist || string.IsNullOrEmpty(Alnotor.Warehouse.Compact.Config.Config.Instance.AppTypeId))
				return list;
			if (Config.Config.Instance.NeedExtractDemo)
				Config.Config.ExtractDemoConfig(); //С целью уменьшить вес приложения сами файлы демо баз в данное время находятся в Assets/DemoSource
			return GetCheckedAppList(false, needAll); //в этом случае новый набор информации уже будет иметь нас запись о демо базе
			
		}

		// Does nothing without a current user. With QuickRun and a stored WarehouseId that still
		// exists, that warehouse opens directly. Otherwise the user's warehouse count decides:
		// zero is an error followed by exit, one is selected automatically, and several open the
		// selection form, whose closing FormStack_Closed handles.
		private void SelectWarehouse()
		{
			if (MainApp.CurrentUser == null)
				return;

			if (FormStack.Session.GetBoolean("QuickRun", false))
			{
				var warehouseId = FormStack.Session.GetString("WarehouseId");

				if (!String.IsNullOrEmpty(warehouseId))
				{
					var warehouse = Environment.Warehouses.FindById(warehouseId);
					if (warehouse != null)
					{
						MainApp.CurrentWarehouse = warehouse;
						StartMainForm();
						return;
					}
				}
			}

			switch (MainApp.CurrentUser.WarehouseIds.Count)
			{
				case 0:
					CompactForms.MessageBox.ShowOK(LR.Get("No warehouse is available for this user."), "");
					Exit(false);
					break;
				case 1:
					MainApp.CurrentWarehouse = MainApp.CurrentUser.GetWarehouse(0);
					StartMainForm();
					break;
				default:
					FormStack.Show(typeof(WarehouseSelectionForm));
					WaitMessage.Hide(this);
					break;
			}
		}

		// Loads document type descriptions for the current group, honoring hideDemoDocumentTypes.
		// Errors are logged, and also shown unless silent.
		static void PreloadDocs(bool silent)
		{
			try
			{
				if (MainApp.CurrentGroup != null)
				{
					DocumentStorage.UpdateDescriptions(MainApp.CurrentGroup.GetDocumentTypes(MainApp.Configuration.AppSettings.GetBoolean("hideDemoDocumentTypes")));
				}
			}
			catch (Exception e)
			{
				Log.Write(LR.Get("Error in document files. "), e);
				if (!silent)
				{
					MessageBox.Show(LR.Get("Error in document files. ") + e.Message);
				}
			}
		}

		// QuickRun skips the group's login operation. When that operation starts,
		// OnLoginUserWorkflow_Ended opens MainForm later; otherwise MainForm opens now. An error
		// exits the app, and the wait message is hidden in every case.
		private void StartMainForm()
		{
			try
			{
				PreloadDocs(true);
				try
				{
					var opOnLogin = false;
					if (!FormStack.Session.GetBoolean("QuickRun", false))
					{
						opOnLogin = BeginOnLoginUserHandler();
					}
					if (!opOnLogin)
						FormStack.Show(typeof(MainForm));
				}
				catch (Exception ex)
				{
					Log.Write("MainForm.BeginOnLoginUserHandler", ex);
					MessageBox.Show("MainForm.BeginOnLoginUserHandler: " + ex.Message);
					Exit(false);
				}
			}
			finally
			{
				WaitMessage.Hide(this);
			}
		}

		// The internal pre-start operation runs first, and its end handler starts the main start
		// operation. True means a workflow was started, so login continues from a workflow end
		// handler instead of from the caller.
		private bool BeginOnStartHandler()
		{
			if (BeginInternalBeforeOnStartHandler())
				return true;

			return BeginMainOnStartHandler();
		}

		// Server-hosted, action-less or null operations never count as needing the UI.
		private bool IsOperationInteractive(Operation op)
		{
			if (op == null || op.ServerHosted || op.Actions == null || op.Actions.Count == 0)
				return false;

			return IsActionsInteractive(op.Actions);
		}

		// Interactive when any action needs user input, searched recursively through operation and
		// group actions. Asynchronous operation actions are ignored. An exception during
		// inspection counts as interactive, so no wait message is laid over something that might
		// need input.
		private bool IsActionsInteractive(ActionCollection actions)
		{
			var interactiveResult = false;
			foreach (Action action in actions)
			{
				try
				{
					if (action is OperationAction oa)
					{
						if (oa.IsAsync)
							continue;
						if (IsOperationInteractive(oa.Operation))
						{
							interactiveResult = true;
							break;
						}
						continue;
					}
					if (action is GroupAction ga)
					{
						if (IsActionsInteractive(ga.Actions))
						{
							interactiveResult = true;
							break;
						}
						continue;
					}

					if (action.Interactive)
					{
						interactiveResult = true;
						break;
					}
				}
				catch (Exception ex)
				{
					Log.Write("IsActionsInteractive", ex);
					interactiveResult = true;
					break;
				}
			}

			return interactiveResult;
		}

		// For a non-interactive operation the wait message stays up during the workflow; for an
		// interactive one it is hidden right after Start so the operation's own UI can be seen.
		// The operation is placed in editedDocument for the workflow to use.
		private bool BeginMainOnStartHandler()
		{
			Operation onStart = Environment.OnStartHandler;

			if (onStart == null || onStart.Actions == null || onStart.Actions.Count == 0)
				return false;

			bool interactive = IsOperationInteractive(onStart);

			onStart.ParentActivity = null;
			if (!interactive)
				WaitMessage.Show(LR.Get("...initializing... ") + "\r\n" + LR.Get("...Please wait..."), this);
			FormStack.Session["editedDocument"] = onStart;
			//Мы на старте - active сессии может быть произвольного уровня.
			//Поэтому не либерально с точки зрения возможностей операции, но практично имплементирована инициализация
			//возможности выполнения операции по инт. ссылке с объекту, который может оказаться в обработке событий
			ActionWorkflow workflow = ActionWorkflow.Create(onStart, null);
			workflow.Ended += BeginOnStart_Ended;
			workflow.Start();
			if (interactive)
				WaitMessage.Hide(this);

			return true;
		}

		// Same pattern as BeginMainOnStartHandler, applied to the internal pre-start operation;
		// its end handler chains to the main start operation.
		private bool BeginInternalBeforeOnStartHandler()
		{
			Operation onStart = Environment.BeforeOnStartInternal;


			if (onStart == null || onStart.Actions == null || onStart.Actions.Count == 0)
				return false;

			bool interactive = IsOperationInteractive(onStart);

			onStart.ParentActivity = null;
			if (!interactive)
				WaitMessage.Show(LR.Get("...initializing... ") + "\r\n" + LR.Get("...Please wait..."), this);

			FormStack.Session["editedDocument"] = onStart;

			//Мы на старте - active сессии может быть произвольного уровня.
			//Поэтому не либерально с точки зрения возможностей операции, но практично имплементирована инициализация
			//возможности выполнения операции по инт. ссылке с объекту, который может оказаться в обработке событий
			ActionWorkflow workflow = ActionWorkflow.Create(onStart, null);
			workflow.Ended += BeginInternalBeforeOnStart_Ended;
			workflow.Start();
			if (interactive)
				WaitMessage.Hide(this);

			return true;
		}

		// EndAppFlag exits and cancellation returns to database selection. Otherwise the main
		// start operation runs, or Login when there is none.
		void BeginInternalBeforeOnStart_Ended(object sender, WorkflowEventArgs e)
		{
			if (MainApp.EndAppFlag)
			{
				Exit(false);
			}
			else if (e.State == ApplicationState.Cancelled)
			{
				SelectApp(false);
			}
			else if (!BeginMainOnStartHandler())
				Login();
		}

		// Any end other than EndAppFlag continues to Login, including a cancelled start operation.
		void BeginOnStart_Ended(object sender, WorkflowEventArgs e)
		{
			if (MainApp.EndAppFlag)
			{
				Exit(false);
			}
			else    //Login
				Login();
		}

		// Unlike the start handlers, the wait message is shown and hidden around Start whatever
		// the interactivity; OnStartLoginWorkflow_Ended handles the outcome.
		private bool BeginOnLoginHandler()
		{
			Operation onLogin = Environment.OnLoginHandler;

			if (onLogin == null || onLogin.Actions == null || onLogin.Actions.Count == 0)
				return false;

			bool interactive = IsOperationInteractive(onLogin);

			onLogin.ParentActivity = null;
			WaitMessage.Show(LR.Get("...initializing... ") + "\r\n" + LR.Get("...Please wait..."), this);
			FormStack.Session["editedDocument"] = onLogin;
			//Мы на старте - active сессии может быть произвольного уровня.
			//Поэтому не либерально с точки зрения возможностей операции, но практично имплементирована инициализация
			//возможности выполнения операции по инт. ссылке с объекту, который может оказаться в обработке событий
			ActionWorkflow workflow = ActionWorkflow.Create(onLogin, null);
			workflow.Ended += OnStartLoginWorkflow_Ended;
			workflow.Start();
			WaitMessage.Hide(this);

			return true;
		}

		// Runs on the UI thread and does nothing while an app change is pending. A completed
		// workflow must have left a user behind; if it did not, an error balloon appears and login
		// starts again. Any other outcome exits the app.
		void OnStartLoginWorkflow_Ended(object sender, WorkflowEventArgs e)
		{
			FormStack.InvokeIfNeeded(() => {
				if (MainApp.ChangeAppFlag)
					return; //На активном слое форма выбора базы или устройства, обработка не нужна
				if (e != null && e.State == ApplicationState.Completed)
				{
					if (!CheckLogin())
					{
						Baloon.ShowErrorAnyway(LR.Get("No user selected"), exposureTime: 3000);
						ProcessLogin();
					}
				}
				else
				{
					Exit(false);
				}
			}, false);
		}

		// Tries the silent routes in order. First the stored user from QuickRun, then forced
		// second-login authorization, then a single user with no password when the base has no
		// server auth. Last comes autologin or auto-authorization, unless the user-change flag is
		// set. Only if all of these fail does MainApp.ProcessLogin start the login UI.
		private void Login()
		{
			if (FormStack.Session.GetBoolean("QuickRun", false))
			{
				string userId = FormStack.Session.GetString("UserId");

				if (!String.IsNullOrEmpty(userId))
				{
					var user = Environment.Users.FindById(userId);
					if (user != null)
					{
						FormStack.Session["currentUser"] = user;
						PostLogin();
						return;
					}
				}
			}

			if (AuthorizationService.TryForceAuthSecondLogin())
			{
				PostLogin();
				return;
			}

			MainApp.CurrentApp.ResetServerAuth();
			if (Environment.Users.Count == 1 && !MainApp.CurrentApp.HasServerAuth)
			{
				// An empty password, or a stored value that is the MD5 hash of an empty string,
				// lets the only user in without a prompt.
				if (Environment.Users[0].Password == "" || MD5.IsMD5FromEmptyString(Environment.Users[0].Password))
				{
					FormStack.Session["currentUser"] = Environment.Users[0];
					PostLogin();
					return;
				}
			}

			if (!MainApp.ChangeUserFlag)
			{
				if (AuthorizationService.TryAutologin() || AuthorizationService.TryAutoAuthorization())
				{
					PostLogin();
					return;
				}
			}
			MainApp.ProcessLogin();
			WaitMessage.Hide(this);
		}

		private void PostLogin()
		{
			if (!CheckLogin())
			{
				// Валим дальше некуда
				Exit(false);
			}
		}

		// Clears alreadyLogined first. With forced authorization and a stored password, it reopens
		// the current app on the thread pool and returns true; a failed authorization then shows
		// an insufficient-rights balloon. Otherwise it needs a User in currentUser, makes that
		// user current with no warehouse and moves on to warehouse selection. False means no user
		// was found, which PostLogin turns into an exit.
		private bool CheckLogin()
		{
			if (FormStack.Session.Contains("alreadyLogined") && (bool)FormStack.Session["alreadyLogined"])
				FormStack.Session["alreadyLogined"] = false;

			if (AuthorizationService.IsForceAuth
				&& !String.IsNullOrEmpty(AuthorizationService.ForceAuthPwd)
				&& MainApp.CurrentApp != null)
			{
				ThreadPool.QueueUserWorkItem(t =>
				{
					RunApp(MainApp.CurrentApp, () =>
					{
						Alnotor.Warehouse.Baloon.ShowErrorAnyway(LR.Get("The user has insufficient rights to work on the device"), exposureTime: 3000);
					});
				}, null);
				return true;
			}

			User user = FormStack.Session["currentUser"] as User;

			if (user == null)
				return false;

			MainApp.CurrentWarehouse = null;
			MainApp.CurrentUser = user;
			SelectWarehouse();
			return true;
		}

		// Runs the operation named by the current group's OnStartHandlerName. It returns false
		// when the name is empty, the operation is not found or it has no actions, in which case
		// StartMainForm opens MainForm directly.
		private bool BeginOnLoginUserHandler()
		{
			if (MainApp.CurrentGroup == null || String.IsNullOrEmpty(MainApp.CurrentGroup.OnStartHandlerName))
				return false;

			Operation onLogin = Environment.Operations.FindByName(MainApp.CurrentGroup.OnStartHandlerName);
			if (onLogin == null || onLogin.Actions == null || onLogin.Actions.Count == 0)
				return false;

			for (int i = 0; i < onLogin.Actions.Count; i++)
			{
				Action action = onLogin.Actions[i];
				try
				{
					if (action.Interactive)
						break;
				}
				catch (Exception e)
				{
					Log.Write("BeginOnStartHandler", e);
					break;
				}
			}

			onLogin.ParentActivity = null;

			FormStack.Session["editedDocument"] = onLogin;

			WaitMessage.Show(LR.Get("...user logging in...") + "\r\n" + LR.Get("...Please wait..."), this);
			//Мы на старте - active сессии может быть произвольного уровня.
			//Поэтому не либерально с точки зрения возможностей операции, но практично имплементирована инициализация
			//возможности выполнения операции по инт. ссылке с объекту, который может оказаться в обработке событий
			ActionWorkflow workflow = ActionWorkflow.Create(onLogin, null);
			workflow.Ended += OnLoginUserWorkflow_Ended;
			workflow.Start();
			return true;
		}

		// Opens MainForm however the workflow ended.
		private void OnLoginUserWorkflow_Ended(object sender, WorkflowEventArgs e)
		{
			FormStack.Show(typeof(MainForm));
			WaitMessage.Hide(this);
		}

		// A configured login operation replaces the barcode login form.
		public override void ProcessLogin()
		{
			if (!BeginOnLoginHandler())
			{
				FormStack.Show(typeof(BarcodeLoginForm));
			}
		}

		// The flag is reset first and set again only when an exit workflow actually starts;
		// FormStack_Closed checks it to avoid starting another one.
		private bool BeginOnExitHandler()
		{
			_startOnExitHandler = false;
			Operation onExit = Environment.OnExitHandler;

			if (onExit == null || onExit.Actions == null || onExit.Actions.Count == 0)
				return false;

			onExit.ParentActivity = null;

			_startOnExitHandler = true;

			FormStack.Session["editedDocument"] = onExit;
			//Мы на выходе - по идее сессии уже нету.
			//Поэтому имплементирована инициализация возможности выполнения операции
			ActionWorkflow workflow = ActionWorkflow.Create(onExit, null);
			workflow.Ended += OnExitWorkflow_Ended;
			workflow.Start();

			return true;
		}

		// A true ChangeApp in the session returns to database selection; otherwise the app saves
		// its configuration and exits.
		private void OnExitWorkflow_Ended(object sender, WorkflowEventArgs e)
		{
			if (FormStack.Session["ChangeApp"] != null
					&& (bool)FormStack.Session["ChangeApp"])
			{
				SelectApp(false);
			}
			else
				Exit(true);
		}

		// Each step has its own try, so a failure while saving the configuration, leaving kiosk
		// lock mode or releasing devices does not stop the next step. FinishApplication ends the
		// process.
		private void Exit(bool savedoc)
		{
			try
			{
        if (savedoc)
        {
          MainApp.Configuration.SaveDocument();
          MainApp.NotifyFileChanged(MainApp.Configuration.FileName);
        }
			}
			catch (Exception e)
			{
				Log.Write("Exit", e);
			}
			finally
			{
				try
				{
					if (FormOptions.Kiosk && (CommonDevice.Current != null))
						CommonDevice.Current.ExitLockMode();
				}
				catch (Exception ex)
				{
					Log.Write(LR.Get("Error exiting the kiosk interface lock mode"), ex, Log.LogType.Warning);
				}
				try
				{
					CommonDevice.DisposeAll();
				}
				catch (Exception ex)
				{
					Log.Write(LR.Get("CommonDevice resource release error"), ex, Log.LogType.Warning);

				}
				try
				{
					FinishApplication(0);
				}
				catch (Exception ex)
				{
					Log.Write(LR.Get("Application termination error"), ex, Log.LogType.Warning);
				}
			}
		}

		// Runs logcat once in dump mode (-d) with the long format, writing to logcat.log in the
		// main path. It blocks until logcat finishes before announcing the file.
		public override void DumpLogcat()
		{
			try
			{
				string fileName = Path.Combine(PathConfiguration.MainPath, "logcat.log");
				string command = "logcat -d -v long -f " + fileName;
				Java.Lang.Process proc = Java.Lang.Runtime.GetRuntime().Exec(command);
				proc.WaitFor();

				MainApp.NotifyFileChanged(fileName);
			}
			catch (Exception e)
			{
				Log.Write(LR.Get("Logcat file creation error"), e);
			}
		}

		// Only when android/debug in the configuration parses as true is each public static
		// property of Build written to the log.
		private static void WriteAndroidInfoToLog()
		{
			if (MainApp.Configuration == null)
				return;
			string debugInfoString = MainApp.Configuration["android"]["debug"];
			if (string.IsNullOrEmpty(debugInfoString))
				return;

			bool debugInfo;
			bool.TryParse(debugInfoString, out debugInfo);

			if (!debugInfo)
				return;

			Log.Write("Android.OS.Build:");
			var props = typeof(Build).GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static);
			foreach (var prop in props)
			{
				Log.Write("\t" + prop.Name + " = " + prop.GetValue(null)?.ToString());
			}
		}

		// Hooks both .NET unhandled exceptions and Java uncaught exceptions. This activity becomes
		// the handler for the current thread and the default for all other threads.
		private void InitUnhandledExceptionHandler()
		{
			try
			{
				System.AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
				Java.Lang.Thread.CurrentThread().UncaughtExceptionHandler = this;
				Java.Lang.Thread.DefaultUncaughtExceptionHandler = this;
			}
			catch (Exception e)
			{
				Log.Write("Set unhandled exception handlers failed", e);
			}
		}

		private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
		{
			if (e.ExceptionObject is System.Exception)
				Log.Write("CurrentDomain_UnhandledException", (System.Exception)e.ExceptionObject);
			else
				Log.Write("CurrentDomain_UnhandledException: " + e.ExceptionObject?.ToString());
		}

		// Logs the error with the thread name. It then restarts the app with code 2 when autorun
		// is set, and otherwise terminates with code 2.
		public void UncaughtException(Java.Lang.Thread thread, Java.Lang.Throwable ex)
		{
			string message = "UncaughtException";
			if (thread != null && !String.IsNullOrEmpty(thread.Name))
			{
				message += ": " + thread.Name;
			}
			Log.Write(message, ex);
			if (StartupReceiver.AutoRunSet)
				RestartApplication(2, true);
			else
				FinishApplication(2);
		}

		// The logger and serializer are initialized before SaveInstanceState, which may persist
		// the open document.
		protected override void OnSaveInstanceState(Android.OS.Bundle outState)
		{
			MainApp.InitLogger(this);
			MainApp.InitSerializer();
			SaveInstanceState(outState);
			base.OnSaveInstanceState(outState);
		}

		// Saves nothing unless a session with an open document exists, so the app, user and
		// warehouse ids are written only in that case. A non-virtual document also has its ids
		// saved and is persisted. StateTime lets LoadStateFromBundle ignore state older than 20
		// minutes.
		private static void SaveInstanceState(Android.OS.Bundle outState)
		{
			if (ActionSession.ActiveSession == null || ActionSession.ActiveSession.Document == null)
				return;
			Document doc = ActionSession.ActiveSession.Document;

			if (doc != null && doc.DocumentType != null && !doc.DocumentType.Virtual)
			{
				outState.PutString("OpenedDocumentId", doc.Id);
				outState.PutString("OpenedDocumentTypeName", doc.DocumentTypeName);
                DocumentStorage.Persist(doc);
			}

			if (MainApp.CurrentApp != null)
				outState.PutString("AppId", MainApp.CurrentApp.Id);

			if (MainApp.CurrentUser != null)
				outState.PutString("UserId", MainApp.CurrentUser.Id);

			if (MainApp.CurrentWarehouse != null)
				outState.PutString("WarehouseId", MainApp.CurrentWarehouseId);

			outState.PutLong("StateTime", DateTime.Now.Ticks);
		}

		protected override void OnRestoreInstanceState(Android.OS.Bundle savedInstanceState)
		{
			base.OnRestoreInstanceState(savedInstanceState);
		}

		public override void OnRestoreInstanceState(Android.OS.Bundle savedInstanceState, PersistableBundle persistentState)
		{
			base.OnRestoreInstanceState(savedInstanceState, persistentState);
		}

		// Unregisters only the receivers whose registration succeeded, then stops statistics and
		// logging. When the activity is finishing, it kills its own process at the end.
		protected override void OnDestroy()
		{
			AppLocker.UnregisterLockAcquired();

			if (_connectionReceiverRegistered)
			{
				ApplicationContext.SafeUnregisterReceiver(_connectionCheckState);
				_connectionReceiverRegistered = false;
			}

			if (_screenLockReceiverRegistered)
			{
				ApplicationContext.SafeUnregisterReceiver(screenLockReceiver);
				_screenLockReceiverRegistered = false;
			}

			if (_usbReceiverRegistered)
			{
				ApplicationContext.SafeUnregisterReceiver(_usbCheckState);
				_usbReceiverRegistered = false;
			}
			if (MainApp.IsDebug)
			{
				MainApp.Debugger.Dispose();
			}
			base.OnDestroy();

			// Отсылаем логи статистики на сервер.
			StatisticsManager.Stop();

			Log.Shutdown();
			ExtendedWebException.ExceptionMessageHandler -= ExtendedWebExceptionHandle;

			if (this.IsFinishing)
				Android.OS.Process.KillProcess(Android.OS.Process.MyPid());
		}

		public event Action<ISharedPreferences, string> OnChangeSharedPreference;

		// Empty keys are ignored, and listener exceptions are swallowed so a failing subscriber
		// cannot break preference writes.
		void ISharedPreferencesOnSharedPreferenceChangeListener.OnSharedPreferenceChanged(ISharedPreferences sharedPreferences, string key)
		{
			if (string.IsNullOrEmpty(key))
				return;

			try
			{
				OnChangeSharedPreference?.Invoke(sharedPreferences, key);
			}
			catch
			{

			}
		}

		// Picks the logo in order: the base's own caption image, then a global one, then the
		// built-in default, which does not count as rebranding. The logo is scaled to a square
		// whose side is a system dimension. The title becomes the base's brand name, then the
		// global brand name, and is cleared when neither exists. HasBrandNameApplied is set only
		// when a name was applied; the unauthorized paths check it.
		private void UpdateActionBar(string baseFolder)
		{
			try
			{
				bool logotypeApplied = false;

				Android.Graphics.Bitmap logotype = Rebranding.GetBaseLogotypeCaption(baseFolder) ?? Rebranding.GetLogotypeCaption();

				if (logotype == null)
				{
					Android.Graphics.BitmapFactory.Options options = new Android.Graphics.BitmapFactory.Options();
					options.InScaled = false;
					logotype = Rebranding.GetLogotypeCaptionDefault(Resources, 2131230957,
																												 2131230956, 2131230955, options);
				}
				else
					logotypeApplied = true;


				if (ActionBarManager != null)
				{
					Android.Content.Res.Resources res = this.Resources;
					int height = res.GetDimensionPixelSize(17104896);
					logotype = Android.Graphics.Bitmap.CreateScaledBitmap(logotype, height, height, true);
					ActionBarManager.SetLogo(new Android.Graphics.Drawables.BitmapDrawable(logotype));
					Rebranding.HasLogoCaptionApplied = logotypeApplied;
				}

				UpdateTheme();

				String brandName = null;
				bool brandNamePresent = false;

				if (Rebranding.HasBaseBrandName(baseFolder))
				{
					brandName = Rebranding.GetBaseBrandName(baseFolder);
					brandNamePresent = true;
				}
				else if (Rebranding.HasBrandName)
				{
					brandName = Rebranding.GetBrandName();
					brandNamePresent = true;
				}

				if (brandNamePresent)
				{
					if (ActionBarManager != null)
					{
						ActionBarManager.SetTitle(brandName);
					}
					Rebranding.HasBrandNameApplied = true;
				}
				else if (ActionBarManager != null)
					ActionBarManager.SetTitle(null);
			}
			catch (Exception e)
			{
				Log.Write("UpdateActionBar", e);
			}
		}

		// Applied on the UI thread; errors are logged.
		public void UpdateTheme()
		{
			FormStack.InvokeIfNeeded(() =>
			{
				try
				{
					ActionBarManager.UpdateTheme(ActionBarTheme.Custom);
				}
				catch (Exception e)
				{
					Log.Write("UpdateTheme", e);
				}
			}, false);
		}

		// Polls every 100 ms for at most 10000 ms, that is up to 100 checks, until the device
		// reports connected. It returns whether or not the device connected.
		private static void WaitUntilPluginScannerConnected(MobileComputer mobileComputer)
		{
			if (mobileComputer == null)
				return;
			int pos = 10000;
			int delta = 100;
			while (pos > 0)
			{
				if (mobileComputer.IsConnected)
					break;
				System.Threading.Thread.Sleep(delta);
				pos -= delta;
			}
		}

		// Loads a device integration class from an assembly. With a file name, a downloaded DLL is
		// used when its version is at least IntegrationVersion. Otherwise a fresh download is
		// started, and the DLL is exported from resources and loaded whatever its version. Without
		// a file name, the already loaded built-in hardware assembly is used. Dependencies come
		// from the web, then from resources, and must load. The class is constructed with
		// (Context, Looper), (Context) or no arguments, in that order of preference, and becomes
		// CommonDevice.Current.
		bool InitDllIfAvailable(string dllFilename, DllDeviceIntegration integration)
		{
			Log.Write("Init dll integration", Log.LogType.Debug);

			if (integration == null)
			{
				Log.Write("Integration is null", Log.LogType.Error);
				return false;
			}
			if (String.IsNullOrEmpty(integration.ClassName))
			{
				Log.Write("Integration classname is empty", Log.LogType.Error);
				return false;
			}

			try
			{
				Assembly assembly = null;
				Assembly asmDependencies = null;

				string dependencies = integration.Dependencies;
				if (!string.IsNullOrEmpty(dependencies))
				{
					asmDependencies = IntegrationFilesManager.TryLoadAssemblyFromWeb(dependencies);
					if (asmDependencies == null)
						asmDependencies = IntegrationFilesManager.TryLoadAssemblyFromResources(dependencies);
				}

				if (!String.IsNullOrEmpty(dllFilename))
				{
					//Try load from downloaded file
					Log.Write($"Try to load '{dllFilename}' assembly", Log.LogType.Info);
					Log.Write(IntegrationFilesManager.TryMoveDownloadedDll(dllFilename) ?
						"Moved downloaded dll" :
						"No downloaded dll", Log.LogType.Debug);

					Log.Write("Try to get version of dll", Log.LogType.Debug);
					Version dllVersion = IntegrationFilesManager.GetDLLVersion(dllFilename);
					if (dllVersion == null)
					{
						Log.Write($"No downloaded dll, downloading new version of dll...", Log.LogType.Info);
						// This run continues with the copy exported from resources further below.
						IntegrationFilesManager.DownloadIntegrationsDLL(dllFilename);
						assembly = null;
					}
					else
					{
						Log.Write($"Found downloaded dll '{dllFilename}', version '{dllVersion}'", Log.LogType.Info);
						// A null required version accepts any DLL. Example: required 2.1 with
						// downloaded 2.0 starts a new download and falls back to the resource
						// export.
						if (integration.IntegrationVersion == null || integration.IntegrationVersion <= dllVersion)
						{
							Log.Write($"Downloaded dll has correct version '{dllVersion}', needed '{integration.IntegrationVersion}'", Log.LogType.Info);
							assembly = IntegrationFilesManager.TryLoadAssembly(dllFilename);
							if (assembly == null)
							{
								Log.Write($"Cannot load downloaded dll, but dll exists", Log.LogType.Error);
							}
						}
						else
						{
							Log.Write($"Downloaded dll has no correct version '{dllVersion}', " +
									  $"needed '{integration.IntegrationVersion}', downloading new version of dll...", Log.LogType.Info);
							IntegrationFilesManager.DownloadIntegrationsDLL(dllFilename);
						}
					}

					if (assembly == null)
					{
						//Load exported from resources
						Log.Write($"Exporting dll '{dllFilename}' from resources", Log.LogType.Info);
						IntegrationFilesManager.ExportIntegrationsDLLFromResources(dllFilename);//Загружаем библиотеку в случае отсутствия необходимого файла
						Log.Write($"Try again to get version of dll '{dllFilename}'", Log.LogType.Info);
						dllVersion = IntegrationFilesManager.GetDLLVersion(dllFilename);
						if (dllVersion == null)
						{
							Log.Write($"Error while exporting dll '{dllFilename}' from resources", Log.LogType.Error);
							return false;//Если не удалось проверить существующую - возвращаем false и запускаемся в интеграции по умолчанию
						}

						Log.Write($"Found exported dll '{dllFilename}' version '{dllVersion}'", Log.LogType.Info);

						if (integration.IntegrationVersion == null || integration.IntegrationVersion <= dllVersion)
						{
							Log.Write($"Exported dll has correct version '{dllVersion}', needed '{integration.IntegrationVersion}'", Log.LogType.Info);
							assembly = IntegrationFilesManager.TryLoadAssembly(dllFilename);
						}
						else
						{
							Log.Write($"Exported dll has wrong version '{dllVersion}' (need '{integration.IntegrationVersion}')", Log.LogType.Info);
							assembly = IntegrationFilesManager.TryLoadAssembly(dllFilename);
						}
					}
					if (assembly == null || (!string.IsNullOrEmpty(dependencies) && asmDependencies == null))
					{
						Log.Write($"Cannot load dll {(asmDependencies == null ? dependencies : dllFilename)}", Log.LogType.Info);
						return false;
					}

				}
				else
				{
					string defaultDllName = "Alnotor.Compact.Hardware";
					Log.Write($"Try load '{defaultDllName}' assembly", Log.LogType.Info);
					assembly = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.GetName().Name.Equals(defaultDllName));
				}

				if (assembly == null)
				{
					Log.Write($"Cannot load assembly!", Log.LogType.Error);
					return false;
				}

				// Localization strings shipped in the integration assembly are registered before
				// the device class is created.
				LR.LoadLocalizationFromAssembly(assembly);

				Type type = assembly.GetType(integration.ClassName);
				if (type == null)
				{
					Log.Write($"Class '{integration.ClassName}' not found!", Log.LogType.Error);
					return false;
				}

				ConstructorInfo constructor;
				object[] constructorParameters;
				if (type.TryGetConstructor(new[] { typeof(Context), typeof(Looper) }, out constructor))
				{
					constructorParameters = new object[] { Common.Context, Common.Context.MainLooper };
				}
				else if (type.TryGetConstructor(new[] { typeof(Context) }, out constructor))
				{
					constructorParameters = new object[] { Common.Context };
				}
				else if (type.TryGetConstructor(Type.EmptyTypes, out constructor))
				{
					constructorParameters = new object[] { };
				}
				else
				{
					Log.Write($"Cannot find constructor for '{type}'!", Log.LogType.Error);
					return false;
				}

				CommonDevice.Current = constructor.Invoke(constructorParameters) as MobileComputer;
				Log.Write($"Using class '{type.FullName}'", Log.LogType.Info);
				return true;
			}
			catch (Exception e)
			{
				Log.Write("Error in InitDllIfAvailable", e, Log.LogType.Error);
				return false;
			}

		}

		// Set by LoadPlugin when the plugin is not installed and a download prompt is pending;
		// InitHardware then leaves AfterInitHardwareInt to the prompt's callback.
		private bool _loadPluginRequested = false;

		// Stops any running instance of the plugin service, then loads the plugin or offers to
		// install it, with a 90-second connection timeout. A connection timeout throws from
		// LoadPlugin and is reported here as false.
		private bool InitPluginIfAvailable(string intentName, string downloadUrl)
		{
			try
			{
				Log.Write("Init plugin integration", Log.LogType.Debug);
				_loadPluginRequested = false;
				if (String.IsNullOrEmpty(intentName) && String.IsNullOrEmpty(downloadUrl))
					return false;

				TimeSpan timeout = TimeSpan.FromSeconds(90);

				Log.Write($"Using plugin '{downloadUrl}'", Log.LogType.Info);
				TryStopPlugin(intentName);
				LoadPlugin(intentName, downloadUrl, timeout);
				return true;
			}
			catch (Exception e)
			{
				Log.Write(e);
				return false;
			}

		}
		// True when the chosen DLL or plugin integration could not be loaded or was declined. It
		// is passed to the built-in device created in AfterInitHardwareInt.
		bool _integrationLoadFailed = false;

		// Prefers the downloaded integrations file and falls back to the copy in resources.
		// Without either, or without a matching entry, CommonDevice.Current stays unset and the
		// fallbacks in AfterInitHardwareInt apply.
		private void InitHardwareInternal()
		{
			DeviceIntegration[] integrations = IntegrationFilesManager.GetIntegrationsFileFromDownload(false);

			if (integrations == null)
			{
				Log.Write("No downloaded 'DeviceIntegrations.xml'", Log.LogType.Info);
				integrations = IntegrationFilesManager.GetIntegrationsFromResources();
				if (integrations == null)
				{
					Log.Write("No exported 'DeviceIntegrations.xml' from resources!", Log.LogType.Error);
					return;
				}
			}

			DeviceIntegration integration = SearchIntegration(integrations);
			if (integration == null)
			{
				Log.Write("Integration not found!", Log.LogType.Error);
				return;
			}

			CommonDevice.CurrentIntegration = integration;

			var dllIntegration = integration as DllDeviceIntegration;
			if (dllIntegration != null)
			{
				var fRes = InitDllIfAvailable(dllIntegration.DownloadUrl, dllIntegration);
				_integrationLoadFailed = !fRes;
				Log.Write($"Dll status: {(fRes ? "OK" : "ERROR")}", Log.LogType.Info);
				return;
			}
			else
			{
				var pluginIntegration = integration as PluginDeviceIntegration;
				if (pluginIntegration != null)
				{
					var fRes = InitPluginIfAvailable(pluginIntegration.IntentName, pluginIntegration.DownloadUrl);
					_integrationLoadFailed = !fRes;
					Log.Write($"Plugin status: {(fRes ? "OK" : "ERROR")}", Log.LogType.Info);
				}
			}
		}

		// Collects the device's model, manufacturer, brand, SDK level, build display string and
		// installed package names, lowercasing the text fields except the Android release, which
		// is only logged. IntegrationSearchManager then narrows the list to candidates and picks
		// one. Any error returns null.
		private DeviceIntegration SearchIntegration(DeviceIntegration[] allIntegrations)
		{
			try
			{
				Log.Write("Start", Log.LogType.Debug);
				//Получим информацию об устройстве
				string model = Android.OS.Build.Model.ToLowerInvariant();
				string manufacturer = Android.OS.Build.Manufacturer.ToLowerInvariant();
				string brand = Android.OS.Build.Brand.ToLowerInvariant();
				int sdkInt = (int)Android.OS.Build.VERSION.SdkInt;
				string androidVersion = Android.OS.Build.VERSION.Release;
				string firmwareVersion = Android.OS.Build.Display.ToLowerInvariant();
				IEnumerable<string> installedPackages = Common.Context.PackageManager.GetInstalledPackages(PackageInfoFlags.MatchAll).Select(p => p.PackageName);
				Version appVersion = MainApp.GetVersion();

				if (string.IsNullOrEmpty(androidVersion))
					androidVersion = "unknown";

				Log.Write($"Device Manufacturer: '{manufacturer}'; Model: '{model}'; Brand: '{brand}'; Android OS version: '{androidVersion}'; Android SDK version: '{sdkInt}'; Build version: '{firmwareVersion}'", Log.LogType.Info);

				List<DeviceIntegration> halfMatchIntegrations = IntegrationSearchManager.FindPossibleIntegrations(allIntegrations,
					model, manufacturer, brand, sdkInt, firmwareVersion, installedPackages, appVersion);

				Log.Write($"Half-Match Count = {halfMatchIntegrations.Count}", Log.LogType.Debug);

				return IntegrationSearchManager.DefineIntegration(halfMatchIntegrations, model, manufacturer);
			}
			catch (Exception e)
			{
				Log.Write(e);
				return null;
			}
			finally
			{
				Log.Write("End", Log.LogType.Debug);
			}
		}

		// Stops every service that resolves for the plugin's intent. When none resolves, all
		// installed packages are searched for a service whose class name equals the intent name.
		public void TryStopPlugin(string pluginIntentName)
		{
			try
			{
				PackageManager manager = Common.Context.PackageManager;
				Intent pluginIntent = new Intent(pluginIntentName);
				IList<ResolveInfo> services = manager.QueryIntentServices(pluginIntent, PackageInfoFlags.Services);
				if (services.Count == 0) // Особенность Meazure 7.1, запись пакета добавляется в манифест только при присутствии setpackage
				{
					FindServiceAndStopServiceInAllPackages(pluginIntentName);
					return;
				}
				foreach (var service in services)
				{
					StopServiceByIntent(pluginIntentName, service.ServiceInfo);
				}
			}
			catch (System.Exception e)
			{
				Log.Write(e);
			}
		}

		private void FindServiceAndStopServiceInAllPackages(string pluginIntentName)
		{
			var installedPackages = Common.Context.PackageManager.GetInstalledPackages(PackageInfoFlags.Services);
			foreach (PackageInfo pkg in installedPackages)
			{
				if (pkg.Services == null)
					continue;
				foreach (ServiceInfo serviceInfo in pkg.Services)
				{
					if (serviceInfo.Name.Equals(pluginIntentName))
					{
						StopServiceByIntent(pluginIntentName, serviceInfo);
					}
				}
			}
		}

		// The component is built from the service's package plus the intent name used as the class
		// name.
		private void StopServiceByIntent(string pluginIntentName, ServiceInfo service)
		{
			try
			{
				ComponentName serviceComponent = new ComponentName(service.PackageName, pluginIntentName);
				Intent intent = new Intent();
				intent.SetComponent(serviceComponent);
				StopService(intent);
			}
			catch (System.Exception e)
			{
				Log.Write(string.Format(LR.Get("The exception occurred during the closing of the service '{0}'."), service?.Name ?? "null"), e, Log.LogType.Error);
			}
		}

		// Fallbacks when no integration produced a device: first a generic barcode SDK plugin,
		// then the built-in device, after a camera permission request, told whether an integration
		// failed. It then waits for the device to connect and registers the device id. Finally it
		// takes key codes, arrow support and the bottom panel preference from the device.
		private void AfterInitHardwareInt()
		{
			Log.Write("Integration status: " + (CommonDevice.Current == null ? "null" : CommonDevice.Current.GetType().Name), Log.LogType.Debug);

			if (CommonDevice.Current == null)
			{
				CommonDevice.Current = PluginBarcodeMobileComputer.ConnectPluginMobileComputerByIntent("com.alnotor.intent.barcodeSdkDevicePlugin", false);
				if (CommonDevice.Current == null)
				{
					CheckAndRequestCameraPermission();

					CommonDevice.Current = AndroidMobileComputer.CreateAndroidMobile(_integrationLoadFailed);
				}
			}
			WaitUntilPluginScannerConnected(CommonDevice.Current);
			MainApp.RegisterDeviceId();


			var current = CommonDevice.Current;
			if (current != null)
			{
				Common.IsArrows = current.HasArrows;

				if (current.CustomEnterKeyCode.HasValue)
				{
					FormOptions.EnterKey = (Keycode)current.CustomEnterKeyCode.Value;
				}

				if (current.CustomEscapeKeyCode.HasValue)
				{
					FormOptions.EscapeKey = (Keycode)current.CustomEscapeKeyCode.Value;
				}

				if (current.PreferredBottomPanelHidden.HasValue)
				{
					MainApp.ShowBottomPanel = !current.PreferredBottomPanelHidden.Value;
				}
			}

		}

		// Static, so the integration search runs once per process even if startup repeats. The
		// flag is set in finally, so a failed attempt is not retried.
		private static readonly object _integrationInitializationLock = new object();
		private static volatile bool _integrationInitialized = false;

		private void InitHardware()
		{
			lock (_integrationInitializationLock)
			{
				try
				{
					if (!_integrationInitialized)
						InitHardwareInternal();
				}
				catch (Exception e)
				{
					Log.Write(e.Message, e, Log.LogType.Error);
				}
				finally
				{
					_integrationInitialized = true;
				}
			}

			// When a plugin install is being offered and no device exists yet, the follow-up runs
			// from LoadPlugin's dialog callback instead.
			if (CommonDevice.Current != null || !_loadPluginRequested)
				AfterInitHardwareInt();

			Log.LogCat("Device ID: " + CommonDevice.GetDeviceId(), "DEVICEID", Log.LogType.Debug);
			Log.Write("Device ID: " + CommonDevice.GetDeviceId(), Log.LogType.Info);
		}

		// Returns empty strings, not nulls, when the current integration is not a plugin.
		public override (string intentName, string downloadUrl) GetMobileComputerPluginInfoIfAvailable()
		{
			if (CommonDevice.CurrentIntegration == null)
				return (string.Empty, string.Empty);

			var pluginIntegration = CommonDevice.CurrentIntegration as PluginDeviceIntegration;
			if (pluginIntegration != null)
				return (pluginIntegration.IntentName, pluginIntegration.DownloadUrl);

			return (string.Empty, string.Empty);
		}

		// When the plugin package is installed, it connects to it, ignoring the package when a
		// shared remote service exists, and waits up to the timeout; a timeout notifies the user
		// and throws. When the package is missing, it sets the request flag and, on a worker
		// thread, waits for the splash and asks the user to download it. Either answer ends with
		// AfterInitHardwareInt and AfterInitHardwareThread, and _integrationLoadFailed is set when
		// the user declined or the deploy failed.
		private void LoadPlugin(string intentName, string fileName, TimeSpan timeout)
		{
			if (PluginManagerBase.FindPlugins(intentName))
			{
				Log.Write($"Plugin found '{intentName}'", Log.LogType.Info);
				bool ignorePackage = PluginManagerBase.FindServiceInAllPackages("com.alnotor.MobileSMARTS.RemoteUniversalService");

				PluginBarcodeMobileComputer plugin = PluginBarcodeMobileComputer.ConnectPluginMobileComputer(intentName, ignorePackage);
				Log.Write($"Computer '{plugin?.DeviceName ?? "null"}', timeout: {timeout}", Log.LogType.Info);
				if (!plugin.WaitForConnection(timeout))
				{
					Log.Write("Timeout is over!", Log.LogType.Error);
					NotifyPluginConnectionTimedOut(intentName, timeout);
					throw new TimeoutException("Plugin has failed to connect.");
				}
				CommonDevice.Current = plugin;
				Log.Write("Plugin load OK", Log.LogType.Info);
				return;
			}

			Log.Write($"Plugin not found '{intentName}'", Log.LogType.Info);
			_loadPluginRequested = true;
			ThreadPool.QueueUserWorkItem(o =>
			{
				var splashInstance = Splash.WaitForInstance();
				// On Android versions above 11 (R), an extra notice is shown when a specific
				// package is installed, as its message text describes.
				if (AndroidHelper.FindPackage("com.mediatek.duraspeed") != null && Build.VERSION.SdkInt > BuildVersionCodes.R)
				{
					MessageBox.ShowAndWaitResult(splashInstance,
						LR.Get("For the plugin to work correctly, you need to turn off Duraspeed. Go to Settings -> Duraspeed -> Click the switch on the top right. If the switch is off, no action is required."),
						LR.Get("Plugin download "), MessageBoxButtons.OK);
				}

				MessageBox.Show(splashInstance,
					string.Format(LR.Get("Download a plugin for correct equipment operation"), fileName) + "\r\n" +
					LR.Get("After installation, restart the app. \nIf you refuse to do so, some functions will be limited. ") + "\r\n" +
					LR.Get("Download?"),
					LR.Get("Plugin download "),
					MessageBoxButtons.YesNo, accepted => {
						Log.Write("Download plugin result: '" + (accepted ? "OK" : "ERROR") + "'", Log.LogType.Info);
						if (accepted)
						{
							ThreadPool.QueueUserWorkItem(o1 => {

								Log.Write($"Before DeployPluginFromUrl", Log.LogType.Debug);
								if (!PluginManagerBase.DeployPluginFromUrl(fileName, splashInstance))
								{
									MessageBox.Show(LR.Get("Plugin download is not completed. Some device functions may work incorrectly. "), LR.Get("Plugin download "));
									_integrationLoadFailed = true;
								}
								Log.Write($"After DeployPluginFromUrl", Log.LogType.Debug);
								AfterInitHardwareInt();
								AfterInitHardwareThread();
							});
						}
						else
						{
							_integrationLoadFailed = true;
							AfterInitHardwareInt();
							AfterInitHardwareThread();
							return;
						}

				});
			});
		}

		// Logs the timeout in seconds and shows the user a message with a help link.
		private void NotifyPluginConnectionTimedOut(string intentName, TimeSpan timeout)
		{
			const string URL = @"https://help.example/support/70235/";
			Log.Write(string.Format(LR.Get("Failed to connect plugin '{0}' in {1} sec"), intentName, timeout.TotalSeconds), Log.LogType.Error);
			string message = string.Format(
				LR.Get(new System.Text.StringBuilder()
				.Append("Failed to run integration plugin for your mobile device.")
				.Append(" The application may not work correctly without the plugin.\n")
				.Append("How to solve the problem <a href=\"{0}\">read here</a>.\n")
				.Append("Restart the device.\n")
				.Append("If this message reappears after the restart, please contact technical support.")
				.ToString()),
				URL);
			string title = LR.Get("Failed to run integration plugin");
			MessageBox.ShowOK(message, title);
		}

		// Sizes in sp for the four default fonts: list, normal, bigger and large.
		private struct AppTextFontSize
		{
			internal int DefaultListFont;
			internal int DefaultNormalFont;
			internal int DefaultBiggerFont;
			internal int DefaultLargeFont;
			public AppTextFontSize(int defaultListFont, int defaultNormalFont, int defaultBiggerFont, int defaultLargeFont)
			{
				this.DefaultListFont = defaultListFont;
				this.DefaultNormalFont = defaultNormalFont;
				this.DefaultBiggerFont = defaultBiggerFont;
				this.DefaultLargeFont = defaultLargeFont;
			}
		}

		/// <summary>
		/// Устройства, для которых необходимо задать размер шрифтов отличный от стандартного.
		/// </summary>
		[Obsolete]
		private static readonly Dictionary<string, AppTextFontSize> _devicesWhichNeedChangeFontSize = new Dictionary<string, AppTextFontSize>()
		{
			{"newland nls-nquire", new AppTextFontSize(12 , 12 , 12, 16)},
			{"default", new AppTextFontSize(16 , 16 , 18, 20)},
			{"qualcomm msm8909", new AppTextFontSize(24 , 24 , 24, 24)},
			{"seuic autoid lim", new AppTextFontSize(14 , 14 , 16, 18) },
		};

		// Applies the "default" entry first, then overrides it when the table has an entry for the
		// lowercased "manufacturer model" pair. For example, manufacturer "Acme" with model "X1"
		// is looked up as "acme x1".
		private void InitDefaultFonts()
		{
			void ChangeFontSize(AppTextFontSize size)
			{
				FormStyle.CurrentStyle.DefaultListFont = new Alnotor.CompactForms.Font(DEFAULT_FONT_NAME, size.DefaultListFont, Android.Util.ComplexUnitType.Sp);
				FormStyle.CurrentStyle.DefaultNormalFont = new Alnotor.CompactForms.Font(DEFAULT_FONT_NAME, size.DefaultNormalFont, Android.Util.ComplexUnitType.Sp);
				FormStyle.CurrentStyle.DefaultBiggerFont = new Alnotor.CompactForms.Font(DEFAULT_FONT_NAME, size.DefaultBiggerFont, Android.Util.ComplexUnitType.Sp);
				FormStyle.CurrentStyle.DefaultLargeFont = new Alnotor.CompactForms.Font(DEFAULT_FONT_NAME, size.DefaultLargeFont, Android.Util.ComplexUnitType.Sp, Android.Graphics.TypefaceStyle.Bold);
			}

			string manufacturer = Android.OS.Build.Manufacturer.ToLowerInvariant();
			string model = Android.OS.Build.Model.ToLowerInvariant();

			ChangeFontSize(_devicesWhichNeedChangeFontSize.GetValueOrDefault("default"));

			//Для разных устройств задаём специфичные размеры.
			AppTextFontSize settings;
			if (_devicesWhichNeedChangeFontSize.TryGetValue(String.Join(" ", manufacturer, model), out settings))
			{
				ChangeFontSize(settings);
			}
		}

		// With defaults true, the current default sizes are written to preferences so later starts
		// use them. With defaults false, the stored sizes are read and each non-zero one is
		// applied. The mapping is list to ListFont, normalSmall to NormalFont, normal to
		// BiggerFont and large to LargeFont (bold). With only normal = 20 stored, BiggerFont
		// becomes 20 and the others keep their defaults.
		public override void ResetFonts(bool defaults = false)
		{
			base.ResetFonts(defaults);

			var defaultListFont = FormStyle.CurrentStyle.DefaultListFont.Size;
			var defaultNormalFont = FormStyle.CurrentStyle.DefaultNormalFont.Size;
			var defaultBiggerFont = FormStyle.CurrentStyle.DefaultBiggerFont.Size;
			var defaultLargeFont = FormStyle.CurrentStyle.DefaultLargeFont.Size;

			if (!defaults)
			{
				float listFont = 0, normalSmallFont = 0, normalFont = 0, largeFont = 0;

				SetFontSizesFromConfiguration(out listFont, out normalSmallFont, out normalFont, out largeFont);

				if (listFont != 0)
					defaultListFont = listFont;

				if (normalSmallFont != 0)
					defaultNormalFont = normalSmallFont;

				if (normalFont != 0)
					defaultBiggerFont = normalFont;

				if (largeFont != 0)
					defaultLargeFont = largeFont;
			}
			else
			{
				var prefs = Android.Preferences.PreferenceManager.GetDefaultSharedPreferences(Android.App.Application.Context);
				Android.Content.ISharedPreferencesEditor edit = prefs.Edit();
				edit.PutInt("normalSmall", (int)defaultNormalFont);
				edit.PutInt("normal", (int)defaultBiggerFont);
				edit.PutInt("large", (int)defaultLargeFont);
				edit.PutInt("list", (int)defaultListFont);
				edit.Commit();
			}

			FormStyle.CurrentStyle.ListFont = new Alnotor.CompactForms.Font(DEFAULT_FONT_NAME, defaultListFont, Android.Graphics.TypefaceStyle.Normal);
			FormStyle.CurrentStyle.NormalFont = new Alnotor.CompactForms.Font(DEFAULT_FONT_NAME, defaultNormalFont, Android.Graphics.TypefaceStyle.Normal);
			FormStyle.CurrentStyle.BiggerFont = new Alnotor.CompactForms.Font(DEFAULT_FONT_NAME, defaultBiggerFont, Android.Graphics.TypefaceStyle.Normal);
			FormStyle.CurrentStyle.LargeFont = new Alnotor.CompactForms.Font(DEFAULT_FONT_NAME, defaultLargeFont, Android.Graphics.TypefaceStyle.Bold);
		}

		private void InitHardKeyboard()
		{
			// Устройства Motorola MC32N0G Android 4.1.2 и
			// Alps/Nomi топовый Mini_Tablets_Nomi_Corsa_T096 Android 4.0.4 имеют Hard Keyboard и в не зависимости от конфигурации hardKeyboardHidden не активны по умолчанию. 
			// Работая с Google Keyboard в тач скрине, кнопки F1..F9, 0..9, Esc, Pg Up/Dn и т.п. очень редкие для Google клавиатуры трактуются как Hard Keyboard возбуждая KeyEvent-ы с Source.Keyboard, Device ID 0 и неизвестным ScanCode.
			// Из-за этого список катастрофически сокращается - набор символов фильтруется расширением SearchingIfNonDigit (по умолчанию для конфигурации скриптов "HW") по Source==0.
			// Чтобы этого избежать, принудительно устанавливаем Hard Keyboard !Active.
			// Однако водятся устройства, имеющие HardKeyboard корректно используя его для фильтрации событий от CommonDevice.Current, 
			// и чтобы работали F1..F9 (трактуемые сканером в некотором направлении), такой хард кейбоард надо устанавливать в Active
			var manufacturer = Android.OS.Build.Manufacturer.ToLowerInvariant();
			var model = Android.OS.Build.Model.ToLowerInvariant();
			var isActive = false;
			// The hard keyboard is marked active only for the two manufacturer and model pairs
			// below, one of them only when not on Jelly Bean. Every other device gets it inactive.
			switch (manufacturer)
			{
				case "motorola solutions":
					if (model == "mc32n0" && Android.OS.Build.VERSION.SdkInt != BuildVersionCodes.JellyBean)
						isActive = true;
					break;
				case "alps":
					if (model == "ww808_emmc")
						isActive = true;
					break;
			}
			SetHardKeyboard(isActive);
		}

		// Uses reflection on the status bar system service to reach its internal service object
		// and call setHardKeyboardEnabled. If any step is missing on this Android build it returns
		// quietly; errors are logged.
		private void SetHardKeyboard(bool isEnabled)
		{
			try
			{
				Java.Lang.Object defaultServiceGetter = this.GetSystemService("statusbar");
				if (defaultServiceGetter == null)
					return;
				var serviceGetMethod = defaultServiceGetter.Class.GetDeclaredMethods().Where(method => method.Name == "getService").FirstOrDefault();
				if (serviceGetMethod == null)
					return;

				serviceGetMethod.Accessible = true;
				var service = serviceGetMethod.Invoke(defaultServiceGetter);
				if (service == null)
					return;

				var isEnabledObj = new Java.Lang.Boolean(isEnabled);

				var setHardKeyboardMethod = service.Class.GetMethods().Where(method => method.Name == "setHardKeyboardEnabled").FirstOrDefault();
				if (setHardKeyboardMethod == null)
					return;

				setHardKeyboardMethod.Invoke(service, isEnabledObj);
			}
			catch (System.Exception e)
			{
				Log.Write("SetHardKeyboard", e);
			}
		}
	}
}
