using System;
using System.Collections.Generic;

namespace Alnotor.CompactForms
{
	public static class WaitMessage
	{
		public static void Hide(Android.Content.Context context) { throw new System.NotImplementedException(); }
		public static void Show(string text, Android.Content.Context context) { throw new System.NotImplementedException(); }
	}
}
