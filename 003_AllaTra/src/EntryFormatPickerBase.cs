/*
 * Builds a scrollable list of example comment layouts from an embedded XML resource and stores the
 * one the user checks as Format preferences. Subclasses choose the resource and preference names
 * through PrefBaseName and fill in titles and extra choices through SetTitles and ReadChoices. On
 * activation the page reads the comment style set earlier and keeps only the resource entries
 * whose styles attribute names that style. It renders each entry as a radio button under a
 * RichLabel preview and checks the one whose stored Tag, Newline and Body values match. On
 * deactivation the checked entry's XML Format element is copied back into the preferences.
 */
namespace AllaTra
{
	using System;
	using System.Drawing;
	using System.Reflection;
	using System.Windows.Forms;
	using System.Xml;

	public class EntryFormatPickerBase : WizardPanel
	{
		protected bool mIsDoxygen;

		protected bool mIsDocXml = true;

		protected bool mIsNatural;

		private Font font;

		/// <summary>
		/// Frame pieces read from the DocComment preferences; every preview is drawn with them, so
		/// the previews match the chosen separators.
		/// </summary>
		private string sepTop;

		private string sepBot;

		private string lineHead;

		private bool currentAlignGroups;

		private string currentTag;

		private string currentNewline;

		private string currentBody;

		private string frameTag;

		private string textTag;

		private string headTag;

		private bool currentSelected;

		private RadioButton selectedButton;

		private XmlDocument mSkinDoc;

		private Point pos = new Point(6, 8);

		private System.ComponentModel.IContainer components;

		private Panel mPanel;

		protected Label mTitle;

		protected Label mDescription;

		protected CheckBox mFormatSingleLineCheckBox;

		protected string mDoxyPrefix = "\\";

		private int entryHeight = 160;

		public EntryFormatPickerBase()
		{
			this.InitializeComponent();
		}

		protected virtual void SetTitles(WizardForm wiz)
		{
		}

