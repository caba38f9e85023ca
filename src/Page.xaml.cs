#pragma warning disable 1591

namespace BouncingPlane {
	using System;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Ink;
	using System.Windows.Input;
	using System.Windows.Media;
	using System.Windows.Media.Animation;
	using System.Windows.Media.Imaging;
	public partial class Page : UserControl {

		private long FirstClickTime;
		private DataGrid dataGrid;
		
		public Page() {
			this.InitializeComponent();
		}
		
		private void Button_MouseLeftButtonDown(object sender, MouseButtonEventArgs args) {
			if (args.OriginalSource == null) return;
			
			Point aPoint = args.GetPosition(button1);
			// Maps the click height to -1 at the top edge, 0 at the middle and +1 at the bottom,
			// measured on button1 whatever child was clicked. For a height of 200, a click at y=10 gives
			// (10-100)/100 = -0.9.
			double DirectionalScalarY = ((aPoint.Y - button1.RenderSize.Height/2)/(button1.RenderSize.Height/2));
			// The sign is reversed against Y, so the left edge gives +1 and the right edge gives
			// -1.
			double DirectionalScalarX = (((button1.RenderSize.Width / 2) - aPoint.X) / (button1.RenderSize.Width / 2));

			// Only the top 5% of the height counts as the flip strip; any other click makes the
			// panel wobble.
			if (DirectionalScalarY < -0.9) {
				// 2,500,000 ticks of 100 ns each is 250 ms, so two strip clicks within a quarter
				// second flip the panel.
				if (DateTime.Now.Ticks - FirstClickTime < 2500000) FlipFrame(DirectionalScalarX);
				// The time is stored after every strip click, so a fast triple click can flip the
				// panel twice.
				FirstClickTime = DateTime.Now.Ticks;
			} else {
				// Storyboard to throw plane about
				Storyboard flick1 = new Storyboard();

				// With mass 1, spring 80 and damping 1, the swing is up to 35 degrees times the
				// scalar around a 5 degree rest angle. It decays as exp(-0.5 t), leaving about
				// 0.24 degrees after 10 s.
				DoubleAnimationUsingKeyFrames frames0 = BuildKeyFrames(1, 80, 1, 35, DirectionalScalarX, 5);

				Storyboard.SetTarget(frames0, button1.Projection);
				Storyboard.SetTargetProperty(frames0, new PropertyPath("RotationY"));
				flick1.Children.Add(frames0);

				DoubleAnimationUsingKeyFrames frames1 = BuildKeyFrames(1, 80, 1, 35, DirectionalScalarY, 5);

				Storyboard.SetTarget(frames1, button1.Projection);
				Storyboard.SetTargetProperty(frames1, new PropertyPath("RotationX"));
				flick1.Children.Add(frames1);

				flick1.Begin();
			}	
		}

		/// <summary>
		/// Builds an underdamped spring as sampled keyframes. Zeta must stay below 1, or Wd takes
		/// the square root of a negative number and becomes NaN. Mass must be above 0.
		/// </summary>
		private DoubleAnimationUsingKeyFrames BuildKeyFrames(double Mass, double SpringConstant, double Dampening, double ForceMultiplier, double DirectionalScalar, double offset) {
			int timeDepth = 75;     //How often to generate a new keyframe in milliseconds
			int duration = 10000;   //Total length of the animation to generate
			
			// Example: 1 / (2 * sqrt(80)) is about 0.056, so the motion oscillates many times
			// before settling.
			double Zeta = Dampening / (2 * Math.Sqrt(SpringConstant * Mass));
			double W0 = Math.Sqrt(SpringConstant / Mass);
			double Wd = W0 * Math.Sqrt(1 - Math.Pow(Zeta, 2));

			double direction = DirectionalScalar * ForceMultiplier;

			DoubleAnimationUsingKeyFrames doubleAnimation = new DoubleAnimationUsingKeyFrames();

			// 10000 / 75 is 133 by integer division, so the last keyframe sits at 9900 ms.
			for (int Position = 0; Position < duration/timeDepth; Position++) {
				LinearDoubleKeyFrame keyFrame = new LinearDoubleKeyFrame();
				keyFrame.KeyTime = KeyTime.FromTimeSpan(TimeSpan.FromMilliseconds(Position * timeDepth));
				// Dividing by 1000 turns milliseconds into seconds. The first frame equals offset
				// because sin(0) is 0.
				keyFrame.Value = offset + direction * Math.Exp(-1 * Zeta * W0 * timeDepth * Position / 1000) * Math.Sin(Wd * Position * timeDepth / 1000);
				doubleAnimation.KeyFrames.Add(keyFrame);
			}

			return doubleAnimation;

		}

