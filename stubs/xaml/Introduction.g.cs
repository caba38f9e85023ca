// Stands for what Silverlight's build generates from Introduction.xaml.
namespace BouncingPlane {
	using System;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Media.Animation;

	public partial class Introduction {
		internal Storyboard IntroTxt1SB;
		internal ComboBox InteretsCB;

		public void InitializeComponent() {
			Application.LoadComponent(this, new Uri("/BouncingPlane;component/Introduction.xaml", UriKind.Relative));
			this.IntroTxt1SB = (Storyboard)this.FindName("IntroTxt1SB");
			this.InteretsCB = (ComboBox)this.FindName("InteretsCB");
		}
	}
}
