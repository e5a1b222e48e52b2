// Android stand-in. A view keeps its id, text, visibility and click listeners.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Android.Views
{
	public class View : Java.Lang.Object
	{
		public View() { }
		public View(Android.Content.Context context) { Context = context; }
		public Android.Content.Context Context { get; set; }
		public string ContentDescription { get; set; }
		public virtual int Id { get; set; }
		public IViewParent Parent { get; internal set; }
		public virtual ViewStates Visibility { get; set; }
		public bool Enabled { get; set; } = true;
		public event EventHandler Click;
		public bool Clickable => Click != null;
		internal virtual DeviceMenu OwnMenu => null;
		internal IEnumerable<View> Children() => this is ViewGroup group ? group.Snapshot() : Enumerable.Empty<View>();
		public virtual bool PerformClick()
		{
			// A disabled view gives false here; Android's performClick still runs the listener.
			if (Click == null || !Enabled)
				return false;
			Click(this, EventArgs.Empty);
			return true;
		}
		public View FindViewById(int id)
		{
			if (Id == id)
				return this;
			foreach (var child in Children())
			{
				var found = child.FindViewById(id);
				if (found != null)
					return found;
			}
			return null;
		}
		public virtual void SetFitsSystemWindows(bool fitSystemWindows) { }
		public void Invalidate() { }
	}
}
