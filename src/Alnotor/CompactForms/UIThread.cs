using System;
using System.Collections.Generic;

namespace Alnotor.CompactForms
{
	public class UIThread
	{
		public void Post(System.Action action) { throw new System.NotImplementedException(); }
		public static UIThread Run(System.Action<UIThread> body) { throw new System.NotImplementedException(); }
		public void Stop() { throw new System.NotImplementedException(); }
	}
}
