using System;
using System.Collections.Generic;

namespace Alnotor.CompactForms
{
	public static class Common
	{
		public static Android.Content.Context ActiveContext { get; }
		public static string AppBaseId { get; set; }
		public static Android.Content.Context Context { get; set; }
		public static bool IsArrows { get; set; }
		public static int GetNextId() { throw new System.NotImplementedException(); }
		public static void LinkerDoNotLink(Android.Content.Context context) { throw new System.NotImplementedException(); }
		public static void RunOnStartup() { throw new System.NotImplementedException(); }
	}
}
