using System;
using System.Collections.Generic;

namespace Alnotor.CompactForms
{
	public enum MessageBoxButtons
	{
		OK,
		YesNo,
		YesNoNeverAsk,
	}
}
