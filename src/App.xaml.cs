/*
 * Starts the program: Main creates the App, sets MainUI.xaml as the startup window in
 * InitializeComponent, then runs the message loop on an STA thread.
 */
namespace AeroTrax {
	
	
	/// <summary>
	/// App
	/// </summary>
	public partial class App : System.Windows.Application {
		
		private App() {
		}
		
		[System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public void InitializeComponent() {
            this.StartupUri = new System.Uri("MainUI.xaml", System.UriKind.Relative);
		}
		
		/// <summary>
		/// Application Entry Point.
		/// </summary>
		[System.STAThreadAttribute()]
		[System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public static void Main() {
			App app = new App();
			app.InitializeComponent();
			app.Run();
		}
	}
}
