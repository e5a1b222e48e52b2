using System;
using System.Collections.Generic;

namespace Alnotor.Warehouse.Compact.Services
{
	public static class AuthorizationService
	{
		public static string ForceAuthPwd { get; }
		public static bool IsForceAuth { get; set; }
		public static bool TryAutoAuthorization() { throw new System.NotImplementedException(); }
		public static bool TryAutologin() { throw new System.NotImplementedException(); }
		public static bool TryForceAuthSecondLogin() { throw new System.NotImplementedException(); }
	}
}
