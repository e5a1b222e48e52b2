using System;
using System.Collections.Generic;

namespace Alnotor.CompactForms
{
	public class ProgressMessage
	{
		public ProgressMessage(string text) { }
		public ProgressMessage(string text, bool cancelable, bool flag, string cancelText) { }
		public ProgressMessage(string text, bool cancelable, bool flag, string cancelText, System.Action onCancel) { }
		public bool Indeterminate { get; set; }
		public int ProgressValue { get; set; }
		public void Hide() { throw new System.NotImplementedException(); }
		public void Show() { throw new System.NotImplementedException(); }
	}
}
