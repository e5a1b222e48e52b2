using System;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using Alnotor.Compact.Hardware;
using Alnotor.Infrastructure.Data;

namespace Alnotor.Connectivity.CloudLite
{
	/// <summary>Calls to the cloud server (ConnectionUrl) of the open cloud base: each carries the token and the device id, signed with the client's private key.</summary>
	public class CloudLiteHelper
	{
		public static CloudLiteHelper Instance { get; } = new CloudLiteHelper();

		public string ClientPrivateKey { get; set; }
		public string ClientPublicKey { get; set; }
		public string CloudToken { get; set; }
		public string ConnectionUrl { get; set; }
		public string OldDataServerUrl { get; set; }
		public string ServerPublicKey { get; set; }

		public string GetServerInternetExchangeMode() => Encoding.UTF8.GetString(Get("mode", null));

		/// <summary>Gets ConnectionUrl/path; credentials ("login:password MD5") go as Basic authorization. A refused token throws UnauthorizedAccessException.</summary>
		public byte[] Get(string path, string credentials)
		{
			return DataStorage.Invoke("Cloud " + path, () =>
			{
				var device = CommonDevice.GetDeviceId();
				using var key = RSA.Create();
				key.ImportPkcs8PrivateKey(Convert.FromBase64String(ClientPrivateKey), out _);
				var request = new HttpRequestMessage(HttpMethod.Get, ConnectionUrl.TrimEnd('/') + "/" + path);
				request.Headers.Add("X-Token", CloudToken);
				request.Headers.Add("X-Device", device);
				request.Headers.Add("X-Signature", Convert.ToBase64String(key.SignData(Encoding.UTF8.GetBytes(CloudToken + device), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1)));
				return DataStorage.Receive(DataStorage.Http, request, credentials, LR.Get("The cloud server does not accept the token of this device."));
			});
		}
	}
}
