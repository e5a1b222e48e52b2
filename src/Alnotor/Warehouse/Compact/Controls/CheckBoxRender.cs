using System;
using System.Collections.Generic;

namespace Alnotor.Warehouse.Compact.Controls
{
	public class CheckBoxRender
	{
		public static CheckBoxRender Instance { get; }
		public void InitializeBitmaps(Android.Content.Context context) { throw new System.NotImplementedException(); }
	}
}
