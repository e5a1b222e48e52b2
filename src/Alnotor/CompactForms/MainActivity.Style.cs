using System;
using System.Collections.Generic;

namespace Alnotor.CompactForms
{
	public abstract partial class MainActivity : AndroidX.AppCompat.App.AppCompatActivity
	{
		public bool IsTablet { get; }
		public double GetScreenSize() { throw new System.NotImplementedException(); }
		public virtual void ResetFonts(bool defaults = false) { throw new System.NotImplementedException(); }
	}
}
