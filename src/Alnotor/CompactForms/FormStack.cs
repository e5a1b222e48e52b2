using System;
using System.Collections.Generic;

namespace Alnotor.CompactForms
{
	public static class FormStack
	{
		public static MainActivity OwnerForm { get; set; }
		public static FormSession Session { get; }
		public static int StackCount { get; }
		public static event EventHandler Closed;
		public static event EventHandler Opened;
		public static void ClearFormStack() { throw new System.NotImplementedException(); }
		public static void DefferedInvalidateAllViews(int count, int delayMilliseconds) { throw new System.NotImplementedException(); }
		public static void InvokeIfNeeded(System.Threading.ThreadStart action, bool wait) { throw new System.NotImplementedException(); }
		public static void Show(Type formType) { throw new System.NotImplementedException(); }
		internal static void Close(Form form) { throw new System.NotImplementedException(); }
		public static void UpdateDisplayMetricsParams() { throw new System.NotImplementedException(); }
	}
}
