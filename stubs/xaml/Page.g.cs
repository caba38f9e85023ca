// Stands for what Silverlight's build generates from Page.xaml.
namespace BouncingPlane {
	using System;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Media.Animation;

	public partial class Page {
		internal Storyboard SocialButtonMouseOverStoryboard;
		internal Border button1;
		internal Border PlaceHolder;
		internal Border ChildHolder;
		internal MediaElement mediaBgSound;
		internal TextBlock mediaIndicator;

		public void InitializeComponent() {
			Application.LoadComponent(this, new Uri("/BouncingPlane;component/Page.xaml", UriKind.Relative));
			this.SocialButtonMouseOverStoryboard = (Storyboard)this.FindName("SocialButtonMouseOverStoryboard");
			this.button1 = (Border)this.FindName("button1");
			this.PlaceHolder = (Border)this.FindName("PlaceHolder");
			this.ChildHolder = (Border)this.FindName("ChildHolder");
			this.mediaBgSound = (MediaElement)this.FindName("mediaBgSound");
			this.mediaIndicator = (TextBlock)this.FindName("mediaIndicator");
		}
	}
}
