using System;
using System.Collections.Generic;

namespace Alnotor.CompactForms
{
	public abstract partial class MainActivity : AndroidX.AppCompat.App.AppCompatActivity
	{
		protected bool NeedIgnoreCancelledKey(Android.Views.KeyEvent e) { throw new System.NotImplementedException(); }
		protected Android.Views.KeyEvent RemapKey(Android.Views.KeyEvent e) { throw new System.NotImplementedException(); }
		protected bool keyEventInternal(Android.Views.KeyEvent e) { throw new System.NotImplementedException(); }
	}
}
