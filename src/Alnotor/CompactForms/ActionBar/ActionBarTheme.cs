using System;
using System.Collections.Generic;

namespace Alnotor.CompactForms.ActionBar
{
	public enum ActionBarTheme
	{
		Custom,
	}
}
