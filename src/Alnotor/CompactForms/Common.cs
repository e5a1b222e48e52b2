using System.Threading;

namespace Alnotor.CompactForms
{
	public static class Common
	{
		static int lastId = 0x00100000;

		/// <summary>The context to show messages in: the owner activity once it exists.</summary>
		public static Android.Content.Context ActiveContext => (Android.Content.Context)FormStack.OwnerForm ?? Context;
		public static string AppBaseId { get; set; }
		public static Android.Content.Context Context { get; set; }
		public static bool IsArrows { get; set; }

		/// <summary>A view id unique in the app and apart from the resource ids (0x7f......).</summary>
		public static int GetNextId() => Interlocked.Increment(ref lastId);

		/// <summary>On a device it keeps the linker from removing types used by reflection only; here nothing is trimmed.</summary>
		public static void LinkerDoNotLink(Android.Content.Context context)
		{
		}

		public static void RunOnStartup() => FormStack.UpdateDisplayMetricsParams();
	}
}
