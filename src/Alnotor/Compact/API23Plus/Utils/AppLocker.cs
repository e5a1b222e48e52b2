using System;
using System.Collections.Generic;

namespace Alnotor.Compact.API23Plus.Utils
{
	public static class AppLocker
	{
		public static void SetLockTaskAppIfNeed() { throw new System.NotImplementedException(); }
		public static void UnregisterLockAcquired() { throw new System.NotImplementedException(); }
	}
}
