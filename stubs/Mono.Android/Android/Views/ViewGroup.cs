// Android stand-in.
using System.Collections.Generic;
using System.Linq;

namespace Android.Views
{
	public abstract class ViewGroup : View, IViewParent
	{
		readonly List<View> children = new List<View>();
		protected ViewGroup() { }
		protected ViewGroup(Android.Content.Context context) : base(context) { }
		internal List<View> Snapshot() { lock (children) return children.ToList(); }
		public int ChildCount { get { lock (children) return children.Count; } }
		public View GetChildAt(int index) { lock (children) return index < children.Count ? children[index] : null; }
		public void AddView(View child) => AddView(child, -1, null);
		public virtual void AddView(View child, ViewGroup.LayoutParams @params) => AddView(child, -1, @params);
		/// <summary>
		/// A child that already has a parent is moved, and an index past the end appends; Android
		/// throws for both.
		/// </summary>
		public virtual void AddView(View child, int index, ViewGroup.LayoutParams @params)
		{
			(child.Parent as ViewGroup)?.RemoveView(child);
			lock (children)
				children.Insert(index < 0 || index > children.Count ? children.Count : index, child);
			child.Parent = this;
		}
		public virtual void RemoveAllViews()
		{
			lock (children)
			{
				foreach (var child in children)
					child.Parent = null;
				children.Clear();
			}
		}
		public virtual void RemoveView(View view)
		{
			lock (children)
				if (children.Remove(view))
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
