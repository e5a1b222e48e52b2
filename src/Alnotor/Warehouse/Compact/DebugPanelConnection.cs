using System;
using System.Net.Sockets;

namespace Alnotor.Warehouse.Compact
{
	/// <summary>A connection to the developer's debug panel (appSettings DebugPanelAddress); MainApp.Resume makes it only when the android/debug setting is true.</summary>
	public class DebugPanelConnection
	{
		private readonly TcpClient _client;

		public DebugPanelConnection()
		{
			try
			{
				var address = new Uri(MainApp.Configuration.AppSettings["DebugPanelAddress"]);
				_client = new TcpClient();
				_client.Connect(address.Host, address.Port);
				Log.Write("Debug panel connected: " + address, Log.LogType.Info);
			}
			catch (Exception e)
			{
				Log.Write("Debug panel", e, Log.LogType.Warning);
			}
		}

		public bool IsPanelConnected => _client != null && _client.Connected;

		public void Dispose()
		{
			_client?.Dispose();
		}
	}
}
