// Stand-in for Silverlight's System.Windows: the application, the element base classes and visual
// states. It keeps what the app sets and reads; it lays nothing out and draws nothing.
namespace System.Windows {
	using System.Collections;
	using System.Collections.Generic;
	using System.Linq;
	using System.Windows.Controls;
	using System.Windows.Input;
	using System.Windows.Interop;
	using System.Windows.Markup;
	using System.Windows.Media;
	using System.Windows.Media.Animation;
	using System.Windows.Media.Effects;
	using System.Windows.Threading;

	public class Application {
		public Application() {
			Current = this;
		}
		public static Application Current { get; private set; }
		public UIElement RootVisual { get; set; }
		public SilverlightHost Host { get; } = new SilverlightHost();
		public event EventHandler<StartupEventArgs> Startup;
		public event EventHandler Exit;
		public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

		public static void LoadComponent(object component, Uri resourceLocator) {
			XamlLoader.Load(component, resourceLocator);
		}
	}

	public class StartupEventArgs : EventArgs {
	}

	public class ApplicationUnhandledExceptionEventArgs : EventArgs {
		public Exception ExceptionObject { get; set; }
		public bool Handled { get; set; }
	}

	public class Deployment {
		public static Deployment Current { get; } = new Deployment();
		public Dispatcher Dispatcher { get; } = new Dispatcher();
	}

	public class DependencyObject {
	}

	public class RoutedEventArgs : EventArgs {
		public object OriginalSource { get; set; }
	}

	public enum Visibility { Visible, Collapsed }

	public class UIElement : DependencyObject {
		public Visibility Visibility { get; set; }
		public double Opacity { get; set; } = 1;
		public Transform RenderTransform { get; set; }
		public Projection Projection { get; set; }
		public Effect Effect { get; set; }
		public event EventHandler<MouseButtonEventArgs> MouseLeftButtonDown;
		public event EventHandler<MouseEventArgs> MouseMove, MouseEnter, MouseLeave;
	}

	public class FrameworkElement : UIElement {
		internal Dictionary<string, object> names;
		internal List<VisualStateGroup> groups;
		public string Name { get; set; }
		public double Width { get; set; }
		public double Height { get; set; }
		// With no layout, an element renders at the size it is given.
		public Size RenderSize { get { return new Size(Width, Height); } }
		/// <summary>
		/// Resources is a plain list here, while Silverlight's is a ResourceDictionary that holds
		/// its entries by key.
		/// </summary>
		public List<object> Resources { get; } = new List<object>();
		public event EventHandler<RoutedEventArgs> Loaded;

		public object FindName(string name) {
			object found = null;
			names?.TryGetValue(name, out found);
			return found;
		}
	}

	public struct Point {
		public Point(double x, double y) {
			X = x;
			Y = y;
		}
		public double X { get; set; }
		public double Y { get; set; }
	}

	public struct Size {
		public Size(double width, double height) {
			Width = width;
			Height = height;
		}
		public double Width { get; }
		public double Height { get; }
	}

	public struct Duration {
		public Duration(TimeSpan timeSpan) {
			TimeSpan = timeSpan;
		}
		public TimeSpan TimeSpan { get; }
	}

	public class PropertyPath {
		public PropertyPath(string path) {
			Path = path;
		}
		public string Path { get; }
	}

	public static class VisualStateManager {
		public static IList GetVisualStateGroups(FrameworkElement obj) {
			return obj.groups ?? (obj.groups = new List<VisualStateGroup>());
		}

		// Looks for the state in the groups on the control, then on its content root.
		public static bool GoToState(Control control, string stateName, bool useTransitions) {
			VisualState state = new[] { control, (control as UserControl)?.Content as FrameworkElement }
				.Where(e => e?.groups != null).SelectMany(e => e.groups).SelectMany(g => g.States)
				.FirstOrDefault(s => s.Name == stateName);
			state?.Storyboard?.Begin();
			return state != null;
		}
	}

	[ContentProperty("States")]
	public class VisualStateGroup : DependencyObject {
		public List<VisualState> States { get; } = new List<VisualState>();
	}

	[ContentProperty("Storyboard")]
	public class VisualState : DependencyObject {
		public string Name { get; set; }
		public Storyboard Storyboard { get; set; }
	}
}

namespace System.Windows.Ink {
	public class Stroke {
	}
}

namespace System.Windows.Documents {
	public class Run {
	}
}

namespace System.Windows.Input {
	public class MouseEventArgs : RoutedEventArgs {
		// Where the plug-in saw the pointer. Nothing is laid out, so every element shares one origin.
		public Point Position { get; set; }

		public Point GetPosition(UIElement relativeTo) {
			return Position;
		}
	}

	public class MouseButtonEventArgs : MouseEventArgs {
	}
}

namespace System.Windows.Threading {
	using System.Collections.Generic;

	public class Dispatcher {
		private readonly Queue<Action> queue = new Queue<Action>();

		/// <summary>
		/// Queued actions wait until Plugin.Raise finishes an event and then run in order, instead
		/// of being run later by Silverlight's UI thread on its own.
		/// </summary>
		public void BeginInvoke(Action a) {
			queue.Enqueue(a);
		}

		internal void Run() {
			while (queue.Count > 0) queue.Dequeue()();
		}
	}
}

namespace System.Windows.Browser {
	public static class HtmlPage {
		public static HtmlWindow Window { get; } = new HtmlWindow();
	}

	// The browser's window: a script handed to it is written to standard error, its console here.
	public class HtmlWindow {
		public object Eval(string code) {
			Console.Error.WriteLine(code);
			return null;
		}
	}
}
