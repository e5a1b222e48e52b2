// Stand-in for the cloud server. Data folder (Program.DataDir): bases/<id>/clients.txt, "token clientPublicKey" per
// device the base was issued to (remove a line to revoke); bases/<id>/auth.txt (Bases.cs): credentials that also get
// the configuration. POST /cloud/<id>/clients?device=D issues a token: the base id encrypted for D (DeviceCipher.DecryptForDevice).
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace AppServer
{
	static class Cloud
	{
		static bool Accepts(string folder, HttpRequest request)
		{
			string token = request.Headers["X-Token"], clients = Path.Combine(folder, "clients.txt");
			var line = File.Exists(clients) ? File.ReadLines(clients).FirstOrDefault(l => l.Split(' ')[0] == token) : null;
			var key = RSA.Create();
			if (line != null)
				key.ImportSubjectPublicKeyInfo(Convert.FromBase64String(line.Split(' ')[1]), out _);
			return line != null && key.VerifyData(Encoding.UTF8.GetBytes(token + request.Headers["X-Device"]), Convert.FromBase64String(request.Headers["X-Signature"]), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1)
				|| Bases.BasicAuthorization(folder) is string credentials && request.Headers.Authorization == credentials;
		}

		public static void Map(WebApplication app)
		{
			app.MapPost("/cloud/{id}/clients", (string id, string device, HttpRequest request) =>
			{
				var client = RSA.Create(2048);
				var nonce = RandomNumberGenerator.GetBytes(12);
				byte[] text = Encoding.UTF8.GetBytes(id), tag = new byte[16], cipher = new byte[text.Length];
				new AesGcm(SHA256.HashData(Encoding.UTF8.GetBytes(device)), 16).Encrypt(nonce, text, cipher, tag);
				var token = Convert.ToBase64String([.. nonce, .. tag, .. cipher]);
				var publicKey = Convert.ToBase64String(client.ExportSubjectPublicKeyInfo());
				File.AppendAllText(Path.Combine(Bases.Base(id), "clients.txt"), token + " " + publicKey + "\n");
				return Results.Json(new
				{
					ClientPrivateKey = Convert.ToBase64String(client.ExportPkcs8PrivateKey()),
					ClientPublicKey = publicKey,
					CloudToken = token,
					ConnectionUrl = $"{request.Scheme}://{request.Host}/cloud"
				});
			});
			app.MapGet("/cloud/mode", () => "v2");
			app.MapGet("/cloud/{id}/configuration", (string id, HttpRequest request) =>
			{
				var folder = Bases.Base(id);
				if (!Accepts(folder, request))
					return Results.Unauthorized();
				return Bases.ConfigurationZip(folder);
			});
		}
	}
}
