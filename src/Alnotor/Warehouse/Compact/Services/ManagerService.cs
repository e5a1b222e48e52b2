/*
 * Fetches a base's registry entry as raw text from manager/bases/{id} under the manager server's
 * root.
 */
using System;
using System.Net.Http;
using Alnotor.Infrastructure.Data;

namespace Alnotor.Warehouse.Compact.Services
{
	/// <summary>The manager server: knows the registry entry of each base it serves.</summary>
	public class ManagerService
	{
		readonly Uri _root;

		ManagerService(Uri root)
		{
			_root = root;
		}

		public string AddressPort => _root.Authority;
		public int Timeout { get; set; } = 10000;

		public static ManagerService GetService(string url) => new ManagerService(new Uri(new Uri(url), "/"));

		public string GetServerAppInstanceById(string id)
		{
			return DataStorage.Invoke("GetServerAppInstanceById " + id, () =>
			{
				using var client = new HttpClient { Timeout = TimeSpan.FromMilliseconds(Timeout) };
				// The id is escaped, so a '/' in it stays inside one path segment.
				using var response = client.Send(new HttpRequestMessage(HttpMethod.Get, new Uri(_root, "manager/bases/" + Uri.EscapeDataString(id))));
				// A non-success status throws, so the raw text is returned only on success.
				response.EnsureSuccessStatusCode();
				return response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
			});
		}
	}
}
