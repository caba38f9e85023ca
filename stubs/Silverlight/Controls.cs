// Stand-in for Silverlight's System.Windows.Controls: the controls that the views and the code use,
// keeping what is set on them. Media is neither decoded nor played; the plug-in ends it.
namespace System.Windows.Controls {
	using System.Collections;
	using System.Collections.Generic;
	using System.Linq;
	using System.Windows.Markup;
	using System.Windows.Media;

	public class Control : FrameworkElement {
	}

	[ContentProperty("Content")]
	public class UserControl : Control {
		public UIElement Content { get; set; }
	}

	[ContentProperty("Content")]
	public class ContentControl : Control {
		public object Content { get; set; }
	}

	public class RadioButton : ContentControl {
		public string GroupName { get; set; }
		public event EventHandler<RoutedEventArgs> Checked;
	}

	public class ComboBox : Control {
		public IEnumerable ItemsSource { get; set; }
		public int SelectedIndex { get; set; } = -1;
		public object SelectedItem {
			get { return SelectedIndex < 0 ? null : ItemsSource.Cast<object>().ElementAt(SelectedIndex); }
		}
	}

	public class DataGrid : Control {
		public IEnumerable ItemsSource { get; set; }
	}

	[ContentProperty("Child")]
	public class Border : FrameworkElement {
		public UIElement Child { get; set; }
		public Brush Background { get; set; }
	}

	[ContentProperty("Children")]
	public class Panel : FrameworkElement {
		public List<UIElement> Children { get; } = new List<UIElement>();
	}

	public class Grid : Panel {
	}

	public class StackPanel : Panel {
	}

	public class TextBlock : FrameworkElement {
		public string Text { get; set; }
	}

	public class Image : FrameworkElement {
		public ImageSource Source { get; set; }
	}

	public enum MediaElementState { Closed, Paused, Playing, Stopped }

	public class MediaElement : FrameworkElement {
		private Uri source;
		public Uri Source {
			get { return source; }
			// Setting Source with AutoPlay on goes straight to Playing in this stub, while
			// Silverlight first opens the media, passing through Opening and raising MediaOpened
			// before it plays.
			set {
				source = value;
				if (AutoPlay) Play();
			}
		}
		public bool AutoPlay { get; set; } = true;
		public MediaElementState CurrentState { get; internal set; }
		public event EventHandler<RoutedEventArgs> MediaEnded;

		public void Play() {
			CurrentState = MediaElementState.Playing;
		}

		public void Stop() {
			CurrentState = MediaElementState.Stopped;
		}
	}
}
