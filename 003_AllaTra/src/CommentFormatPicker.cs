/*
 * Lets the user pick one of four documentation comment formats and stores the choice in the
 * wizard's preferences. PanelActivated turns the saved CommentStyle and Doxygen CommandPrefix into
 * one checked radio button. PanelDeactivated turns the checked button back into those two
 * preferences, and it resets the separator and line-header preferences only when the stored style
 * changes. Doxygen and JavaDoc share the CommentStyle value "Doxygen" and differ only in
 * CommandPrefix, which is also how EntryFormatPickerBase tells them apart. Each example label is
 * linked to its radio button through Tag and through its Click handler, and both controls show the
 * same balloon help.
 */
namespace AllaTra
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Resources;
	using System.Windows.Forms;

	public class CommentFormatPicker : WizardPanel
	{
		private IContainer components;

		private Label label1;

		private RadioButton mFormatDocXml;

		private RadioButton mFormatDoxygen;

		private RadioButton mFormatJavaDoc;

		private RadioButton mFormatNatural;

		private RichLabel mDocXmlExample;

		private RichLabel mDoxygenExample;

		private RichLabel mJavaDocExample;

		private RichLabel mNaturalExample;

		private ToolTip mToolTip;

		private Label mTitle;

		/// <summary>
		/// Help texts shown by mToolTip; the constructor attaches each one to both the radio button
		/// and the example label of its format, so hovering over either control shows the same
		/// balloon.
		/// </summary>
		private static string mDocXmlHelp =
			"Documentation XML format embeds entries within <tag> XML tags </xml>" + Environment.NewLine + Environment.NewLine +
			"This format can be used with many documentation systems (including Sandcastle, Doxygen, and the " + Environment.NewLine +
			"Visual Studio Intellisense engine. In some languages Visual Studio will display the documentation " + Environment.NewLine +
			"in tool-tips as you type class names and method calls, so this format is recommended for VB, C# and C++.";

		private static string mDoxygenHelp =
			"The Doxygen (Qt style) format starts entries with commands prefixed by a '\\' character. " + Environment.NewLine + Environment.NewLine +
			"As it does not use additional tags to end each entry, it gives a more readable comment block than DocumentationXML." + Environment.NewLine + Environment.NewLine +
			"This format can be used with the Doxygen documentation system.";

		private static string mJavaDocHelp =
			"The Doxygen (JavaDoc style) format starts entries with commands prefixed by an '@' character. " + Environment.NewLine + Environment.NewLine +
			"As it does not use additional tags to end each entry, it gives a more readable comment block than DocumentationXML." + Environment.NewLine + Environment.NewLine +
			"This format can be used with the JavaDoc or Doxygen documentation systems.";

		private static string mNaturalHelp =
			"The NaturalDocs format starts entries with commands followed by a ':' character. " + Environment.NewLine + Environment.NewLine +
			"It's a less well supported format, but results in a very readable comment for in-source documentation.";

		public CommentFormatPicker()
		{
			this.InitializeComponent();
			// All four buttons share one CheckedChanged handler, and the Tag assignments below let
			// code that holds an example label reach the radio button it belongs to.
			this.mFormatDocXml.CheckedChanged += new EventHandler(this.button_CheckedChanged);
			this.mFormatDoxygen.CheckedChanged += new EventHandler(this.button_CheckedChanged);
			this.mFormatJavaDoc.CheckedChanged += new EventHandler(this.button_CheckedChanged);
			this.mFormatNatural.CheckedChanged += new EventHandler(this.button_CheckedChanged);
			this.mDocXmlExample.Tag = this.mFormatDocXml;
			this.mDoxygenExample.Tag = this.mFormatDoxygen;
			this.mJavaDocExample.Tag = this.mFormatJavaDoc;
			this.mNaturalExample.Tag = this.mFormatNatural;
			this.mToolTip.SetToolTip(this.mFormatDocXml, mDocXmlHelp);
			this.mToolTip.SetToolTip(this.mDocXmlExample, mDocXmlHelp);
			this.mToolTip.SetToolTip(this.mFormatDoxygen, mDoxygenHelp);
			this.mToolTip.SetToolTip(this.mDoxygenExample, mDoxygenHelp);
			this.mToolTip.SetToolTip(this.mFormatJavaDoc, mJavaDocHelp);
			this.mToolTip.SetToolTip(this.mJavaDocExample, mJavaDocHelp);
			this.mToolTip.SetToolTip(this.mFormatNatural, mNaturalHelp);
			this.mToolTip.SetToolTip(this.mNaturalExample, mNaturalHelp);
		}

		public override void PanelActivated(WizardForm wiz)
		{
			// Comparisons are exact. With no stored style the default "DocXml" applies. A stored
			// "DocXml" or "Natural" selects that button directly, while any other value, including
			// "Doxygen", falls through to the CommandPrefix test: CommentStyle "Doxygen" with
			// CommandPrefix "@" checks the JavaDoc button.
			string prefString = wiz.GetPrefString("DocComment", "CommentStyle", "DocXml");
			if (prefString == "DocXml")
			{
				this.mFormatDocXml.Checked = true;
				return;
			}
			if (prefString == "Natural")
			{
				this.mFormatNatural.Checked = true;
				return;
			}
			if (wiz.GetPrefString("Doxygen", "CommandPrefix", "\\") == "\\")
			{
				this.mFormatDoxygen.Checked = true;
				return;
			}
			this.mFormatJavaDoc.Checked = true;
		}

		public override void PanelDeactivated(WizardForm wiz)
		{
			// The empty default makes a first run with no stored style count as a change, so the
			// separator and line-header defaults for the chosen style are written.
			string prefString = wiz.GetPrefString("DocComment", "CommentStyle", string.Empty);
			if (this.mFormatDocXml.Checked)
			{
				// Separators are rewritten only when the style family changes, so separator values
				// already stored for the current family are kept when the page is passed again.
				if (prefString != "DocXml")
				{
					wiz.SetPref("DocComment", "Separator", "////////////////////////////////////////////////////////////////////////////////////////////////////");
					wiz.SetPref("DocComment", "SeparatorB", "////////////////////////////////////////////////////////////////////////////////////////////////////");
					wiz.SetPref("DocComment", "LineHeader2", "/// ");
				}
				wiz.SetPref("DocComment", "CommentStyle", "DocXml");
				return;
			}
			if (this.mFormatNatural.Checked)
			{
				if (prefString != "Natural")
				{
					wiz.SetPref("DocComment", "Separator", "////////////////////////////////////////////////////////////////////////////////////////////////////");
					wiz.SetPref("DocComment", "SeparatorB", "////////////////////////////////////////////////////////////////////////////////////////////////////");
					wiz.SetPref("DocComment", "LineHeader2", "/// ");
				}
				wiz.SetPref("DocComment", "CommentStyle", "Natural");
				return;
			}
			// Doxygen and JavaDoc both reach this point; because both store "Doxygen", switching
			// between them keeps the starred separators and changes only CommandPrefix below.
			if (prefString != "Doxygen")
			{
				wiz.SetPref("DocComment", "Separator", "/**********************************************************************************************//**");
				wiz.SetPref("DocComment", "SeparatorB", " **************************************************************************************************/");
				wiz.SetPref("DocComment", "LineHeader2", " * ");
			}
			wiz.SetPref("DocComment", "CommentStyle", "Doxygen");
			if (this.mFormatDoxygen.Checked)
			{
				wiz.SetPref("Doxygen", "CommandPrefix", "\\");
				return;
			}
			wiz.SetPref("Doxygen", "CommandPrefix", "@");
		}

		/// <summary>
		/// Clicking an example forwards the same button and label pair that the constructor linked
		/// through Tag.
		/// </summary>
		private void mDocXmlExample_Click(object sender, EventArgs e)
		{
			this.SelectButton(this.mFormatDocXml, this.mDocXmlExample);
		}

		private void mDoxygenExample_Click(object sender, EventArgs e)
		{
			this.SelectButton(this.mFormatDoxygen, this.mDoxygenExample);
		}

		private void mJavaDocExample_Click(object sender, EventArgs e)
		{
			this.SelectButton(this.mFormatJavaDoc, this.mJavaDocExample);
		}

		private void mNaturalExample_Click(object sender, EventArgs e)
		{
			this.SelectButton(this.mFormatNatural, this.mNaturalExample);
		}

		protected override void Dispose(bool disposing)
		{
			// components owns mToolTip, because InitializeComponent creates the tooltip with this
			// container, so disposing it also disposes the tooltip.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommentFormatPicker));
			this.label1 = new System.Windows.Forms.Label();
			this.mFormatDocXml = new System.Windows.Forms.RadioButton();
			this.mFormatDoxygen = new System.Windows.Forms.RadioButton();
			this.mFormatJavaDoc = new System.Windows.Forms.RadioButton();
			this.mDocXmlExample = new AllaTra.RichLabel();
			this.mDoxygenExample = new AllaTra.RichLabel();
			this.mJavaDocExample = new AllaTra.RichLabel();
			this.mToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.mTitle = new System.Windows.Forms.Label();
			this.mNaturalExample = new AllaTra.RichLabel();
			this.mFormatNatural = new System.Windows.Forms.RadioButton();
			this.SuspendLayout();
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Arial", 9F);
			this.label1.Location = new System.Drawing.Point(8, 46);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(734, 17);
			this.label1.TabIndex = 0;
			this.label1.Text = "Please choose the core format for your documentation comments. Hover over each fo" + "rmat for more information.";
			this.mFormatDocXml.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
			this.mFormatDocXml.Location = new System.Drawing.Point(16, 74);
			this.mFormatDocXml.Name = "mFormatDocXml";
			this.mFormatDocXml.Size = new System.Drawing.Size(216, 136);
			this.mFormatDocXml.TabIndex = 1;
			this.mFormatDocXml.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.mFormatDocXml.UseVisualStyleBackColor = true;
			this.mFormatDoxygen.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
			this.mFormatDoxygen.Location = new System.Drawing.Point(16, 222);
			this.mFormatDoxygen.Name = "mFormatDoxygen";
			this.mFormatDoxygen.Size = new System.Drawing.Size(216, 136);
			this.mFormatDoxygen.TabIndex = 2;
			this.mFormatDoxygen.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.mFormatDoxygen.UseVisualStyleBackColor = true;
			this.mFormatJavaDoc.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
			this.mFormatJavaDoc.Location = new System.Drawing.Point(16, 369);
			this.mFormatJavaDoc.Name = "mFormatJavaDoc";
			this.mFormatJavaDoc.Size = new System.Drawing.Size(212, 136);
			this.mFormatJavaDoc.TabIndex = 3;
			this.mFormatJavaDoc.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.mFormatJavaDoc.UseVisualStyleBackColor = true;
			this.mDocXmlExample.BackColor = System.Drawing.SystemColors.Window;
			this.mDocXmlExample.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.mDocXmlExample.Location = new System.Drawing.Point(36, 73);
			this.mDocXmlExample.Name = "mDocXmlExample";
			this.mDocXmlExample.Padding = new System.Windows.Forms.Padding(6, 4, 0, 0);
			this.mDocXmlExample.Size = new System.Drawing.Size(692, 138);
			this.mDocXmlExample.TabIndex = 4;
			this.mDocXmlExample.Text = resources.GetString("mDocXmlExample.Text");
			this.mDocXmlExample.Click += new System.EventHandler(this.mDocXmlExample_Click);
			this.mDoxygenExample.BackColor = System.Drawing.SystemColors.Window;
			this.mDoxygenExample.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.mDoxygenExample.Location = new System.Drawing.Point(36, 220);
			this.mDoxygenExample.Name = "mDoxygenExample";
			this.mDoxygenExample.Padding = new System.Windows.Forms.Padding(6, 4, 0, 0);
			this.mDoxygenExample.Size = new System.Drawing.Size(692, 138);
			this.mDoxygenExample.TabIndex = 5;
			this.mDoxygenExample.Text = resources.GetString("mDoxygenExample.Text");
			this.mDoxygenExample.Click += new System.EventHandler(this.mDoxygenExample_Click);
			this.mJavaDocExample.BackColor = System.Drawing.SystemColors.Window;
			this.mJavaDocExample.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.mJavaDocExample.Location = new System.Drawing.Point(36, 369);
			this.mJavaDocExample.Name = "mJavaDocExample";
			this.mJavaDocExample.Padding = new System.Windows.Forms.Padding(6, 4, 0, 0);
			this.mJavaDocExample.Size = new System.Drawing.Size(692, 138);
			this.mJavaDocExample.TabIndex = 6;
			this.mJavaDocExample.Text = resources.GetString("mJavaDocExample.Text");
			this.mJavaDocExample.Click += new System.EventHandler(this.mJavaDocExample_Click);
			this.mToolTip.AutoPopDelay = 15000;
			this.mToolTip.InitialDelay = 600;
			this.mToolTip.IsBalloon = true;
			this.mToolTip.ReshowDelay = 250;
			this.mToolTip.ToolTipTitle = "More Information...";
			this.mTitle.BackColor = System.Drawing.Color.DimGray;
			this.mTitle.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.mTitle.ForeColor = System.Drawing.Color.Gainsboro;
			this.mTitle.Location = new System.Drawing.Point(8, 8);
			this.mTitle.Name = "mTitle";
			this.mTitle.Size = new System.Drawing.Size(736, 28);
			this.mTitle.TabIndex = 7;
			this.mTitle.Text = "Documentation Format";
			this.mTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.mNaturalExample.BackColor = System.Drawing.SystemColors.Window;
			this.mNaturalExample.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.mNaturalExample.Location = new System.Drawing.Point(39, 519);
			this.mNaturalExample.Name = "mNaturalExample";
			this.mNaturalExample.Padding = new System.Windows.Forms.Padding(6, 4, 0, 0);
			this.mNaturalExample.Size = new System.Drawing.Size(692, 138);
			this.mNaturalExample.TabIndex = 9;
			this.mNaturalExample.Text = resources.GetString("mNaturalExample.Text");
			this.mNaturalExample.Click += new System.EventHandler(this.mNaturalExample_Click);
			this.mFormatNatural.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
			this.mFormatNatural.Location = new System.Drawing.Point(19, 519);
			this.mFormatNatural.Name = "mFormatNatural";
			this.mFormatNatural.Size = new System.Drawing.Size(212, 136);
			this.mFormatNatural.TabIndex = 8;
			this.mFormatNatural.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.mFormatNatural.UseVisualStyleBackColor = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.mNaturalExample);
			this.Controls.Add(this.mFormatNatural);
			this.Controls.Add(this.mTitle);
			this.Controls.Add(this.mJavaDocExample);
			this.Controls.Add(this.mDoxygenExample);
			this.Controls.Add(this.mDocXmlExample);
			this.Controls.Add(this.mFormatJavaDoc);
			this.Controls.Add(this.mFormatDoxygen);
			this.Controls.Add(this.mFormatDocXml);
			this.Controls.Add(this.label1);
			this.Name = "CommentFormatPicker";
			this.Size = new System.Drawing.Size(750, 678);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
