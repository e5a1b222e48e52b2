using System;
using System.Collections.Generic;

namespace Alnotor.CompactForms
{
	public class MyCustomProgressDialog
	{
		public void Dismiss() { throw new System.NotImplementedException(); }
		public static MyCustomProgressDialog ShowDialog(string title, int arg2) { throw new System.NotImplementedException(); }
	}
}
