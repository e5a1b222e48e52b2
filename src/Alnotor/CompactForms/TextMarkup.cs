namespace Alnotor.CompactForms
{
	/// <summary>Markup (styled) text of the forms.</summary>
	public static class TextMarkup
	{
		/// <summary>Folder of the open base whose CSS styles markup text uses; empty while no base is open.</summary>
		public static string CssStyleFolderDB { get; set; }

		/// <summary>Markup can be rendered once the forms have a style (fonts and colours).</summary>
		public static bool HasMarkuper => FormStyle.CurrentStyle != null;

		/// <summary>Links in markup take their own taps (TextBlock); no global touch tracking is needed.</summary>
		public static void OnGlobalTouchEvent(Android.Views.MotionEvent ev)
		{
		}
	}
}
