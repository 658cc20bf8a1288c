using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace FenlaLia
{
	public partial class PrefsForm : Form
	{
		/// <summary>
		/// The custom prefs files, one per category, kept on the rules search path.
		/// </summary>
		private static readonly string[] cCustomFileCategories = { "DocComment", "DocXml", "Doxygen", "Natural", "Format" };

		/// <summary>
		/// Reads a Format follow-with preference, stored as a FollowWith member name.
		/// </summary>
		private FollowWith ReadFollowWith(XmlElement formatXml, string name, FollowWith defaultValue)
		{
			FollowWith value;
			XmlElement prefXml = formatXml[name];
			if ((prefXml != null) && Enum.TryParse(prefXml.GetAttribute("value"), out value))
				return value;
			return defaultValue;
		}

		private void WriteFollowWithPref(string name, FollowWith value, XmlElement root)
		{
			SetPref("Format", name, value.ToString(), root);
		}

		/// <summary>
		/// Only the global preference set is offered, so any language selects it.
		/// </summary>
		private void SelectNewLanguage(string language)
		{
			mPrefSetRoot = null;
		}

		/// <summary>
		/// The quick-setup wizard beside this program, or empty when it is absent.
		/// </summary>
		private static string GetQuickSetupExePath()
		{
			string path = Path.Combine(GetPrefsAppFolder(), "AllaTra.exe");
			return File.Exists(path) ? path : string.Empty;
		}

		private void QuickSetupButton_Click(object sender, EventArgs e)
		{
			if (!ApplySettings(false))
				return;

			using (Process wizard = Process.Start(GetQuickSetupExePath(), "\"" + GetPrefsFilename() + "\""))
				wizard.WaitForExit();

			// Reload the window from the file the wizard wrote.
			mPrefsXml = null;
			InitControls();
			UpdatePreview(false);
		}

		/// <summary>
		/// The folders of the rules search path: those named in the path box, separated by ';', or
		/// the prefs folder when it is empty. With mustExist, returns the file in the first folder
		/// that holds it; without, the path for it in the final folder that exists. Else empty.
		/// </summary>
		private string FindRulesFile(string filename, bool mustExist)
		{
			string[] folders = uRulesSearchPathsTextBox.Text.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
			if (folders.Length == 0)
				folders = new[] { GetPrefsFolder() };

			string found = string.Empty;
			foreach (string entry in folders)
			{
				string folder = entry.Trim();
				if (!Directory.Exists(folder))
					continue;
				string path = Path.Combine(folder, filename);
				if (!mustExist)
					found = path;
				else if (File.Exists(path))
					return path;
			}
			return found;
		}

		/// <summary>
		/// Merges the category's custom file, found on the rules path, over that category.
		/// </summary>
		private void MergeCustomFile(string category)
		{
			XmlElement custom = LoadRulesPathXml(category + ".xml");
			if (custom != null)
				MergePrefs(category, custom);
		}

		/// <summary>
		/// Merges PrefSets.xml, found on the rules path, over the loaded preferences: its root holds
		/// category elements in the shape of Prefs.xml.
		/// </summary>
		private void MergePrefsFilesFromRulesPath()
		{
			XmlElement prefSets = LoadRulesPathXml("PrefSets.xml");
			if (prefSets == null)
				return;
			foreach (XmlNode node in prefSets.ChildNodes)
			{
				if (node is XmlElement)
					MergePrefs(node.Name, (XmlElement)node);
			}
		}

		private XmlElement LoadRulesPathXml(string filename)
		{
			string path = FindRulesFile(filename, true);
			if (string.IsNullOrEmpty(path))
				return null;
			try
			{
				XmlDocument document = new XmlDocument();
				document.Load(path);
				return document.DocumentElement;
			}
			catch (Exception)
			{
				return null;
			}
		}

		private static void MergePrefs(string category, XmlElement catXml)
		{
			foreach (XmlNode node in catXml.ChildNodes)
			{
				XmlElement prefXml = node as XmlElement;
				if ((prefXml != null) && prefXml.HasAttribute("value"))
					SetPref(category, prefXml.Name, prefXml.GetAttribute("value"));
			}
		}

		/// <summary>
		/// Writes each category that has a custom file on the rules path back into it; with
		/// forceCreateCustomFiles, creates the missing ones in the final folder of the path.
		/// Returns false after telling the user when a file can't be written.
		/// </summary>
		private bool ExportPrefsToCustomFile(bool forceCreateCustomFiles)
		{
			foreach (string category in cCustomFileCategories)
			{
				string filename = FindRulesFile(category + ".xml", true);
				if (string.IsNullOrEmpty(filename))
				{
					if (!forceCreateCustomFiles)
						continue;
					filename = FindRulesFile(category + ".xml", false);
					if (string.IsNullOrEmpty(filename))
					{
						MessageBox.Show(this, "None of the folders in your Search Path could be located. Please ensure that at least one folder has been created for the custom preferences to be stored into", "Elrevan");
						return false;
					}
				}
				try
				{
					XmlDocument document = new XmlDocument();
					document.AppendChild(document.ImportNode(GetCatXml(category, true), true));
					document.Save(filename);
				}
				catch (Exception)
				{
					MessageBox.Show(this, "The custom preferences file '" + filename + "' could not be saved." + Environment.NewLine +
									"If it is under Source Control, please make sure it's checked out before Applying your new settings.",
									"Elrevan Options", MessageBoxButtons.OK, MessageBoxIcon.Information);
					return false;
				}
			}
			return true;
		}

		private void StorePrefsOnPathButton_Click(object sender, EventArgs e)
		{
			if (ApplySettings(true))
				uStorePrefsOnPathButton.ForeColor = Color.DarkGreen;
		}

		private void CustomFillColour_Click(object sender, EventArgs e)
		{
			PickDocBoxColour(uCustomFillColour);
		}

		private void CustomBorderColour_Click(object sender, EventArgs e)
		{
			PickDocBoxColour(uCustomBorderColour);
		}

		/// <summary>
		/// Shows the chosen doc box colour in the swatch and selects the custom colour option.
		/// </summary>
		private void PickDocBoxColour(PictureBox swatch)
		{
			using (ColorDialog dialog = new ColorDialog())
			{
				dialog.CustomColors = mCustomColours;
				dialog.Color = swatch.BackColor;
				if (dialog.ShowDialog(this) != DialogResult.OK)
					return;
				swatch.BackColor = dialog.Color;
				uCustomColourOption.Checked = true;
			}
		}

		private void MenuList_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			mAreMenuOptionsChanged = true;
		}

		private void AutoDocReplsCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			uAcronymButton.Enabled = uAutoDocReplsCheckBox.Checked;
		}
	}
}
