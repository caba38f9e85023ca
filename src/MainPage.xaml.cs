/*
 * Hosts the page declared in XAML; App sets it as RootVisual, and Page reaches Introduction
 * through its intro field.
 */
#pragma warning disable 1591

namespace BouncingPlane {
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Ink;
	using System.Windows.Media.Animation;

	public partial class MainPage : UserControl {
		
		public MainPage() {
			InitializeComponent();
		}

	}
}
#pragma warning restore 1591
