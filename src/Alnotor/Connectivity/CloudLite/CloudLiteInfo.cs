using System;
using System.Collections.Generic;

namespace Alnotor.Connectivity.CloudLite
{
	public class CloudLiteInfo
	{
		public string ClientPrivateKey { get; set; }
		public string ClientPublicKey { get; set; }
		public string CloudToken { get; set; }
		public string ConnectionUrl { get; set; }
		public string InternetExchangeMode { get; set; }
		public string ServerPublicKey { get; set; }
		public static CloudLiteInfo Load(string fileName) { throw new System.NotImplementedException(); }
	}
}
