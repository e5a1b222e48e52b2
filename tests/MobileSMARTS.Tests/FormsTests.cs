/*
 * In-process tests of the forms library and the settings file. FormStack is static and shared, so
 * the stack test clears it at the end and removes its Closed handler. The settings test writes a
 * temp file, changes it through AppConfiguration, and reloads it to see the save. The link test
 * splits marked-up text with TextBlock and clicks the link.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Alnotor.CompactForms;
using Alnotor.Warehouse.Compact;
using Xunit;

namespace MobileSMARTS.Tests
{
	/// <summary>Rules of the forms library and the settings file, in-process.</summary>
	public class FormsTests
	{
		class First : Form { }
		class Second : Form { }

		[Fact]
		public void FormStackShowsOnTopAndClosedGivesTheForm()
		{
			var closed = new List<object>();
			EventHandler onClosed = (s, e) => closed.Add(s);
			FormStack.Closed += onClosed;
			FormStack.Show(typeof(First));
			FormStack.Show(typeof(Second));
			// Top and StackCount are read only after this empty call with true, and the same is
			// done after Close below.
			FormStack.InvokeIfNeeded(() => { }, true);
			var second = FormStack.Top;
			Assert.IsType<Second>(second);
			Assert.Equal(2, FormStack.StackCount);
			second.Close();
			FormStack.InvokeIfNeeded(() => { }, true);
			FormStack.Closed -= onClosed;
			// Closed fired once, with the closed form as sender.
			Assert.Same(second, Assert.Single(closed));
			Assert.IsType<First>(FormStack.Top);
			// Closing the top form makes the one below it visible again.
			Assert.Equal(Android.Views.ViewStates.Visible, FormStack.Top.View.Visibility);
			// Empties the static stack so later tests start without these forms.
			FormStack.ClearFormStack();
		}

		[Fact]
		public void SettingsReadMissingAsNullAndSaveChanges()
		{
			var file = Path.GetTempFileName();
			File.WriteAllText(file, "<configuration><style><add key=\"ShowActionBar\" value=\"true\"/></style></configuration>");
			var config = new AppConfiguration(file);
			Assert.True(config["style"].GetBoolean("ShowActionBar"));
			// A key missing from the file reads as null.
			Assert.Null(config.AppSettings["kiosk"]);
			// The style section sets ShowActionBar, but "android" is not in the file, so
			// GetBoolean returns the given default, true.
			Assert.True(config["android"].GetBoolean("debug", true));
			config.AppSettings["kiosk"] = "true";
			config.SaveDocument();
			// A fresh AppConfiguration on the same file reads the saved value back.
			Assert.True(new AppConfiguration(file).AppSettings.GetBoolean("kiosk"));
			File.Delete(file);
		}

		[Fact]
		public void LinksInTextBecomeTappable()
		{
			string direction = null;
			OnDirectionCallback onUrl = (href, type) => direction = href + " " + type;
			TextBlock.OnUrlDirection += onUrl;
			// The space before '=' in href is accepted. The text becomes three child views: text
			// before the link, the link, and text after it.
			var view = TextBlock.Create(null, "Read <a href =\"https://help.example/support/70236/\">Read more</a> first");
			var link = (Android.Widget.TextView)view.GetChildAt(1);
			Assert.Equal("Read more", link.Text);
			link.PerformClick();
			TextBlock.OnUrlDirection -= onUrl;
			// The callback gets href and type joined by a space; the type adds nothing, which
			// leaves the trailing space.
			Assert.Equal("https://help.example/support/70236/ ", direction);
			Assert.Equal("first", ((Android.Widget.TextView)view.GetChildAt(2)).Text);
		}
	}
}
