using System;
using System.Collections.Generic;

namespace Alnotor.CompactForms
{
	public enum DialogResult
	{
		Neutral,
		Ok,
		Yes,
	}
}
