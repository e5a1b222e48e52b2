using System;
using System.Collections.Generic;

namespace Alnotor.Warehouse.Compact.Controls
{
	public class FloatingActionButton
	{
		public Android.Graphics.Color CustomBackgroundColor { get; set; }
		public static string DbDirectory { get; set; }
		public static FloatingActionButton Default { get; }
		public Android.Graphics.Drawables.Drawable FloatingButtonDrawable { get; }
		public static FloatingActionButton NewOp { get; }
		public void Create(Android.Content.Context context, Android.Views.ViewGroup parent, int anchorViewId, int soundResId, int index) { throw new System.NotImplementedException(); }
		public void Hide() { throw new System.NotImplementedException(); }
		public void RaiseFloatingButtonClickEvent() { throw new System.NotImplementedException(); }
		public void SetFloatingButtonDrawable(Android.Graphics.Drawables.Drawable drawable) { throw new System.NotImplementedException(); }
		public void SetFloatingButtonResorceImage(int resId) { throw new System.NotImplementedException(); }
		public void Show() { throw new System.NotImplementedException(); }
	}
}
