using System;
using System.Collections.Generic;

namespace Alnotor.Warehouse.Compact
{
	public static partial class MainApp
	{
		public static AppConfiguration Configuration { get; }
		public static Android.Content.Context Context { get; set; }
		public static string LaunchDirectory { get; }
		public static void InitLogger(Android.Content.Context context) { throw new System.NotImplementedException(); }
		public static void LoadDefaultConfiguration(Android.Content.Context context) { throw new System.NotImplementedException(); }
		public static void UpdateLocalization(bool arg) { throw new System.NotImplementedException(); }
	}
}
