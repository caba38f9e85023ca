namespace BouncingPlane.Tests {
	using System;
	using System.IO;
	using System.Linq;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Interop;
	using Xunit;

	public class AppTests {
		[Fact]
		public void StartShowsMainPageWithPageAndIntroduction() {
			Started app = new Started();
			Assert.IsType<MainPage>(app.App.RootVisual);
			Assert.NotNull(app.Page);
			Assert.NotNull(app.Intro);
		}

		[Fact]
		public void IntroFadesInAndListsTheInterestsFirstSelected() {
			Started app = new Started();
			TextBlock text = app.In<TextBlock>("IntroTxt1");
			Assert.Equal(0, text.Opacity);
			// Two seconds of stub clock take the text from opacity 0 to 1, so the fade ends by
			// 2000 ms.
			app.Advance(2000);
			Assert.Equal(1, text.Opacity);
			ComboBox interests = app.In<ComboBox>("InteretsCB");
			Assert.Equal(6, interests.ItemsSource.Cast<Interet>().Count());
			Assert.Equal("Pauvreté dans le monde", interests.SelectedItem.ToString());
		}

		[Fact]
		public void SkipHoverGoesToOverSkipAndOutSkip() {
			Started app = new Started();
			TextBlock skip = app.In<TextBlock>("Skip");
			app.Mouse(skip, "MouseEnter");
			app.Advance(200);
			Assert.Equal(1, skip.Opacity);
			app.Mouse(skip, "MouseLeave");
			app.Advance(200);
			Assert.Equal(0.5, skip.Opacity);
		}

		[Fact]
		public void HandlerExceptionIsHandledAndReportedToThePage() {
			Started app = new Started();
			StringWriter console = new StringWriter();
			TextWriter error = Console.Error;
			// Standard error is swapped for a writer because the stub's HtmlWindow.Eval writes
			// scripts there; the finally restores it even if Raise throws.
			Console.SetError(console);
			try {
				// OriginalSource is a TextBlock, which the MediaEnded handler fails to cast.
				// Plugin.Raise then passes the exception to UnhandledException. Raise returns here
				// instead of rethrowing, which shows the handler marked it handled.
				Plugin.Raise(app.In<MediaElement>("mediaBgSound"), "MediaEnded", new RoutedEventArgs { OriginalSource = app.In<TextBlock>("Skip") });
			} finally {
				Console.SetError(error);
			}
			string script = console.ToString().TrimEnd();
			Assert.StartsWith("throw new Error(\"Unhandled Error in Silverlight Application Unable to cast object of type 'System.Windows.Controls.TextBlock'", script);
			Assert.Contains("me_MediaEnded", script);
			Assert.EndsWith("\");", script);
			// Exactly two quotes means the message inside the Error string carries none of its
			// own, so the script's opening and closing quotes are the only ones.
			Assert.Equal(2, script.Count(c => c == '"'));
		}
	}
}
