using System;
using System.Collections.Generic;

namespace Alnotor.Warehouse.Compact
{
	public class Splash : Android.App.Activity
	{
		public static void Close(bool arg) { throw new System.NotImplementedException(); }
		public static bool SetMessage(string text) { throw new System.NotImplementedException(); }
		public static Splash WaitForInstance() { throw new System.NotImplementedException(); }
	}
}
