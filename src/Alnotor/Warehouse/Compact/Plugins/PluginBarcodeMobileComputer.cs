/*
 * Drives a barcode scanner that a separate plugin app's service provides. The factory builds the
 * intent and, unless told to ignore the package, pins it to the first matching service's package
 * and class. Bind starts the service connection. Connection's callbacks then record the plugin's
 * package name, turn the scanner on and set the connected event, or turn the scanner off and reset
 * the event. Turning the scanner on registers BarcodeReceiver for the intent action plus
 * ".BARCODE", and turning it off unregisters it.
 */
using System;
using System.Linq;
using System.Threading;
using Alnotor.Barcoding.Hardware;
using Alnotor.CompactForms;
using Android.Content;
using Android.OS;

namespace Alnotor.Warehouse.Compact.Plugins
{
	/// <summary>A device driven by a plugin app: the app binds the plugin's service; while bound, the plugin broadcasts
	/// each barcode as "&lt;intent&gt;.BARCODE" with the extra "barcode_string".</summary>
	public class PluginBarcodeMobileComputer : MobileComputer
	{
		readonly Intent _intent;
		readonly Connection _connection;
		readonly BarcodeReceiver _receiver;
		/// <summary>
		/// Set only between OnServiceConnected and OnServiceDisconnected; IsConnected and
		/// WaitForConnection read it.
		/// </summary>
		readonly ManualResetEventSlim _connected = new ManualResetEventSlim();
		/// <summary>
		/// Holds BindService's result, so a bind that returned false is tried again on the next
		/// Bind call.
		/// </summary>
		bool _bound;
		string _deviceName;

		PluginBarcodeMobileComputer(Context context, Intent intent) : base(context)
		{
			_intent = intent;
			_connection = new Connection(this);
			_receiver = new BarcodeReceiver(this);
		}

		public override string DeviceName => _deviceName ?? _intent.Action;
		public override bool IsConnected => _connected.IsSet;

		public static PluginBarcodeMobileComputer ConnectPluginMobileComputer(string intentName, bool ignorePackage)
		{
			var intent = new Intent(intentName);
			// When no service matches, the intent stays implicit, just as with ignorePackage.
			if (!ignorePackage)
			{
				var service = Common.Context.PackageManager.QueryIntentServices(intent, 0).FirstOrDefault();
				if (service != null)
					intent.SetComponent(new ComponentName(service.ServiceInfo.PackageName, service.ServiceInfo.Name));
			}
			return new PluginBarcodeMobileComputer(Common.Context, intent);
		}

		/// <summary>Connects when a service answers the intent; null when no plugin is installed.</summary>
		public static PluginBarcodeMobileComputer ConnectPluginMobileComputerByIntent(string intentName, bool ignorePackage)
		{
			if (!PluginManagerBase.FindPlugins(intentName))
				return null;
			var plugin = ConnectPluginMobileComputer(intentName, ignorePackage);
			// Binding does not wait; callers that need the service up use WaitForConnection.
			plugin.Bind();
			return plugin;
		}

		public bool WaitForConnection(TimeSpan timeout)
		{
			Bind();
			// Returns false when the timeout passes first; the binding stays in place and may
			// still connect later.
			return _connected.Wait(timeout);
		}

		void Bind()
		{
			if (!_bound)
				_bound = Context.BindService(_intent, _connection, Android.Content.Bind.AutoCreate);
		}

		protected override void SetScanner(bool on)
		{
			if (on)
				Context.RegisterReceiver(_receiver, new IntentFilter(_intent.Action + ".BARCODE"));
			else
				Context.UnregisterReceiver(_receiver);
		}

		public override void Dispose()
		{
			base.Dispose();
			// Unbinds only after a bind that succeeded; clearing _bound lets a later Bind bind
			// again.
			if (_bound)
				Context.UnbindService(_connection);
			_bound = false;
		}

		class Connection : Java.Lang.Object, IServiceConnection
		{
			readonly PluginBarcodeMobileComputer _owner;

			public Connection(PluginBarcodeMobileComputer owner)
			{
				_owner = owner;
			}

			public void OnServiceConnected(ComponentName name, IBinder service)
			{
				Log.Write("Plugin connected: " + name.PackageName, Log.LogType.Info);
				_owner._deviceName = name.PackageName;
				// The scanner is turned on before the event is set, so a thread released by
				// WaitForConnection finds it already on.
				_owner.TurnOnScanner(null);
				_owner._connected.Set();
			}

			public void OnServiceDisconnected(ComponentName name)
			{
				Log.Write("Plugin disconnected: " + name.PackageName, Log.LogType.Info);
				_owner.TurnOffScanner();
				_owner._connected.Reset();
			}
		}
	}
}
