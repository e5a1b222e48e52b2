/*
 * Carries the request code and result code of a finished activity result.
 */
using System;

namespace Alnotor.CompactForms
{
	public class ActivityResultEventArgs : EventArgs
	{
		public ActivityResultEventArgs(int requestCode, Android.App.Result resultCode)
		{
			RequestCode = requestCode;
			ResultCode = resultCode;
		}

		public int RequestCode { get; }
		public Android.App.Result ResultCode { get; }
	}
}
