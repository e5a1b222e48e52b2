using Alnotor.CompactForms;
using Android.Widget;

namespace Alnotor.Warehouse
{
	/// <summary>A short message over the screen that goes away by itself.</summary>
	public static class Baloon
	{
		/// <summary>Shows the message even while other messages are held back.</summary>
		public static void ShowErrorAnyway(string message, int exposureTime = 0)
		{
			Log.Write(message, Log.LogType.Warning);
			FormStack.InvokeIfNeeded(() => Toast.MakeText(FormStack.OwnerForm, message, ToastLength.Long).Show(), false);
		}
	}
}
