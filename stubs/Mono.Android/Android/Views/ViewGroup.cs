// Android stand-in.
using System.Collections.Generic;
using System.Linq;

namespace Android.Views
{
	public abstract class ViewGroup : View, IViewParent
	{
		internal readonly List<View> Children = new List<View>();
		protected ViewGroup() { }
		protected ViewGroup(Android.Content.Context context) : base(context) { }
		internal List<View> Snapshot() { lock (Children) return Children.ToList(); }
		public int ChildCount { get { lock (Children) return Children.Count; } }
		public View GetChildAt(int index) { lock (Children) return index < Children.Count ? Children[index] : null; }
		public void AddView(View child) => AddView(child, -1, null);
		public virtual void AddView(View child, ViewGroup.LayoutParams @params) => AddView(child, -1, @params);
		public virtual void AddView(View child, int index, ViewGroup.LayoutParams @params)
		{
			(child.Parent as ViewGroup)?.RemoveView(child);
			lock (Children)
				Children.Insert(index < 0 || index > Children.Count ? Children.Count : index, child);
			child.Parent = this;
		}
		public virtual void RemoveAllViews()
		{
			lock (Children)
			{
				foreach (var child in Children)
					child.Parent = null;
				Children.Clear();
			}
		}
		public virtual void RemoveView(View view)
		{
			lock (Children)
				if (Children.Remove(view))
					view.Parent = null;
		}
		public class LayoutParams : Java.Lang.Object
		{
			public const int MatchParent = -1;
			public const int WrapContent = -2;
		}
		public class MarginLayoutParams : ViewGroup.LayoutParams
		{
		}
	}
}
