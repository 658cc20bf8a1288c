/*
 * Runs a three-page setup wizard over an XML prefs document that the constructor loads once. Each
 * page receives the form itself in PanelActivated and PanelDeactivated, and reads and writes
 * values through GetPrefString, GetPrefBool and SetPref, which all reach the element
 * Prefs/cat/name through GetPrefXml. Changes stay in memory until Finish has the shown page write
 * its choices and then saves the whole document to its original path; Cancel closes without
 * writing.
 */
namespace AllaTra
{
	using System;
	using System.IO;
	using System.Windows.Forms;
	using System.Xml;

	/// <summary>
	/// The wizard window: shows the pages in turn over the prefs file, which only Finish saves.
	/// </summary>
	public class WizardForm : Form
	{
		private Panel mPagePanel;

		private Button mBackButton;

		private Button mNextButton;

		private Button mFinishButton;

		private Button mCancelButton;

		private WizardPanel[] mPanels;

		/// <summary>
		/// Index into mPanels of the page on screen; only ShowPanel sets it, and Back and Next move
		/// it by one.
		/// </summary>
		private int mPanelIndex;

		private string mPrefsPath;

		private XmlDocument mPrefsXml = new XmlDocument();

		/// <summary>
		/// A missing file starts as an empty Prefs document, as in the preferences window.
		/// </summary>
		public WizardForm(string prefsPath)
		{
			this.InitializeComponent();
			this.mPrefsPath = prefsPath;
			if (File.Exists(prefsPath))
			{
				this.mPrefsXml.Load(prefsPath);
			}
			else
			{
				this.mPrefsXml.LoadXml("<?xml version=\"1.0\"?><Prefs />");
			}
			// The array order is the page order, so each page sees what the pages before it wrote
			// with SetPref when they were deactivated.
			this.mPanels = new WizardPanel[]
			{
				new CommentFormatPicker(),
				new EntryFormatPicker(),
				new GroupFormatPicker()
			};
			this.ShowPanel(0);
		}

		private void ShowPanel(int index)
		{
			this.mPanelIndex = index;
			this.mPagePanel.Controls.Clear();
			this.mPagePanel.Controls.Add(this.mPanels[index]);
			this.mPanels[index].PanelActivated(this);
			// Back is off on the first page and Next on the last, so the handlers' minus and plus
			// one stay inside mPanels; Finish is left enabled on every page.
			this.mBackButton.Enabled = (index > 0);
			this.mNextButton.Enabled = (index < this.mPanels.Length - 1);
		}

		private void mBackButton_Click(object sender, EventArgs e)
		{
			this.mPanels[this.mPanelIndex].PanelDeactivated(this);
			this.ShowPanel(this.mPanelIndex - 1);
		}

		private void mNextButton_Click(object sender, EventArgs e)
		{
			this.mPanels[this.mPanelIndex].PanelDeactivated(this);
			this.ShowPanel(this.mPanelIndex + 1);
		}

		private void mFinishButton_Click(object sender, EventArgs e)
		{
			// The shown page writes its choices before the save, so edits on the page where Finish
			// is pressed are included.
			this.mPanels[this.mPanelIndex].PanelDeactivated(this);
			this.mPrefsXml.Save(this.mPrefsPath);
			this.Close();
		}

		private void mCancelButton_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// The element Prefs/cat/name, created when missing, as the preferences window does.
		/// </summary>
		private XmlElement GetPrefXml(string cat, string name)
		{
			XmlElement root = this.mPrefsXml["Prefs"];
			// Reading also adds any missing category or name element. A pref that a page only
			// reads is therefore saved by Finish as an element with no value attribute, which
			// later reads back as an empty string.
			XmlElement catXml = root[cat] ?? (XmlElement)root.AppendChild(this.mPrefsXml.CreateElement(cat));
			return catXml[name] ?? (XmlElement)catXml.AppendChild(this.mPrefsXml.CreateElement(name));
		}

