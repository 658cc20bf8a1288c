using System;
using System.IO;
using System.Windows.Forms;

namespace FenlaLia
{
    static class Program
    {
        /// <summary>
        /// These stay empty unless a matching argument names a file that exists.
        /// </summary>
        public static string mSolutionPath = String.Empty;
        public static string mProjectPath = String.Empty;

        /// <summary>
        /// Main point of entry for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Check if we have arguments from the Plugin
            if (args != null && args.Length > 1) {
                // Flags may appear in any order; an unknown argument is skipped.
                for (int i = 0; i < args.Length; i++) {
                    // The bound check makes sure a path follows the flag; a trailing flag with
                    // nothing after it is ignored.
                    if (args[i] == "-sln" && i < args.Length - 1) {
                        // Advancing i here consumes the path, so the loop does not read it again
                        // as a flag.
                        ++i;
                        if (File.Exists(args[i])) {
                            // Remember the currently open solution path
                            mSolutionPath = args[i];
                        }
                    }
                    else if (args[i] == "-prj" && i < args.Length - 1) {
                        ++i;
                        if (File.Exists(args[i])) {
                            // Remember the currently open project (might be a subset of the full solution)
                            mProjectPath = args[i];
                        }
                    }
                }
            }

            // Both calls must come before the first form is created, or they have no effect.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new PrefsForm());
        }
    }
}
