// The app started as the host starts it, driven as the plug-in drives user input.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace BouncingPlane.Tests {
	using System;
	using System.Linq;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Input;
	using System.Windows.Interop;

	/// <summary>
	/// Each instance starts a fresh App through Plugin and keeps handles to its root page, its one
	/// Page and its one Introduction for the test to drive.
	/// </summary>
	public class Started {
		public readonly App App = new App();
		public readonly MainPage Main;
		public readonly Page Page;
		public readonly Introduction Intro;

		public Started() {
			Plugin.Start(App);
			Main = (MainPage)App.RootVisual;
			// Single with an always-true match throws unless the visual tree holds exactly one
			// Page; the same holds for Introduction below.
			Page = Find<Page>(page => true);
			Intro = Find<Introduction>(intro => true);
		}

		public T In<T>(string name) {
			// Names are looked up in Page first, then in Intro.
			return (T)(Page.FindName(name) ?? Intro.FindName(name));
		}

		public T Find<T>(Func<T, bool> match) {
			return Plugin.Tree(Main).OfType<T>().Single(match);
		}

		public void Check(string group, string content) {
			// Throws unless exactly one radio button has this group and content.
			Plugin.Raise(Find<RadioButton>(r => r.GroupName == group && (string)r.Content == content), "Checked", new RoutedEventArgs());
		}

		public void Mouse(object element, string eventName, double x = 0, double y = 0) {
			// Without coordinates the press lands at the point (0, 0).
			Plugin.Raise(element, eventName, new MouseButtonEventArgs { Position = new Point(x, y) });
		}

		public void Advance(int milliseconds) {
			Plugin.Advance(TimeSpan.FromMilliseconds(milliseconds));
		}
	}
}