		/// <summary>
		/// An empty value or "Default" gives the default.
		/// </summary>
		public string GetPrefString(string cat, string name, string defaultValue)
		{
			string value = this.GetPrefXml(cat, name).GetAttribute("value");
			return (value == string.Empty || value == "Default") ? defaultValue : value;
		}

		/// <summary>
		/// Read as the preferences window reads bools: the first character y, t or 1 is true, n, f
		/// or 0 false, and anything else (such as an unset value) the default.
		/// </summary>
		public bool GetPrefBool(string cat, string name, bool defaultValue)
		{
			// Example: a stored 'Yes' is cut to 'y' and gives true, and 'T' lowercases to 't'. An
			// unset value arrives as 'Default', and its 'd' matches neither set, so defaultValue
			// is returned.
			string value = this.GetPrefString(cat, name, "Default");
			if (value.Length > 1)
			{
				value = value.Substring(0, 1);
			}
			value = value.ToLower();
			if ("yt1".Contains(value))
			{
				return true;
			}
			if ("nf0".Contains(value))
			{
				return false;
			}
			return defaultValue;
		}

		public void SetPref(string cat, string name, string value)
		{
			this.GetPrefXml(cat, name).SetAttribute("value", value);
		}

		private void InitializeComponent()
		{
			this.mPagePanel = new System.Windows.Forms.Panel();
			this.mBackButton = new System.Windows.Forms.Button();
			this.mNextButton = new System.Windows.Forms.Button();
			this.mFinishButton = new System.Windows.Forms.Button();
			this.mCancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.mPagePanel.Location = new System.Drawing.Point(0, 0);
			this.mPagePanel.Name = "mPagePanel";
			this.mPagePanel.Size = new System.Drawing.Size(750, 680);
			this.mPagePanel.TabIndex = 0;
			this.mBackButton.Location = new System.Drawing.Point(408, 690);
			this.mBackButton.Name = "mBackButton";
			this.mBackButton.Size = new System.Drawing.Size(75, 25);
			this.mBackButton.TabIndex = 1;
			this.mBackButton.Text = "< Back";
			this.mBackButton.UseVisualStyleBackColor = true;
			this.mBackButton.Click += new System.EventHandler(this.mBackButton_Click);
			this.mNextButton.Location = new System.Drawing.Point(489, 690);
			this.mNextButton.Name = "mNextButton";
			this.mNextButton.Size = new System.Drawing.Size(75, 25);
			this.mNextButton.TabIndex = 2;
			this.mNextButton.Text = "Next >";
			this.mNextButton.UseVisualStyleBackColor = true;
			this.mNextButton.Click += new System.EventHandler(this.mNextButton_Click);
			this.mFinishButton.Location = new System.Drawing.Point(576, 690);
			this.mFinishButton.Name = "mFinishButton";
			this.mFinishButton.Size = new System.Drawing.Size(75, 25);
			this.mFinishButton.TabIndex = 3;
			this.mFinishButton.Text = "Finish";
			this.mFinishButton.UseVisualStyleBackColor = true;
			this.mFinishButton.Click += new System.EventHandler(this.mFinishButton_Click);
			this.mCancelButton.Location = new System.Drawing.Point(663, 690);
			this.mCancelButton.Name = "mCancelButton";
			this.mCancelButton.Size = new System.Drawing.Size(75, 25);
			this.mCancelButton.TabIndex = 4;
			this.mCancelButton.Text = "Cancel";
			this.mCancelButton.UseVisualStyleBackColor = true;
			this.mCancelButton.Click += new System.EventHandler(this.mCancelButton_Click);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.mCancelButton;
			this.ClientSize = new System.Drawing.Size(750, 725);
			this.Controls.Add(this.mCancelButton);
			this.Controls.Add(this.mFinishButton);
			this.Controls.Add(this.mNextButton);
			this.Controls.Add(this.mBackButton);
			this.Controls.Add(this.mPagePanel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "WizardForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Quick Setup";
			this.ResumeLayout(false);
		}
	}
}
