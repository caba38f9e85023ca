/*
 * Checks the Page view through the stubs. It covers the plane's bob, the wobble and flip on
 * clicks, and the background, effect and content choices made through app.Check. It also covers
 * full screen, the sound toggle and the social button's hover. xUnit builds a new PageTests for
 * each test, so each gets a fresh Started instance, and the constructor looks up button1,
 * PlaceHolder and button1's projection for them. Animations move only when app.Advance moves the
 * stub clock. The double-click test also sleeps in real time.
 */
namespace BouncingPlane.Tests {
	using System;
	using System.IO;
	using System.Threading;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Interop;
	using System.Windows.Media;
	using System.Windows.Media.Imaging;
	using EffectLibrary;
	using Xunit;

	public class PageTests {
		private readonly Started app = new Started();
		private readonly Border button1, holder;
		/// <summary>
		/// Cast to PlaneProjection because the tests read RotationX and RotationY, which the
		/// Projection base type does not have.
		/// </summary>
		private readonly PlaneProjection Projection;

		public PageTests() {
			button1 = app.In<Border>("button1");
			holder = app.In<Border>("PlaceHolder");
			Projection = (PlaneProjection)button1.Projection;
		}

		[Fact]
		public void PlaneBobsThreePixelsEveryTwoSeconds() {
			TranslateTransform bob = (TranslateTransform)button1.RenderTransform;
			// Y is already -3 before any Advance because the stub's Storyboard.Begin applies its
			// value at time zero. It is 3 at 1000 ms and -3 again at 2000 ms, so one cycle takes
			// two seconds of stub clock.
			Assert.Equal(-3, bob.Y);
			app.Advance(1000);
			Assert.Equal(3, bob.Y, 6);
			app.Advance(1000);
			Assert.Equal(-3, bob.Y, 6);
		}

		[Fact]
		public void ClickBelowTheStripWobblesFromItsSideAndDiesAway() {
			// The click at x = 50 sends both rotations above 10 degrees after 150 ms, while the
			// later click at x = 350 turns RotationY negative, so the side clicked sets the sign
			// of the Y wobble.
			app.Mouse(button1, "MouseLeftButtonDown", 50, 250);
			app.Advance(150);
			Assert.True(Projection.RotationY > 10);
			Assert.True(Projection.RotationX > 10);
			app.Mouse(button1, "MouseLeftButtonDown", 350, 250);
			app.Advance(150);
			Assert.True(Projection.RotationY < 0);
			app.Advance(10000);
			// Ten seconds on, the wobble has died down to RotationY 5, the resting value, compared
			// to the nearest whole degree.
			Assert.Equal(5, Projection.RotationY, 0);
		}

		[Fact]
		public void StripFlipsOnTwoClicksWithin250msOnly() {
			// Real time is slept here and before the second pair of clicks because the 250 ms
			// double-click window is timed on the wall clock, which Advance does not move.
			// Sleeping 300 ms keeps the next click from pairing with any earlier one.
			Thread.Sleep(300);
			app.Mouse(button1, "MouseLeftButtonDown", 200, 14);
			app.Advance(150);
			// A lone click near the top, at y = 14, leaves both rotations at their resting 5
			// degrees.
			Assert.Equal(5, Projection.RotationX);
			Assert.Equal(5, Projection.RotationY);
			Thread.Sleep(300);
			app.Mouse(button1, "MouseLeftButtonDown", 200, 14);
			Assert.Equal(5, Projection.RotationX);
			app.Mouse(button1, "MouseLeftButtonDown", 200, 14);
			// A second click within 250 ms starts the flip at once, setting RotationX to -5 before
			// any Advance.
			Assert.Equal(-5, Projection.RotationX);
			app.Advance(550);
			// -355 is the resting 5 less a full turn, so after 550 ms the strip faces the way it
			// began.
			Assert.Equal(-355, Projection.RotationX, 6);
			app.Mouse(button1, "MouseLeftButtonDown", 200, 16);
			app.Advance(10000);
			Assert.Equal(5, Projection.RotationX, 0);
		}

		[Fact]
		public void BackgroundIsTransparentOrAPicture() {
			app.Check("Background", "Clouds");
			// Background must be an ImageBrush whose source is a BitmapImage for these casts to
			// hold.
			BitmapImage picture = (BitmapImage)((ImageBrush)holder.Background).ImageSource;
			Assert.Equal("images/Clouds.jpg", picture.UriSource.OriginalString);
			// The URI is relative, so File.Exists looks for the picture in the test run's current
			// directory.
			Assert.True(File.Exists(picture.UriSource.OriginalString));
			app.Check("Background", "None");
			// Color is a struct compared field by field, so the brush must carry exactly the
			// stub's Transparent, FromArgb(0, 255, 255, 255).
			Assert.Equal(Colors.Transparent, ((SolidColorBrush)holder.Background).Color);
		}

