/*
 * Parses a link to a base into its scheme, main host, alternative hosts and unescaped base id.
 * Every host and the id are checked; on a malformed link Parse throws or returns null, as
 * throwOnError asks.
 */
using System;
using System.Linq;

namespace Alnotor.Warehouse.Compact.Infrastructure.AppSelection
{
	/// <summary>A link to a base: scheme://host[:port][,althost[:port]...]/baseId.</summary>
	public class MSConnectionString
	{
		public string UrlScheme { get; private set; }
		public string MainHost { get; private set; }
		public string[] AltHosts { get; private set; }
		public bool HaveAltHosts => AltHosts.Length > 0;
		public string BaseIdentifierAsString { get; private set; }

		public static MSConnectionString Parse(string url, bool throwOnError)
		{
			try
			{
				int schemeEnd = url.IndexOf("://", StringComparison.Ordinal);
				int slash = url.IndexOf('/', schemeEnd + 3);
				// schemeEnd <= 0 rejects both a missing "://" and an empty scheme; a link with no
				// '/' after the hosts has no base id.
				if (schemeEnd <= 0 || slash < 0)
					throw new FormatException("No scheme, host or base id");
				var hosts = url.Substring(schemeEnd + 3, slash - schemeEnd - 3).Split(',');
				var id = url.Substring(slash + 1).TrimEnd('/');
				foreach (var host in hosts)
				{
					// Each host must parse as a bare http authority: an added path, query or user
					// info is rejected.
					if (!Uri.TryCreate("http://" + host, UriKind.Absolute, out var uri) || uri.PathAndQuery != "/" || uri.UserInfo != "")
						throw new FormatException("Bad host: " + host);
				}
				if (id.Length == 0 || id.Contains('/'))
					throw new FormatException("Bad base id: " + id);
				return new MSConnectionString { UrlScheme = url.Substring(0, schemeEnd), MainHost = hosts[0], AltHosts = hosts.Skip(1).ToArray(), BaseIdentifierAsString = Uri.UnescapeDataString(id) };
			}
			catch (FormatException ex)
			{
				// Only FormatException is caught here.
				if (throwOnError)
					throw new FormatException("Malformed link to a base: " + url + " (" + ex.Message + ")", ex);
				return null;
			}
		}
	}
}
