// Stand-in for the Silverlight plug-in: the host's full-screen flag, and the plug-in's part in
// running an app: starting it, handing it user input, advancing its animation clock.
namespace System.Windows.Interop {
	using System.Collections.Generic;
	using System.Reflection;
	using System.Runtime.ExceptionServices;
	using System.Windows.Controls;
	using System.Windows.Media.Animation;

	public class SilverlightHost {
		public Content Content { get; } = new Content();
	}

	public class Content {
		public bool IsFullScreen { get; set; }
	}

	public static class Plugin {
		// Raises Startup, then Loaded on each element of the tree that RootVisual holds.
		public static void Start(Application app) {
			Raise(app, "Startup", new StartupEventArgs());
			foreach (UIElement element in Tree(app.RootVisual)) Raise(element, "Loaded", new RoutedEventArgs());
		}

		// Raises an event as the plug-in does: a handler's exception goes to the application's
		// UnhandledException and is thrown on when not handled; then the dispatcher's queue runs.
		public static void Raise(object source, string eventName, EventArgs args) {
			if (args is RoutedEventArgs routed && routed.OriginalSource == null) routed.OriginalSource = source;
			try {
				Invoke(source, eventName, args);
			} catch (TargetInvocationException thrown) {
				ApplicationUnhandledExceptionEventArgs unhandled = new ApplicationUnhandledExceptionEventArgs { ExceptionObject = thrown.InnerException };
				Invoke(Application.Current, "UnhandledException", unhandled);
				if (!unhandled.Handled) ExceptionDispatchInfo.Throw(thrown.InnerException);
			}
			Deployment.Current.Dispatcher.Run();
		}

		// The media has played to its end.
		public static void EndMedia(MediaElement media) {
			media.CurrentState = MediaElementState.Paused;
			Raise(media, "MediaEnded", new RoutedEventArgs());
		}

		public static void Advance(TimeSpan by) {
			Storyboard.Advance(by);
		}

		public static IEnumerable<UIElement> Tree(UIElement element) {
			yield return element;
			IEnumerable<UIElement> children = (element as Panel)?.Children
				?? (IEnumerable<UIElement>)new[] { (element as Border)?.Child ?? (element as UserControl)?.Content };
			foreach (UIElement child in children) {
				if (child == null) continue;
				foreach (UIElement descendant in Tree(child)) yield return descendant;
			}
		}

		private static void Invoke(object source, string eventName, EventArgs args) {
			for (Type type = source.GetType(); type != null; type = type.BaseType) {
				FieldInfo field = type.GetField(eventName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
				if (field != null) {
					((Delegate)field.GetValue(source))?.DynamicInvoke(source, args);
					return;
				}
			}
		}
	}
}
