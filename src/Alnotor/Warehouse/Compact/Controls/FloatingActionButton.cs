using System;
using Android.Views;
using Android.Widget;

namespace Alnotor.Warehouse.Compact.Controls
{
	/// <summary>A round button floating over the forms: Default scans, NewOp starts a new operation.</summary>
	public class FloatingActionButton
	{
		private readonly string _name;
		private ImageView _button;
		private Android.Graphics.Drawables.Drawable _drawable;
		private bool _shown;

		private FloatingActionButton(string name)
		{
			_name = name;
		}

		public static FloatingActionButton Default { get; } = new FloatingActionButton("Scan");
		public static FloatingActionButton NewOp { get; } = new FloatingActionButton("New operation");

		/// <summary>The app's folder on the device, set at start-up.</summary>
		public static string DbDirectory { get; set; }

		/// <summary>Raised (off the UI thread) when the button is tapped; forms subscribe while they use it. Without one, the scan button scans with the camera.</summary>
		public event EventHandler Click;

		public Android.Graphics.Color CustomBackgroundColor { get; set; }
		public Android.Graphics.Drawables.Drawable FloatingButtonDrawable => _drawable;

		/// <summary>Adds the button to the parent, above the anchor view.</summary>
		public void Create(Android.Content.Context context, ViewGroup parent, int anchorViewId, int soundResId, int index)
		{
			var layoutParams = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
			layoutParams.AddRule(LayoutRules.Above, anchorViewId);
			_button = new ImageView { Context = context, ContentDescription = LR.Get(_name), Id = Alnotor.CompactForms.Common.GetNextId() };
			_button.Click += (s, e) => System.Threading.ThreadPool.QueueUserWorkItem(x => RaiseFloatingButtonClickEvent());
			parent.AddView(_button, layoutParams);
			Update();
		}

		private void Update()
		{
			if (_button == null)
				return;
			bool visible = _shown;
			Alnotor.CompactForms.FormStack.InvokeIfNeeded(() => _button.Visibility = visible ? ViewStates.Visible : ViewStates.Gone, false);
		}

		public void Show()
		{
			_shown = true;
			Update();
		}

		public void Hide()
		{
			_shown = false;
			Update();
		}

		public void RaiseFloatingButtonClickEvent()
		{
			try
			{
				var click = Click;
				if (click != null)
					click(this, EventArgs.Empty);
				else if (this == Default)
					Alnotor.CompactForms.FormStack.OwnerForm?.GlobalCameraClick();
			}
			catch (Exception e)
			{
				Log.Write("Floating button", e);
			}
		}

		public void SetFloatingButtonDrawable(Android.Graphics.Drawables.Drawable drawable)
		{
			_drawable = drawable;
		}

		/// <summary>The button shows the image resource instead of a set drawable (images are not drawn here).</summary>
		public void SetFloatingButtonResourceImage(int resId)
		{
			_drawable = null;
		}
	}
}
