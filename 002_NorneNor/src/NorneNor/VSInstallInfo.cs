using System;
using System.IO;
using Microsoft.Win32;

namespace NorneNor
{
	internal class VSInstallInfo
	{
		private VSInstallInfo()
		{
			
		}
		internal VSInstallInfo(string defaultInstallPath, string vsName, string vsVersion)
		{
			this.Name = vsName;
			this.Version = vsVersion;

			this.GetInstallInfo(defaultInstallPath);
		}

		internal string Name { get; private set; }
		internal string Version { get; private set; }
		internal string RegistrationInstallPath { get; private set; }
		internal string AppInstallPath
		{
			get
			{
				return Path.Combine(this.RegistrationInstallPath, "ElrevanUtils");
			}
		}
		internal bool MustRegisterAddinPath { get; private set; }
		internal bool IsVSInstalled { get; set; }

		private void GetInstallInfo(string defaultInstallPath)
		{
			this.IsVSInstalled = false;
			string registeredPath = string.Empty;

			// Find current registered addin path (if VS is installed)
			try
			{
				// Opened read-only; a missing key leaves IsVSInstalled false and registeredPath
				// empty.
				var key = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\VisualStudio\" + this.Version, false);
				if (key != null)
				{
					var path = key.GetValue("VisualStudioLocation") as string;
					if (!string.IsNullOrEmpty(path))
					{
						// A value without a slash is not treated as a folder, so that version
						// counts as not installed.
						if (path.Contains(@"\") || path.Contains("/"))
						{
							this.IsVSInstalled = true;
							registeredPath = Path.Combine(path, "Addins");
						}
					}
					key.Close(); key = null;
				}
			}
			catch (Exception)
			{
			}

			// Get local registration path
			this.RegistrationInstallPath = Path.Combine(Path.Combine(defaultInstallPath,this.Name), "Addins");
			// Compares ignoring case because Windows paths are case-insensitive; an uninstalled
			// version has an empty registeredPath, so registration is always required.
			this.MustRegisterAddinPath = !this.RegistrationInstallPath.Equals(registeredPath, StringComparison.OrdinalIgnoreCase);
		}

		internal void RegisterAddinSearchPathIfNecessary()
		{
			if (!this.MustRegisterAddinPath)
			{
				return;
			}

			// Example: Version "12.0" gives
			// Software\Microsoft\VisualStudio\12.0\AutomationOptions.
			string addinPathKeyName = @"Software\Microsoft\VisualStudio\" + this.Version + @"\AutomationOptions";
			string pathKeyName = addinPathKeyName + @"\LookInFolders";

			// Key that must be set to 1 (DWORD): path is HKCU\Software\Microsoft\VisualStudio\Visual StudioXX.0\AutomationOptions
			// CreateSubKey opens the key or creates it, so this also works when the key is
			// absent. A failed write is passed on, so the installer reports the add-in path as not
			// registered.
			var key = Registry.CurrentUser.CreateSubKey(addinPathKeyName);
			if (key != null)
			{
				key.SetValue("LoadAddins", 1, RegistryValueKind.DWord);
				key.Close(); key = null;
			}

			// Add path to addin search path (if it does not already exist): path is HKCU\Software\Microsoft\VisualStudio\Visual StudioXX.0\AutomationOptions\LookInFolders
			key = Registry.CurrentUser.CreateSubKey(pathKeyName);
			if (key != null)
			{
				// The folder path is stored as the value name with empty data; an existing
				// entry is left untouched so repeated installs add no duplicates.
				if (key.GetValue(this.RegistrationInstallPath) == null)
				{
					key.SetValue(this.RegistrationInstallPath, string.Empty, RegistryValueKind.String);
				}

				key.Close(); key = null;
			}
		}
	}

}
