/*
 * Runs a command-line install or uninstall, or the interactive setup window, depending on whether
 * any arguments were passed. With arguments, it attaches to the parent's console and calls
 * SetupForm.StartInstallOrUninstall without popups. It returns 1 for an unrecognised first switch
 * and 0 otherwise. With no arguments, it runs the form in a normal message loop.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace NorneNor
{
internal static class Program
{
	/// <summary>
	/// Process id value that tells AttachConsole to use the console of the parent process.
	/// </summary>
	private const uint ATTACH_PARENT_PROCESS = 0xFFFFFFFF;

	[DllImport("kernel32.dll")]
	static extern bool AttachConsole(uint dwProcessId);

	/// <summary>
	/// The main entry point for the application.
	/// </summary>
	[STAThread]
	private static int Main(string[] args)
	{
		if (args != null && args.Length > 0)
		{
			// Start console (e.g. if launched from MSBuild script)
			AttachConsole(ATTACH_PARENT_PROCESS);

			bool syntaxError = false;
			LogConsole("Elrevan Pro Documentation installer");

			if (args[0].Equals("/u", StringComparison.OrdinalIgnoreCase) || args[0].Equals("-u", StringComparison.OrdinalIgnoreCase))
			{
				// Uninstall
				var f = new SetupForm();
				f.StartInstallOrUninstall(verbosePopups:false, install:false, pathOverride:string.Empty);
			}
			else if (args[0].Equals("/i", StringComparison.OrdinalIgnoreCase) || args[0].Equals("-i", StringComparison.OrdinalIgnoreCase))
			{
				// Install
				var pathOverride = string.Empty;
				// Arguments after the second are ignored, so "-i C:\Docs extra" installs to
				// C:\Docs.
				if (args.Length >= 2)
				{
					pathOverride = args[1];
				}
				var f = new SetupForm();
				f.StartInstallOrUninstall(verbosePopups:false, install:true, pathOverride:pathOverride);
			}
			else
			{
				syntaxError = true;
			}

			if (syntaxError)
			{
				LogConsole("Syntax:");
				LogConsole("    NorneNor -i         (install to default location)");
				LogConsole("    NorneNor -i <path>  (install to path)");
				LogConsole("    NorneNor -u         (uninstall)");
				// A nonzero exit code lets a calling script detect the bad switch.
				return 1;
			}

			return 0;
		}

		// No syntax arguments - launch GUI
		Application.EnableVisualStyles();
		Application.SetCompatibleTextRenderingDefault(false);
		Application.Run(new SetupForm());

		return 0;
	}

	// Write to the console
	public static void LogConsole(string msg)
	{
		Console.WriteLine(msg);
	}
}
}