		public override void PanelActivated(WizardForm wiz)
		{
			// The value is upper-cased so it can be matched against the upper-cased styles
			// attribute below; for example, "Doxygen" becomes "DOXYGEN".
			string prefString = wiz.GetPrefString("DocComment", "CommentStyle", "DocXml").ToUpper();
			this.mIsDoxygen = prefString.Equals("Doxygen", StringComparison.OrdinalIgnoreCase);
			this.mIsNatural = prefString.Equals("Natural", StringComparison.OrdinalIgnoreCase);
			this.mIsDocXml = (!this.mIsDoxygen && !this.mIsNatural);
			this.mDoxyPrefix = wiz.GetPrefString("Doxygen", "CommandPrefix", "\\");
			// JavaDoc is stored as Doxygen with an "@" prefix, so the filter key is switched to
			// "JAVADOC" to pick the JavaDoc entries.
			if (this.mIsDoxygen && this.mDoxyPrefix == "@")
			{
				prefString = "JAVADOC";
			}
			// The resource name is built from PrefBaseName, e.g.
			// "AllaTra.Resources.GroupFormatPickerData.xml" on the group page.
			System.IO.Stream manifestResourceStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("AllaTra.Resources." + this.PrefBaseName + "FormatPickerData.xml");
			this.mSkinDoc = new XmlDocument();
			this.mSkinDoc.Load(manifestResourceStream);
			manifestResourceStream.Dispose();
			this.SetTitles(wiz);
			this.pos = new Point(6, 8);
			if (this.font == null)
			{
				this.font = new Font("Arial", 10f, FontStyle.Bold);
			}
			this.sepTop = wiz.GetPrefString("DocComment", "Separator", "////////////////////////////////////////////////////////////////////////////////////////////////////");
			this.sepBot = wiz.GetPrefString("DocComment", "SeparatorB", "////////////////////////////////////////////////////////////////////////////////////////////////////");
			this.lineHead = wiz.GetPrefString("DocComment", "LineHeader2", "/// ");
			this.currentAlignGroups = wiz.GetPrefBool("Format", "AlignBlockStartColumns", true);
			this.currentTag = wiz.GetPrefString("Format", this.PrefBaseName + "Tag", "");
			this.currentNewline = wiz.GetPrefString("Format", this.PrefBaseName + "Newline", "");
			this.currentBody = wiz.GetPrefString("Format", this.PrefBaseName + "Body", "");
			this.frameTag = RichLabel.GetStyleTag(0);
			this.textTag = RichLabel.GetStyleTag(1);
			this.headTag = RichLabel.GetStyleTag(2);
			this.entryHeight = 140;
			// The resource's root element may override the 140 pixel default height of each entry.
			string attribute = this.mSkinDoc.DocumentElement.GetAttribute("entryHeight");
			if (!string.IsNullOrEmpty(attribute))
			{
				int.TryParse(attribute, out this.entryHeight);
			}
			// The list is rebuilt on every activation, and AddEntry recomputes currentSelected and
			// selectedButton. Disposing a control also takes it out of the panel.
			while (this.mPanel.Controls.Count > 0)
			{
				this.mPanel.Controls[0].Dispose();
			}
			this.mPanel.Controls.Clear();
			this.currentSelected = false;
			this.selectedButton = null;
			foreach (XmlNode childNode in this.mSkinDoc.DocumentElement.ChildNodes)
			{
				XmlElement xmlElement = childNode as XmlElement;
				if (xmlElement != null && xmlElement.Name == "Entry")
				{
					string entryName = xmlElement.GetAttribute("name");
					// This is a substring match: styles "DocXml, Doxygen" upper-cases to "DOCXML,
					// DOXYGEN", which contains "DOXYGEN" but not "JAVADOC".
					if (xmlElement.GetAttribute("styles").ToUpper().Contains(prefString))
					{
						string example = xmlElement["Example"].InnerText;
						if (this.mIsDoxygen && this.mDoxyPrefix == "\\")
						{
							example = example.Replace("@", "\\");
						}
						XmlElement formatElement = xmlElement["Format"];
						string tag = formatElement[this.PrefBaseName + "Tag"].GetAttribute("value");
						string newline = formatElement[this.PrefBaseName + "Newline"].GetAttribute("value");
						string body = formatElement[this.PrefBaseName + "Body"].GetAttribute("value");
						bool alignGroups = false;
						if (formatElement["AlignBlockStartColumns"] != null)
						{
							alignGroups = (formatElement["AlignBlockStartColumns"].GetAttribute("value") == "true");
						}
						this.AddEntry(formatElement, entryName, tag, newline, body, example, alignGroups, xmlElement.GetAttribute("isDefault") == "true");
					}
				}
			}
			// No entry matched, but some layout values are stored, so a Custom entry showing those
			// values is added and made the preferred selection, replacing any default entry. Its
			// Tag is null, so PanelDeactivated stores nothing while it is checked.
			if (!this.currentSelected && (!string.IsNullOrEmpty(this.currentTag) || !string.IsNullOrEmpty(this.currentNewline) || !string.IsNullOrEmpty(this.currentBody)))
			{
				string customText = this.currentTag + " after the tag," + Environment.NewLine
					+ this.currentNewline + " after each newline," + Environment.NewLine
					+ this.currentBody + " after the entry text.";
				this.selectedButton = this.AddEntry(null, "Custom", this.currentTag, this.currentNewline, this.currentBody, customText, false, true);
			}
			// If nothing is checked yet, the Custom entry is checked, or without one the first
			// entry flagged isDefault; if neither exists, nothing is checked.
			if (!this.currentSelected && this.selectedButton != null)
			{
				this.selectedButton.Checked = true;
			}
			// An empty label extends the panel's scroll area 20 pixels past the last entry.
			Label spacer = new Label();
			spacer.Location = this.pos;
			spacer.Size = new Size(1, 20);
			this.mPanel.Controls.Add(spacer);
		}

