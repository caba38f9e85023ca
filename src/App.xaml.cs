namespace BouncingPlane {
	using System;
	using System.Diagnostics;
	using System.Windows;
	using System.Windows.Browser;
	using System.Windows.Controls;
	using System.Windows.Ink;
	using System.Windows.Media.Animation;

	public partial class App : Application {
		
		public App() {
			this.Startup += this.Application_Startup;
			this.Exit += this.Application_Exit;
			this.UnhandledException += this.Application_UnhandledException;

			this.InitializeComponent();
		}
		
		private void Application_Startup(object sender, StartupEventArgs e) {
			// The whole UI hangs off MainPage. Replacing it changes what the plugin shows.
			this.RootVisual = new MainPage();
		}
		
		private void Application_Exit(object sender, EventArgs e) {

		}
		
		private void Application_UnhandledException(object sender, ApplicationUnhandledExceptionEventArgs e) {
			// If the app is running outside of the debugger then report the exception using
			// the browser's exception mechanism. On IE this will display it a yellow alert 
			// icon in the status bar and Firefox will display a script error.
			if (!System.Diagnostics.Debugger.IsAttached) {

				// NOTE: This will allow the application to continue running after an exception has been thrown
				// but not handled. 
				// For production applications this error handling should be replaced with something that will 
				// report the error to the website and stop the application.
				e.Handled = true;
				// The report is deferred through the dispatcher, so it runs after this handler has
				// marked the exception handled.
				Deployment.Current.Dispatcher.BeginInvoke(delegate { ReportErrorToDOM(e); });
			}
		}
		private void ReportErrorToDOM(ApplicationUnhandledExceptionEventArgs e) {
			try {
				string errorMsg = e.ExceptionObject.Message + e.ExceptionObject.StackTrace;
				// Double quotes become single quotes and CRLF becomes \n, so the text stays inside
				// the JavaScript string literal passed to Eval.
				errorMsg = errorMsg.Replace('"', '\'').Replace("\r\n", "\\n");
			    // The script throws on purpose so the browser shows it as an error. Anything that
			    // fails here is swallowed, so reporting can't raise another exception.
			    HtmlPage.Window.Eval("throw new Error(\"Unhandled Error in Silverlight Application " + errorMsg + "\");");
			} catch (Exception) {}
		}
	}
}
