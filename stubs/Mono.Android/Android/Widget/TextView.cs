// Android stand-in.
using System;

namespace Android.Widget
{
	public class TextView : Android.Views.View
	{
		string text = "";
		public TextView() { }
		public TextView(Android.Content.Context context) : base(context) { }
		public virtual string Text
		{
			get => text;
			set
			{
				if (text == (value ?? ""))
					return;
				text = value ?? "";
				TextChanged?.Invoke(this, EventArgs.Empty);
			}
		}
		public string Hint { get; set; }
		public event EventHandler TextChanged;
	}
}
