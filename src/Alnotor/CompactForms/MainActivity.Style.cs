using System;

namespace Alnotor.CompactForms
{
	public abstract partial class MainActivity : AndroidX.AppCompat.App.AppCompatActivity
	{
		/// <summary>Smallest screen side of 600 dp or more.</summary>
		public bool IsTablet
		{
			get
			{
				var metrics = Resources.DisplayMetrics;
				return Math.Min(metrics.WidthPixels, metrics.HeightPixels) * 160.0 / Dpi(metrics) >= 600;
			}
		}

		/// <summary>Screen diagonal in inches.</summary>
		public double GetScreenSize()
		{
			var metrics = Resources.DisplayMetrics;
			return Math.Sqrt((double)metrics.WidthPixels * metrics.WidthPixels + (double)metrics.HeightPixels * metrics.HeightPixels) / Dpi(metrics);
		}

		static int Dpi(Android.Util.DisplayMetrics metrics) => (int)metrics.DensityDpi > 0 ? (int)metrics.DensityDpi : 160;

		/// <summary>Base part: the fonts in use go back to the style's defaults; a derived activity then applies stored sizes.</summary>
		public virtual void ResetFonts(bool defaults = false)
		{
			var style = FormStyle.CurrentStyle;
			style.ListFont = style.DefaultListFont;
			style.NormalFont = style.DefaultNormalFont;
			style.BiggerFont = style.DefaultBiggerFont;
			style.LargeFont = style.DefaultLargeFont;
		}
	}
}
