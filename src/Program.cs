/*
 * Entry point of the application. It decides from the command line whether to open the main
 * window, open it with task arguments, start a capture, or report invalid arguments. Global state
 * is set up beforehand and saved in a finally block after the message loop ends, even if that loop
 * throws.
 */
using System;
using System.Windows.Forms;
using VDRNET.GUI.Capture;
using VDRNET.GUI.Commandline;
using Action = VDRNET.GUI.Commandline.Action;

namespace VDRNET.GUI
{
	sealed class Program
	{
		private const string RESOURCE = "Global";

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			AppDomain.CurrentDomain.UnhandledException += UnhandledException;

			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);

			Action action = CommandlineScanner.GetAction(args);
			// Global setup is told whether this run is a capture run.
			Global.Init(action == Action.Capture);

			try
			{
				switch (action)
				{
					case Action.None:
						Application.Run(new MainForm());
						break;

					case Action.AddTask:
						Application.Run(new MainForm(CommandlineScanner.GetAddTaskArguments(args)));
						break;

					case Action.Capture:
						// The capture form is not passed to Run. The message loop therefore has no
						// main form, and closing a window doesn't end it; only an explicit exit
						// call does.
						new CaptureForm(CommandlineScanner.GetCaptureArguments(args));
						Application.Run();
						break;

					case Action.DeleteTask:
						Application.Run(new MainForm(CommandlineScanner.GetDeleteTaskArguments(args)));
						break;

					case Action.Invalid:
						MessageBox.Show(Global.ResourceManager.GetString(RESOURCE, "InvalidArguments"), "VDR.NET", MessageBoxButtons.OK, MessageBoxIcon.Error);
						break;
				}
			}
			finally
			{
				Global.Save();
			}
		}

		/// <summary>
		/// Shows the exception in a modal dialog.
		/// </summary>
		private static void UnhandledException(object sender, UnhandledExceptionEventArgs e)
		{
			new UnhandledExceptionForm((Exception)e.ExceptionObject).ShowDialog();
		}
	}
}
