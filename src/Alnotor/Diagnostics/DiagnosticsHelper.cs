using System;
using System.Collections.Generic;

namespace Alnotor.Diagnostics
{
	public static class DiagnosticsHelper
	{
		public static void SetNewLog() { throw new System.NotImplementedException(); }
	}
}
