/*
 * Runs the program's real entry point, and checks CmdLineApp's error path with a console app whose
 * Main throws. Parallel runs are disabled because these tests change process-wide state such as
 * Console.Error.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using LR.App;
using Shell.NET.CultureExplorerW;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Shell.NET.CultureExplorerW.Tests
{
	/// <summary>
	/// Tests of the program's start and of CmdLineApp.Enter.
	/// </summary>
	public class AppTests
	{
		[Fact]
		public void MainOpensTheWindowAndReturnsWhenItCloses()
		{
			string title = null;
			Exception error = null;
			EventHandler close = delegate
			{
				Form form = Application.OpenForms[0];
				title = form.Text;
				form.Close();
			};
			// Main runs on its own STA thread, as Windows Forms needs. Once its message loop goes
			// idle, the handler records the first open form's title and closes it, which lets Main
			// return.
			Thread thread = new Thread(delegate()
			{
				Application.Idle += close;
				try
				{
					typeof(App).GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { new string[0] });
				}
				catch (Exception ex)
				{
					error = ex;
				}
				Application.Idle -= close;
			});
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
			// The timeout turns a loop that never ends into a failure instead of a hang.
			Assert.True(thread.Join(60000));
			Assert.Null(error);
			Assert.Equal("Shell.NET - Culture explorer", title);
		}

		[Fact]
		public void EnterReportsAnErrorAndReturnsNonZero()
		{
			StringWriter stderr = new StringWriter();
			TextWriter old = Console.Error;
			Console.SetError(stderr);
			try
			{
				// Passing true to the base makes Enter write the exception to Console.Error
				// instead of showing a message box.
				Assert.NotEqual(0, new FailingApp().Enter(new string[0]));
			}
			finally
			{
				Console.SetError(old);
			}
			Assert.Contains("Main failed", stderr.ToString());
		}

		/// <summary>
		/// A console application whose Main() throws.
		/// </summary>
		private class FailingApp : CmdLineApp
		{
			public FailingApp() : base(true) { }

			protected override int Main()
			{
				throw new InvalidOperationException("Main failed");
			}
		}
	}
}
