using System;
using System.Collections.Generic;

namespace Alnotor.CompactForms
{
	public static class TextMarkup
	{
		public static string CssStyleFolderDB { get; set; }
		public static bool HasMarkuper { get; }
		public static void OnGlobalTouchEvent(Android.Views.MotionEvent ev) { throw new System.NotImplementedException(); }
	}
}
