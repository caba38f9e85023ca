// Stands for what Silverlight's build generates from App.xaml.
namespace BouncingPlane {
	using System;
	using System.Windows;

	public partial class App {
		public void InitializeComponent() {
			Application.LoadComponent(this, new Uri("/BouncingPlane;component/App.xaml", UriKind.Relative));
		}
	}
}
