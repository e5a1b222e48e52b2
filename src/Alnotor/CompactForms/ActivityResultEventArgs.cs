using System;
using System.Collections.Generic;

namespace Alnotor.CompactForms
{
	public class ActivityResultEventArgs : EventArgs
	{
		public int RequestCode { get; }
		public Android.App.Result ResultCode { get; }
	}
}
