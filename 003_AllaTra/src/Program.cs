namespace AllaTra
{
	using System;
	using System.Windows.Forms;

	internal static class Program
	{
		/// <summary>
		/// The argument is the prefs file's path, as the preferences window passes it.
		/// </summary>
		[STAThread]
		private static void Main(string[] args)
		{
			Application.EnableVisualStyles();
			Application.Run(new WizardForm(args[0]));
		}
	}
}
