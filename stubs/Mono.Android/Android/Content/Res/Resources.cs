// Android stand-in.
namespace Android.Content.Res
{
	public class Resources : Java.Lang.Object
	{
		public virtual Configuration Configuration { get; } = new Configuration { Orientation = Orientation.Portrait };
		public virtual Android.Util.DisplayMetrics DisplayMetrics
		{
			get
			{
				var metrics = new Android.Util.DisplayMetrics();
				new Android.Views.Display().GetMetrics(metrics);
				return metrics;
			}
		}
		/// <summary>
		/// Every id gives 48, and UpdateConfiguration and ResolveAttribute below do nothing.
		/// </summary>
		public virtual int GetDimensionPixelSize(int id) => 48;
		public virtual void UpdateConfiguration(Configuration config, Android.Util.DisplayMetrics metrics) { }
		public sealed class Theme : Java.Lang.Object
		{
			public bool ResolveAttribute(int resid, Android.Util.TypedValue outValue, bool resolveRefs) => false;
		}
	}
}
