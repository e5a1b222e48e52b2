namespace Alnotor.Warehouse.Compact.Controls
{
	/// <summary>Draws the check boxes of list items; their size follows the screen density.</summary>
	public class CheckBoxRender
	{
		public static CheckBoxRender Instance { get; } = new CheckBoxRender();

		/// <summary>Side of a check box in pixels (24 dp).</summary>
		public int Size { get; private set; } = 24;

		public void InitializeBitmaps(Android.Content.Context context)
		{
			int dpi = (int)context.Resources.DisplayMetrics.DensityDpi;
			Size = 24 * (dpi > 0 ? dpi : 160) / 160;
		}
	}
}
