using System;
using System.Collections.Generic;

namespace Alnotor.CompactForms
{
	public static class TextBlock
	{
		public static event OnDirectionCallback OnUrlDirection;
		public static void ClearCache() { throw new System.NotImplementedException(); }
	}
}
