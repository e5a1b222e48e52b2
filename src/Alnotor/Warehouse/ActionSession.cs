using System;
using System.Collections.Generic;

namespace Alnotor.Warehouse
{
	public class ActionSession
	{
		public static ActionSession ActiveSession { get; }
		public Document Document { get; }
		public Android.Views.ViewGroup Workspace { get; }
	}
}