		[Fact]
		public void EffectsAreSetAndNoneClearsThem() {
			app.Check("Effect", "Ripple");
			RippleEffect ripple = (RippleEffect)holder.Effect;
			Assert.Equal((0.1, 60.0), (ripple.Amplitude, ripple.Frequency));
			app.Advance(250);
			// Phase moves on the stub clock; after 250 ms it stands at -π/2, checked to six
			// digits.
			Assert.Equal(-Math.PI / 2, ripple.Phase, 6);
			app.Check("Effect", "Magnify");
			SmoothMagnifyEffect magnify = (SmoothMagnifyEffect)holder.Effect;
			Assert.Equal((0.15, 0.2), (magnify.InnerRadius, magnify.OuterRadius));
			app.Check("Effect", "ColorKeyAlpha");
			Assert.Equal(Color.FromArgb(0, 0, 208, 234), ((ColorKeyAlphaEffect)holder.Effect).ColorKey);
			app.Check("Effect", "None");
			// Choosing None removes the effect rather than setting a neutral one.
			Assert.Null(holder.Effect);
		}

		[Fact]
		public void EffectCenterFollowsThePointer() {
			app.Check("Effect", "Ripple");
			app.Mouse(button1, "MouseMove", 100, 75);
			// The pointer is divided by a 400-by-300 size: 100 / 400 = 0.25 and 75 / 300 = 0.25
			// here, then 300 / 400 = 0.75 and 150 / 300 = 0.5. The stub's GetPosition gives the
			// same point whatever element it is asked about.
			Assert.Equal(new Point(0.25, 0.25), ((RippleEffect)holder.Effect).Center);
			app.Check("Effect", "Magnify");
			app.Mouse(button1, "MouseMove", 300, 150);
			Assert.Equal(new Point(0.75, 0.5), ((SmoothMagnifyEffect)holder.Effect).Center);
		}

		[Fact]
		public void ContentIsALoopingVideoTheInterestsGridOrNothing() {
			Border child = app.In<Border>("ChildHolder");
			app.Check("Content", "HD Video");
			MediaElement video = (MediaElement)child.Child;
			Assert.True(File.Exists(video.Source.OriginalString));
			// EndMedia leaves the video Paused, so Playing afterwards shows that the MediaEnded
			// handler restarts it, which is what makes it loop.
			Plugin.EndMedia(video);
			Assert.Equal(MediaElementState.Playing, video.CurrentState);
			app.Check("Content", "DataGrid");
			DataGrid grid = (DataGrid)child.Child;
			// Same instance: the grid shows the introduction combo box's interest list itself, not
			// a copy.
			Assert.Same(app.In<ComboBox>("InteretsCB").ItemsSource, grid.ItemsSource);
			app.Check("Content", "None");
			Assert.Null(child.Child);
			app.Check("Content", "DataGrid");
			// Choosing DataGrid again brings back the very same grid, so it is made once and kept
			// while None is shown.
			Assert.Same(grid, child.Child);
		}

		[Fact]
		public void ImageClickTogglesFullScreen() {
			// The predicate accepts any image, so this relies on the first Image found being the
			// one that toggles full screen.
			Image image = app.Find<Image>(i => true);
			app.Mouse(image, "MouseLeftButtonDown");
			Assert.True(app.App.Host.Content.IsFullScreen);
			app.Mouse(image, "MouseLeftButtonDown");
			Assert.False(app.App.Host.Content.IsFullScreen);
		}

		[Fact]
		public void SoundButtonStopsAndPlaysTheLoopingSound() {
			MediaElement sound = app.In<MediaElement>("mediaBgSound");
			TextBlock button = app.Find<TextBlock>(t => t.Text == "Sound");
			app.Mouse(button, "MouseLeftButtonDown");
			// The first click stops the sound and shows mediaIndicator; the second plays it again
			// and collapses the indicator.
			Assert.Equal(MediaElementState.Stopped, sound.CurrentState);
			Assert.Equal(Visibility.Visible, app.In<TextBlock>("mediaIndicator").Visibility);
			app.Mouse(button, "MouseLeftButtonDown");
			Assert.Equal(MediaElementState.Playing, sound.CurrentState);
			Assert.Equal(Visibility.Collapsed, app.In<TextBlock>("mediaIndicator").Visibility);
			Plugin.EndMedia(sound);
			// EndMedia pauses the sound, and it is Playing again afterwards, so the sound loops as
			// the video does.
			Assert.Equal(MediaElementState.Playing, sound.CurrentState);
		}

		[Fact]
		public void SocialButtonHoverAnimatesIt() {
			TextBlock social = app.In<TextBlock>("SocialButton");
			app.Mouse(social, "MouseEnter");
			app.Advance(200);
			// Two hundred ms after MouseEnter, the social button's opacity is 0.6, checked to six
			// digits.
			Assert.Equal(0.6, social.Opacity, 6);
		}
	}
}
