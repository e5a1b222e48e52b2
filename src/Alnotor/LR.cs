using System;
using System.Collections.Generic;

namespace Alnotor
{
	public static class LR
	{
		public static LocalizationAssets CurrentLocalizationAssets { get; }
		public static string Get(string text) { throw new System.NotImplementedException(); }
		public static string GetLog(string text) { throw new System.NotImplementedException(); }
		public static void Initialize(string documentsPath) { throw new System.NotImplementedException(); }
		public static void InitializeAssets() { throw new System.NotImplementedException(); }
		public static void InitializeBaseOnly(string documentsPath) { throw new System.NotImplementedException(); }
		public static void LoadLocalizationFromAssembly(System.Reflection.Assembly assembly) { throw new System.NotImplementedException(); }
	}
}
