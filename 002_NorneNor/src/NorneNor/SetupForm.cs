using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Elrevan.Forms;


namespace NorneNor
{
	/// <summary>The installer's window: the install location, and Install and Uninstall buttons.
	///
	/// The console forms (NorneNor -i [path], NorneNor -u) call StartInstallOrUninstall without
	/// showing the window.
	/// </summary>
	public partial class SetupForm : Form
	{
		#region Construction/disposal

		public SetupForm() {
			InitializeComponent();
			mLocationTextBox.Text = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			ReportForm.WindowTitle = Text;
		}
		#endregion

		#region Install/uninstall

		/// <summary>The Visual Studio versions (folder name, registry version) that get the add-in.</summary>
		static readonly string[,] msVersions = { { "Visual Studio 2013", "12.0" } };

		/// <summary>The add-in's files, found beside the installer; those not built are skipped.</summary>
		static readonly string[] msPayload = { "FenlaLia.exe", "FenlaLia.exe.config", "AllaTra.exe", "Rules.xml", "libwinstubs.so" };

		/// <summary>Install into, or uninstall from, the Visual Studio folders under the documents
		/// folder (or pathOverride when given)</summary>
		/// <param name="verbosePopups">Show the progress form and report the result in a ReportForm;
		/// otherwise each step and the result go to the console</param>
		public void StartInstallOrUninstall(bool verbosePopups, bool install, string pathOverride) {
			mVerbosePopups = verbosePopups;
			string location = String.IsNullOrEmpty(pathOverride) ? Environment.GetFolderPath(Environment.SpecialFolder.Personal) : pathOverride;
			ProgressForm progress = null;
			if (verbosePopups) {
				progress = new ProgressForm(install ? null : " Uninstalling Elrevan Pro Documentation...");
				progress.Show();
			}

			string sourceFolder = Path.GetDirectoryName(typeof(SetupForm).Assembly.Location);
			var done = new List<string>();
			string error = null;
			try {
				for (int v = 0; v < msVersions.GetLength(0); v++) {
					var info = new VSInstallInfo(location, msVersions[v, 0], msVersions[v, 1]);
					if (install) {
						if (!info.IsVSInstalled) continue;
						Log("Installing to " + info.AppInstallPath);
						Directory.CreateDirectory(info.AppInstallPath);
						foreach (string name in msPayload) {
							string source = Path.Combine(sourceFolder, name);
							if (!File.Exists(source)) continue;
							Log("    " + name);
							File.Copy(source, Path.Combine(info.AppInstallPath, name), true);
						}
						info.RegisterAddinSearchPathIfNecessary();
					} else {
						if (!Directory.Exists(info.AppInstallPath)) continue;
						Log("Removing " + info.AppInstallPath);
						Directory.Delete(info.AppInstallPath, true);
					}
					done.Add(info.AppInstallPath);
				}
			} catch (Exception ex) {
				error = ex.Message;
			}
			// The report is modal, and a form disabled under it cannot close itself, so the progress
			// form finishes first.
			while (progress != null && progress.Visible) Application.DoEvents();

			if (error != null) {
				Report(false, install ? "Installation failed" : "Uninstallation failed", error);
			} else if (done.Count > 0) {
				Report(true, install ? "Installation complete" : "Uninstallation complete", String.Join("\n", done.ToArray()));
			} else if (install) {
				Report(false, "No Visual Studio found", "Visual Studio 2013 is not installed, so nothing was installed.");
			} else {
				Report(true, "Nothing to uninstall", "No installation was found under " + location);
			}
		}

		bool mVerbosePopups;

		private void Log(string msg) {
			if (!mVerbosePopups) Program.LogConsole(msg);
		}

		private void Report(bool ok, string headline, string message) {
			if (!mVerbosePopups) {
				Program.LogConsole(headline + ": " + message);
			} else if (ok) {
				ReportForm.ReportInfo(headline, message);
			} else {
				ReportForm.ReportError(headline, message);
			}
		}

		private void mInstallButton_Click(object sender, EventArgs e) {
			StartInstallOrUninstall(true, true, mLocationTextBox.Text);
		}

		private void mUninstallButton_Click(object sender, EventArgs e) {
			StartInstallOrUninstall(true, false, mLocationTextBox.Text);
		}
		#endregion
	}
}
