using System;
using System.Collections.Generic;

namespace Alnotor.Connectivity.CloudLite
{
	public class CloudLiteHelper
	{
		public string ClientPrivateKey { get; set; }
		public string ClientPublicKey { get; set; }
		public string CloudToken { get; set; }
		public string ConnectionUrl { get; set; }
		public static CloudLiteHelper Instance { get; }
		public string OldDataServerUrl { get; set; }
		public string ServerPublicKey { get; set; }
		public string GetServerInternetExchangeMode() { throw new System.NotImplementedException(); }
	}
}
