// Android stand-in. Builds views from the app's layout XML (output folder MobileSMARTS/Resources/layout/NAME.xml, NAME from the app's
// Resource.Layout): element names are view class names, android:id "@+id/x" takes the app's Resource.Id.x.
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.App;
using Android.Widget;

namespace Android.Views
{
	public class LayoutInflater : Java.Lang.Object
	{
		static readonly XNamespace A = "http://schemas.android.com/apk/res/android";
		static System.Collections.Generic.List<Type> views;
		Android.Content.Context context;
		public static LayoutInflater From(Android.Content.Context context) => new LayoutInflater { context = context };

		static Type Resource(string kind) => Host.AppTypes().First(t => t.FullName == "MobileSMARTS.Resource+" + kind);

		public virtual View Inflate(int resource, ViewGroup root)
		{
			var name = Resource("Layout").GetFields().First(f => (int)f.GetValue(null) == resource).Name;
			var view = Build(XElement.Load(Path.Combine(AppContext.BaseDirectory, "MobileSMARTS", "Resources", "layout", name + ".xml")));
			// Android returns root when attaching to it; this returns the inflated view either
			// way.
			root?.AddView(view);
			return view;
		}

		View Build(XElement e)
		{
			if (e.Name.LocalName == "include")
				return Inflate((int)Resource("Layout").GetField(((string)e.Attribute("layout")).Split('/')[1]).GetValue(null), null);
			var name = e.Name.LocalName.ToLowerInvariant();
			views ??= Host.AppTypes().Concat(typeof(View).Assembly.GetTypes()).Where(t => typeof(View).IsAssignableFrom(t)).ToList();
			var type = views.OrderBy(t => t.FullName.ToLowerInvariant() == name ? 0 : 1).First(t => t.FullName.ToLowerInvariant() == name || t.Name.ToLowerInvariant() == name.Split('.').Last());
			var view = (View)(type.GetConstructor(new[] { typeof(Android.Content.Context) }) != null ? Activator.CreateInstance(type, context) : Activator.CreateInstance(type));
			view.Context = context;
			var id = (string)e.Attribute(A + "id");
			if (id != null)
				view.Id = (int)Resource("Id").GetField(id.Split('/')[1]).GetValue(null);
			if (view is TextView text)
			{
				text.Text = (string)e.Attribute(A + "text") ?? "";
				text.Hint = (string)e.Attribute(A + "hint");
			}
			view.ContentDescription = (string)e.Attribute(A + "contentDescription");
			// Only id, text, hint, contentDescription and visibility are read; other attributes
			// are ignored.
			view.Visibility = (string)e.Attribute(A + "visibility") switch { "gone" => ViewStates.Gone, "invisible" => ViewStates.Invisible, _ => ViewStates.Visible };
			foreach (var child in e.Elements())
				((ViewGroup)view).AddView(Build(child));
			return view;
		}
	}
}
