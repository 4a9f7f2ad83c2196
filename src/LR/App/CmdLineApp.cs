using System;
using LR.Windows.Forms;

namespace LR.App
{
	/// <summary>
	/// Base class of an application: creates its configuration, runs its Main()
	/// and reports the errors that escape it.
	/// </summary>
	public abstract class CmdLineApp
	{
		/// <summary>
		/// Name of the application, taken from the assembly of its class.
		/// </summary>
		public readonly string APP_NAME;

		protected AppConfig m_config;
		private bool m_console;

		/// <param name="console">True for a console application, false for a windowed one.</param>
		protected CmdLineApp(bool console)
		{
			m_console = console;
			APP_NAME = GetType().Assembly.GetName().Name;
		}

		/// <summary>
		/// Runs the application and returns its exit code, non-zero on error.
		/// </summary>
		public int Enter(string[] args)
		{
			try
			{
				// Created inside the try, so an exception from the configuration is reported the
				// same way as one from Main().
				m_config = new AppConfig();
				return Main();
			}
			catch (Exception ex)
			{
				// The whole exception text, not just its message, goes to standard error for
				// console applications or to an error box for windowed ones.
				if (m_console)
					Console.Error.WriteLine("{0}: {1}", APP_NAME, ex);
				else
					MsgBox.ShowError(ex.ToString());
				// Every escaped exception gives exit code 1.
				return 1;
			}
		}

		protected abstract int Main();
	}
}
