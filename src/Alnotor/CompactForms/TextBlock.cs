namespace Alnotor.CompactForms
{
	/// <summary>
	/// Text with links (&lt;a href="..." type="..."&gt;text&lt;/a&gt;): a tapped link raises OnUrlDirection(href, type).
	/// </summary>
	public static class TextBlock
	{
		static readonly System.Text.RegularExpressions.Regex link = new System.Text.RegularExpressions.Regex("<a\\s+href\\s*=\\s*\"([^\"]*)\"(?:\\s+type\\s*=\\s*\"([^\"]*)\")?\\s*>(.*?)</a>", System.Text.RegularExpressions.RegexOptions.Singleline);

		public static event OnDirectionCallback OnUrlDirection;

		/// <summary>Forgets the laid-out texts (after the language changed).</summary>
		public static void ClearCache()
		{
		}

		public static bool HasLinks(string text) => text != null && link.IsMatch(text);

		/// <summary>The text as views: plain pieces as labels, links as tappable labels.</summary>
		public static Android.Widget.LinearLayout Create(Android.Content.Context context, string text)
		{
			var layout = new Android.Widget.LinearLayout(context);
			int start = 0;
			foreach (System.Text.RegularExpressions.Match m in link.Matches(text))
			{
				Add(layout, text.Substring(start, m.Index - start));
				var label = Add(layout, m.Groups[3].Value);
				string href = m.Groups[1].Value, type = m.Groups[2].Value;
				label.Click += (s, e) => OnUrlDirection?.Invoke(href, type);
				start = m.Index + m.Length;
			}
			Add(layout, text.Substring(start));
			return layout;
		}

		static Label Add(Android.Widget.LinearLayout layout, string text)
		{
			var label = new Label(layout.Context) { Text = text.Trim() };
			layout.AddView(label);
			return label;
		}
	}
}
