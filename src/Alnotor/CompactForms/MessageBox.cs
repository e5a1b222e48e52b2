using System;
using System.Collections.Generic;

namespace Alnotor.CompactForms
{
	public static class MessageBox
	{
		public static void Show(string text) { throw new System.NotImplementedException(); }
		public static void Show(string text, string caption) { throw new System.NotImplementedException(); }
		public static void Show(string text, string caption, MessageBoxButtons buttons, string[] buttonTexts, System.Action<DialogResult> callback) { throw new System.NotImplementedException(); }
		public static void Show(Android.Content.Context owner, string text, string caption, MessageBoxButtons buttons, System.Action<bool> callback) { throw new System.NotImplementedException(); }
		public static DialogResult ShowAndWaitResult(Android.Content.Context owner, string text, string caption, MessageBoxButtons buttons) { throw new System.NotImplementedException(); }
		public static void ShowOK(string text, string caption) { throw new System.NotImplementedException(); }
	}
}
