using System;
using System.Security.Cryptography;
using System.Text;
using Alnotor.Compact.Hardware;

namespace Alnotor.Licensing
{
	/// <summary>
	/// Values the cloud server encrypts for one device: base64 of nonce (12 bytes), tag (16 bytes) and AES-GCM text,
	/// the key being the SHA-256 of the device id.
	/// </summary>
	public static class DeviceCipher
	{
		public static string DecryptForDevice(string value) => DecryptForDevice(value, CommonDevice.GetDeviceId());

		/// <summary>A value encrypted for another device throws a CryptographicException.</summary>
		public static string DecryptForDevice(string value, string deviceId)
		{
			var data = Convert.FromBase64String(value);
			var text = new byte[data.Length - 28];
			using var aes = new AesGcm(SHA256.HashData(Encoding.UTF8.GetBytes(deviceId)), 16);
			aes.Decrypt(data.AsSpan(0, 12), data.AsSpan(28), data.AsSpan(12, 16), text);
			return Encoding.UTF8.GetString(text);
		}
	}
}
