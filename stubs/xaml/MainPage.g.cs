// Stands for what Silverlight's build generates from MainPage.xaml.
namespace BouncingPlane {
	using System;
	using System.Windows;

	public partial class MainPage {
		internal Introduction intro;

		public void InitializeComponent() {
			Application.LoadComponent(this, new Uri("/BouncingPlane;component/MainPage.xaml", UriKind.Relative));
			this.intro = (Introduction)this.FindName("intro");
		}
	}
}
