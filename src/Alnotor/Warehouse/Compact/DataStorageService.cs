/*
 * Sends HTTP requests to a base's data server through DataStorage, using one client with a
 * ten-second timeout. ResetDataService swaps in a fresh client and only then disposes the old one.
 */
using System;
using System.Net.Http;
using Alnotor.Infrastructure.Data;
using Alnotor.Warehouse.Compact.Infrastructure.AppSelection;

namespace Alnotor.Warehouse.Compact
{
	/// <summary>Calls to the data server of a base (its DataServerUrl).</summary>
	public class DataStorageService
	{
		HttpClient _client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };

		public void ResetDataService()
		{
			var old = _client;
			_client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
			old.Dispose();
		}

		/// <summary>Gets DataServerUrl/path; a 401 answer throws UnauthorizedAccessException.</summary>
		public byte[] Get(AppInstanceInfo info, string path)
		{
			return DataStorage.Invoke("Get " + path, () =>
			{
				// Trailing slashes are trimmed so exactly one "/" joins the server URL and the
				// path.
				var request = new HttpRequestMessage(HttpMethod.Get, info.DataServerUrl.TrimEnd('/') + "/" + path);
				return DataStorage.Receive(_client, request, info.Credentials, LR.Get("The data server asks for authorization."));
			});
		}
	}
}
