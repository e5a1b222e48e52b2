using System.IO;
using System.Text.Json;

namespace Alnotor.Connectivity.CloudLite
{
	/// <summary>What the cloud server issued to this device for one base: the base folder's CloudLiteBaseInfo.json.</summary>
	public class CloudLiteInfo
	{
		public string ClientPrivateKey { get; set; }
		public string ClientPublicKey { get; set; }
		public string CloudToken { get; set; }
		public string ConnectionUrl { get; set; }
		public string InternetExchangeMode { get; set; }
		public string ServerPublicKey { get; set; }

		public static CloudLiteInfo Load(string fileName) => JsonSerializer.Deserialize<CloudLiteInfo>(File.ReadAllText(fileName), JsonSerializerOptions.Web);

		public void Save(string fileName) => File.WriteAllText(fileName, JsonSerializer.Serialize(this, JsonSerializerOptions.Web));
	}
}
