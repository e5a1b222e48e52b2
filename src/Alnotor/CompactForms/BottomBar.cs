using System;
using System.Collections.Generic;

namespace Alnotor.CompactForms
{
	public class BottomBar : Android.Widget.LinearLayout
	{
		public BottomBar(Android.Content.Context context) : base(context) { }
	}
}
