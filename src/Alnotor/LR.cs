using System;
using System.Collections.Generic;

namespace Alnotor
{
	public static partial class LR
	{
		public static string Get(string text) { throw new System.NotImplementedException(); }
		public static string GetLog(string text) { throw new System.NotImplementedException(); }
		public static void InitializeAssets() { throw new System.NotImplementedException(); }
		public static void LoadLocalizationFromAssembly(System.Reflection.Assembly assembly) { throw new System.NotImplementedException(); }
	}
}