		/// <summary>
		/// Adds one preview row at pos and returns its radio button. The RichLabel text is built
		/// from style tags: a name heading, the top separator, each example line behind the line
		/// header, and then the bottom separator. A separator starting with "(None)" becomes a
		/// blank line instead.
		/// </summary>
		private RadioButton AddEntry(XmlElement formatXml, string name, string tag, string newline, string body, string text, bool alignGroups, bool isDefault)
		{
			int indent = 20;
			RadioButton radioButton = new RadioButton();
			radioButton.Location = this.pos;
			radioButton.Size = new Size(this.mPanel.Width - 32, this.entryHeight);
			radioButton.Font = this.font;
			radioButton.TextAlign = ContentAlignment.TopLeft;
			radioButton.CheckAlign = ContentAlignment.MiddleLeft;
			radioButton.Tag = formatXml;
			radioButton.CheckedChanged += new EventHandler(this.button_CheckedChanged);
			RichLabel richLabel = new RichLabel();
			richLabel.Location = new Point(this.pos.X + indent, this.pos.Y);
			richLabel.Size = new Size(this.mPanel.Width - (32 + indent), this.entryHeight);
			richLabel.BackColor = SystemColors.Window;
			richLabel.Padding = new Padding(6, 4, 0, 0);
			richLabel.Enabled = false;
			richLabel.Text = this.headTag + name + Environment.NewLine;
			if (!this.sepTop.StartsWith("(None)", StringComparison.OrdinalIgnoreCase))
			{
				richLabel.Text = richLabel.Text + this.frameTag + this.sepTop + Environment.NewLine;
			}
			else
			{
				richLabel.Text += Environment.NewLine;
			}
			// Splitting on both characters with empty entries removed keeps CRLF from producing
			// blank lines, and a last line holding only whitespace is dropped, so "a\r\nb\r\n  "
			// shows two lines.
			string[] lines = text.Split(new char[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
			for (int i = 0; i < lines.Length; i++)
			{
				if (i != lines.Length - 1 || !string.IsNullOrEmpty(lines[i].Trim()))
				{
					richLabel.Text = richLabel.Text + this.frameTag + this.lineHead + this.textTag + " " + lines[i] + Environment.NewLine;
				}
			}
			if (!this.sepBot.StartsWith("(None)", StringComparison.OrdinalIgnoreCase))
			{
				richLabel.Text = richLabel.Text + this.frameTag + this.sepBot + Environment.NewLine;
			}
			else
			{
				richLabel.Text += Environment.NewLine;
			}
			richLabel.Tag = radioButton;
			richLabel.Click += new EventHandler(this.example_Click);
			this.mPanel.Controls.Add(richLabel);
			this.mPanel.Controls.Add(radioButton);
			// The entry page ignores block alignment when matching; the group page also requires
			// it to equal the stored AlignBlockStartColumns.
			bool alignMatches = this.PrefBaseName == "Entry" || this.currentAlignGroups == alignGroups;
			if (this.currentTag == tag && this.currentNewline == newline && this.currentBody == body && alignMatches)
			{
				// Radio buttons that share mPanel uncheck each other, so if several entries match,
				// the last one added stays checked.
				radioButton.Checked = true;
				this.currentSelected = true;
			}
			if (this.selectedButton == null && isDefault)
			{
				this.selectedButton = radioButton;
			}
			// With the default height of 140, entries start at y = 8, 158, 308 and so on.
			this.pos.Y += this.entryHeight + 10;
			return radioButton;
		}

		public override void PanelDeactivated(WizardForm wiz)
		{
			// Built-in entries carry their Format element in Tag while the Custom entry carries
			// null, so with Custom checked, or nothing checked, the method returns before any
			// preference is written or ReadChoices runs.
			XmlElement xmlElement = null;
			foreach (Control control in this.mPanel.Controls)
			{
				RadioButton radioButton = control as RadioButton;
				if (radioButton != null && radioButton.Checked)
				{
					xmlElement = radioButton.Tag as XmlElement;
					break;
				}
			}
			if (xmlElement == null)
			{
				return;
			}
			string tag = xmlElement[this.PrefBaseName + "Tag"].GetAttribute("value");
			string newline = xmlElement[this.PrefBaseName + "Newline"].GetAttribute("value");
			string body = xmlElement[this.PrefBaseName + "Body"].GetAttribute("value");
			wiz.SetPref("Format", this.PrefBaseName + "Tag", tag);
			wiz.SetPref("Format", this.PrefBaseName + "Newline", newline);
			wiz.SetPref("Format", this.PrefBaseName + "Body", body);
			// These three keys are optional in the resource and are written only when the entry
			// defines them; otherwise the earlier values are left in place.
			if (xmlElement["SingleTag"] != null)
			{
				wiz.SetPref("Format", "SingleTag", xmlElement["SingleTag"].GetAttribute("value"));
			}
			if (xmlElement["SingleBody"] != null)
			{
				wiz.SetPref("Format", "SingleBody", xmlElement["SingleBody"].GetAttribute("value"));
			}
			if (xmlElement["AlignBlockStartColumns"] != null)
			{
				wiz.SetPref("Format", "AlignBlockStartColumns", xmlElement["AlignBlockStartColumns"].GetAttribute("value"));
			}
			this.ReadChoices(wiz);
		}

		protected virtual void ReadChoices(WizardForm wiz)
		{
		}

		private void example_Click(object sender, EventArgs e)
		{
			((sender as Control).Tag as RadioButton).Checked = true;
		}

		/// <summary>
		/// Forms the resource name and the Format preference keys; for example, "Group" gives
		/// GroupTag, GroupNewline and GroupBody.
		/// </summary>
		protected virtual string PrefBaseName
		{
			get
			{
				return "Entry";
			}
		}


		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.mTitle = new System.Windows.Forms.Label();
			this.mPanel = new System.Windows.Forms.Panel();
			this.mDescription = new System.Windows.Forms.Label();
			this.mFormatSingleLineCheckBox = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			this.mTitle.BackColor = System.Drawing.Color.DimGray;
			this.mTitle.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.mTitle.ForeColor = System.Drawing.Color.Gainsboro;
			this.mTitle.Location = new System.Drawing.Point(8, 8);
			this.mTitle.Name = "mTitle";
			this.mTitle.Size = new System.Drawing.Size(736, 28);
			this.mTitle.TabIndex = 0;
			this.mTitle.Text = "Text layout styles";
			this.mTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.mPanel.AutoScroll = true;
			this.mPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.mPanel.ForeColor = System.Drawing.SystemColors.ControlText;
			this.mPanel.Location = new System.Drawing.Point(8, 100);
			this.mPanel.Name = "mPanel";
			this.mPanel.Size = new System.Drawing.Size(736, 544);
			this.mPanel.TabIndex = 1;
			this.mDescription.AutoSize = true;
			this.mDescription.Font = new System.Drawing.Font("Arial", 9F);
			this.mDescription.Location = new System.Drawing.Point(8, 46);
			this.mDescription.Name = "mDescription";
			this.mDescription.Size = new System.Drawing.Size(211, 17);
			this.mDescription.TabIndex = 3;
			this.mDescription.Text = "Please select a text layout style";
			this.mFormatSingleLineCheckBox.AutoSize = true;
			this.mFormatSingleLineCheckBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.mFormatSingleLineCheckBox.Location = new System.Drawing.Point(14, 74);
			this.mFormatSingleLineCheckBox.Name = "mFormatSingleLineCheckBox";
			this.mFormatSingleLineCheckBox.Size = new System.Drawing.Size(674, 21);
			this.mFormatSingleLineCheckBox.TabIndex = 4;
			this.mFormatSingleLineCheckBox.Text = "Exception:  If the entry will fit on a single line, ignore the format below and j" +
				"ust use a single line entry.";
			this.mFormatSingleLineCheckBox.UseVisualStyleBackColor = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.mFormatSingleLineCheckBox);
			this.Controls.Add(this.mDescription);
			this.Controls.Add(this.mPanel);
			this.Controls.Add(this.mTitle);
			this.Name = "EntryFormatPickerBase";
			this.Size = new System.Drawing.Size(750, 650);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
