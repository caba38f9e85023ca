// The start: does the Silverlight plug-in's part for the app, starting it through the stand-in,
// and prints the element tree that it shows, one element a line.
namespace BouncingPlane.Host {
	using System;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Interop;

	public static class Program {
		public static void Main() {
			App app = new App();
			Plugin.Start(app);
			foreach (UIElement element in Plugin.Tree(app.RootVisual)) {
				object text = (element as TextBlock)?.Text ?? (element as ContentControl)?.Content ?? (element as ComboBox)?.SelectedItem;
				Console.WriteLine(element.GetType().Name + " " + ((FrameworkElement)element).Name + " " + text);
			}
		}
	}
}