		private void RadioButton_Effect(object sender, RoutedEventArgs e) {
			// if the RoutedEventArgs doesn't translate to a radio button, stop this procedure.
			if (e.OriginalSource as RadioButton == null) return;
			// Clearing first means any unmatched content leaves no effect at all.
			ClearEffects();

			// The case labels must match the radio Content exactly. Content that isn't a string
			// becomes null and matches nothing.
			switch ((((RadioButton)e.OriginalSource).Content as string)) {
				case "Ripple":
					PlaceHolder.Effect = new EffectLibrary.RippleEffect();
					((EffectLibrary.RippleEffect)PlaceHolder.Effect).Amplitude = 0.1;
					((EffectLibrary.RippleEffect)PlaceHolder.Effect).Frequency = 60;
					GenerateRipples((EffectLibrary.RippleEffect)PlaceHolder.Effect);
					break;

				case "Magnify":
					PlaceHolder.Effect = new EffectLibrary.SmoothMagnifyEffect();
					((EffectLibrary.SmoothMagnifyEffect)PlaceHolder.Effect).InnerRadius = 0.15;
					((EffectLibrary.SmoothMagnifyEffect)PlaceHolder.Effect).OuterRadius = 0.2;
					break;
					
				case "ColorKeyAlpha":
					PlaceHolder.Effect = new EffectLibrary.ColorKeyAlphaEffect();
					// Alpha 0, red 0, green 208, blue 234.
					((EffectLibrary.ColorKeyAlphaEffect)PlaceHolder.Effect).ColorKey = Color.FromArgb(0, 0, 208, 234);
					break;
			}
		}

		private void ClearEffects() {
			if (ChildHolder != null) ChildHolder.Effect = null;
			if (PlaceHolder != null) PlaceHolder.Effect = null;
		}

		private void GenerateRipples(EffectLibrary.RippleEffect ripple) {
			// create a storyboard to apply the time based animation
			Storyboard story = new Storyboard();

			// create a time based animation
			DoubleAnimation timeanimation = new DoubleAnimation();
			// Each one-second repeat sweeps Phase through one full cycle, so the ripples keep
			// moving.
			timeanimation.By = -2d * Math.PI;
			timeanimation.FillBehavior = FillBehavior.HoldEnd;
			timeanimation.Duration = new Duration(TimeSpan.FromMilliseconds(1000));
			timeanimation.RepeatBehavior = RepeatBehavior.Forever;

			// add the animation to the storyboard
			story.Children.Add(timeanimation);

			Storyboard.SetTarget(timeanimation, ripple);
			Storyboard.SetTargetProperty(timeanimation, new PropertyPath("Phase"));

			// begin the storyboard
			story.Begin();
		}

		private void UserControl_Loaded(object sender, RoutedEventArgs e) {
			// Seeds the timer so the double-click test has a real time to compare against.
			FirstClickTime = DateTime.Now.Ticks;

			// create a storyboard to apply the time based animation
			Storyboard story = new Storyboard();

			// create a time based animation
			DoubleAnimation timeanimation = new DoubleAnimation();
			timeanimation.From = -3;
			timeanimation.To = 3;
			timeanimation.Duration = new Duration(TimeSpan.FromMilliseconds(1000));
			timeanimation.AutoReverse = true;
			timeanimation.RepeatBehavior = RepeatBehavior.Forever;

			// Replaces any transform set in XAML. The animation below bobs the panel 3 px up and
			// down, taking 2 s for a full cycle.
			button1.RenderTransform = new TranslateTransform();

			Storyboard.SetTarget(timeanimation, button1.RenderTransform);
			Storyboard.SetTargetProperty(timeanimation, new PropertyPath("Y"));

			// add the animation to the storyboard
			story.Children.Add(timeanimation);

			// begin the storyboard
			story.Begin();

		}

		private void Border_MouseMove(object sender, System.Windows.Input.MouseEventArgs args) {

			// Check if there's any effects.
			if (PlaceHolder == null) return;
			if (PlaceHolder.Effect == null) return;

			// local var to set MagnifyEffect center position between 0 and 1.
			Point aPoint = new Point();
			// The effect Center is in 0..1 coordinates, so divide by button1's size. For example,
			// x=50 on a width of 200 gives 0.25.
			aPoint.X = args.GetPosition(button1).X / button1.RenderSize.Width;
			aPoint.Y = args.GetPosition(button1).Y / button1.RenderSize.Height;

			// throw depending on what effect is applied

			if (PlaceHolder.Effect.GetType().Equals(typeof(EffectLibrary.RippleEffect)))
				((EffectLibrary.RippleEffect)PlaceHolder.Effect).Center = aPoint;

			// The exact type is compared, so subclasses of these effects won't follow the pointer.
			if (PlaceHolder.Effect.GetType().Equals(typeof(EffectLibrary.SmoothMagnifyEffect)))
				((EffectLibrary.SmoothMagnifyEffect)PlaceHolder.Effect).Center = aPoint;
		}

