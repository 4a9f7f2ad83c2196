/*
 * Entry point: builds the App, titles message boxes with its APP_NAME and passes the arguments to
 * Enter, while the overridden Main runs AppForm with m_config.
 */
using System;
using System.Windows.Forms;
using LR.App;
using LR.Windows.Forms;

namespace Shell.NET.CultureExplorerW
{
	/// <summary>
	/// Main application class
	/// </summary>
	public class App : CmdLineApp
	{
		[STAThread]
		static void Main(string[] args)
		{
			CmdLineApp app = new App();
			MsgBox.MSGBOX_TITLE = app.APP_NAME;
			app.Enter(args);
		}

		protected App() : base(false) { }

		protected override int Main()
		{
			Application.Run(new AppForm(m_config));
			return 0;
		}
	}
}
