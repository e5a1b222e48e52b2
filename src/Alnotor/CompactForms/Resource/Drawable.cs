using System;
using System.Collections.Generic;

namespace Alnotor.CompactForms.Resource
{
	public static class Drawable
	{
		public static int ic_add_white_36dp;
	}
}