		private void RadioButton_Control(object sender, RoutedEventArgs e) {

			// the radio that raised the event
			RadioButton aRadio = sender as RadioButton;

			// stop this function if there's nothing to work with.
			if (aRadio == null || button1 == null) return;

			// what's the content in the radio
			var content = aRadio.Content.ToString();

			switch (content) {
				case "None":
					// Removes whatever content is hosted in ChildHolder.
					ChildHolder.Child = null;
					break;

				case "HD Video":
					MediaElement video = new MediaElement();
					video.MediaEnded += me_MediaEnded;
					video.Source = new Uri("media/video.wmv", UriKind.Relative);
					ChildHolder.Child = video;
					break;

				case "DataGrid":
					if (dataGrid == null) dataGrid = new DataGrid { ItemsSource = ((MainPage)App.Current.RootVisual).intro.InteretsTab };
					ChildHolder.Child = dataGrid;
					break;
			}

		}

		/// <summary>
		/// Stop rewinds to the start, so Stop then Play loops the media.
		/// </summary>
		private void me_MediaEnded(object sender, RoutedEventArgs e) {
			if (e.OriginalSource == null) return;
			((MediaElement)e.OriginalSource).Stop();
			((MediaElement)e.OriginalSource).Play();
		}

		private void RadioButton_Checked(object sender, RoutedEventArgs e) {

			// bundle incoming event details
			RadioButton aRadio = sender as RadioButton;

			// stop if radio event is not a RadioButton or the visual element isn't defined (debug catch)
			if (aRadio == null || button1 == null) return;


			//local declaration of imagebrush
			ImageBrush myImageBrush;

			// switch function to check incoming radio button content.
			switch (aRadio.Content.ToString().ToLower()) {

				//case "none": separating out the none content for room to implement special cases in the future.
				case "none":
					// The match is lowercased, so "None" and "none" both clear the background.
					PlaceHolder.Background = new SolidColorBrush(Colors.Transparent);
					break;

				//all other flips, just throw in the name.
				default:
					myImageBrush = new ImageBrush();
					// The file name uses the Content in its original case, so images/<Content>.jpg
					// must exist with that exact spelling.
					BitmapImage img = new BitmapImage(new Uri("images/" + aRadio.Content.ToString() + ".jpg", UriKind.RelativeOrAbsolute));
					myImageBrush.ImageSource = img;
					myImageBrush.Stretch = Stretch.UniformToFill;
					PlaceHolder.Background = myImageBrush;
					break;
			}
		}


		
		public void FlipFrame(double DirectionalScalarX) {
			// Storyboard to throw plane about
			Storyboard flick1 = new Storyboard();

			DoubleAnimation Yflip = new DoubleAnimation();
			Yflip.From = -5;
			// A 350 degree turn that ends at -355, which equals 5 mod 360. That is the spring's
			// rest angle, so the flip lands where the wobble settles.
			Yflip.To = -355;

			Yflip.Duration = new Duration(TimeSpan.FromMilliseconds(550));
			Yflip.EasingFunction = new SineEase { EasingMode = EasingMode.EaseInOut };


			Storyboard.SetTarget(Yflip, button1.Projection);
			Storyboard.SetTargetProperty(Yflip, new PropertyPath("RotationX"));

			// Runs a sideways wobble on RotationY alongside the RotationX flip.
			DoubleAnimationUsingKeyFrames Xflip = BuildKeyFrames(1, 80, 1, 35, DirectionalScalarX, 5);

			Storyboard.SetTarget(Xflip, button1.Projection);
			Storyboard.SetTargetProperty(Xflip, new PropertyPath("RotationY"));

			flick1.Children.Add(Yflip);
			flick1.Children.Add(Xflip);

			flick1.Begin();
		}

		private void Image_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
			// Silverlight only accepts entering full screen from a user-initiated event such as
			// this click.
			App.Current.Host.Content.IsFullScreen = !App.Current.Host.Content.IsFullScreen;
		}

		private void SoundOnOff(object sender, MouseButtonEventArgs e) {
			// A visible indicator marks the sound as off. When it is hidden, a click stops the
			// sound and shows it.
			if (mediaIndicator.Visibility == System.Windows.Visibility.Collapsed) {
				mediaBgSound.Stop();
				mediaIndicator.Visibility = System.Windows.Visibility.Visible;
			} else {
				mediaIndicator.Visibility = System.Windows.Visibility.Collapsed;
				mediaBgSound.Play();
			}
		}

		private void SocialButton_MouseEnter(object sender, MouseEventArgs e) {
			SocialButtonMouseOverStoryboard.Begin();
		}
	}
}
#pragma warning restore 1591
