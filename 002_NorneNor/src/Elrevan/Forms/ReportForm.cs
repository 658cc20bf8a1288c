using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;


namespace Elrevan.Forms
{
	/// <summary>Event args for the HelpChosen event, including the URL</summary>
	public class HelpChosenEventArgs : EventArgs {
		public string HelpUrl;
		public HelpChosenEventArgs(string helpUrl) { HelpUrl = helpUrl; }
	}

	/// <summary>Form used for reporting errors and questions.
	///
	/// To show a question to the user:
	///		int result = ReportForm.AskQuestion("Question", "Do you ...?");
	///
	/// To show a warning:
	///		ReportForm.ReportWarning("Warning", "Unable to ...");
	///
	/// To show an error:
	///		ReportForm.ReportError("An error occurred", "Error details ...");
	/// </summary>
	public partial class ReportForm : Form
	{
		#region Construction/disposal

		/// <summary>
		/// Protected, so instances come only from the static Show methods. The title is read from
		/// WindowTitle when the form is constructed.
		/// </summary>
		protected ReportForm() {
			InitializeComponent();
			Text = msWindowTitle;
		}

		#endregion


		#region Static properties and methods

		/// <summary>
		/// Shared by every ReportForm. A change applies only to forms created afterwards.
		/// </summary>
		private static string msWindowTitle = "Error";
		public static string WindowTitle {
			get { return msWindowTitle; }
			set { msWindowTitle = value; }
		}

		/// <summary>Pop up an informational message, which the user can select
		/// to close (or cancel)</summary>
		/// <param name="headline">Bold headline, added before the message</param>
		/// <param name="message">Message associated with the headline</param>
		public static void ReportInfo(string headline, string message) {
			Show(headline, message, "*-&Close", NorneNor.Properties.Resources.Information);
		}

		/// <summary>Pop up a warning message, which the user can select to close</summary>
		/// <param name="headline">Bold headline, added before the message</param>
		/// <param name="message">Message associated with the headline</param>
		public static void ReportWarning(string headline, string message) {
			Show(headline, message, "*-&OK", NorneNor.Properties.Resources.Warning);
		}

		/// <summary>Pop up an error message, which the user can select to close</summary>
		/// <param name="headline">Bold headline, added before the message</param>
		/// <param name="message">Message associated with the headline</param>
		public static void ReportError(string headline, string message) {
			Show(headline, message, "*-&OK", NorneNor.Properties.Resources.Stop);
		}

		/// <summary>Pop up a question, for the user to answer</summary>
		/// <param name="headline">Bold headline, added before the message</param>
		/// <param name="message">Message associated with the headline</param>
		/// <param name="buttonListText">Text for the buttons, in the left-to-right order received, as for Show()</param>
		/// <returns>The index of the button that was pressed, where the first button is 1, 0 for the close box, -1 if cancelled</returns>
		public static int AskQuestion(string headline, string message,string buttonListText) {
			return Show(headline, message, buttonListText, NorneNor.Properties.Resources.Question);
		}


		/// <summary>Pop up a message, for the user to select an option</summary>
		/// <param name="headline">Bold headline, added before the message</param>
		/// <param name="message">Message associated with the headline</param>
		public static void Show(string headline,string message) {
			Show(headline, message, null, null, null, null);
		}

		/// <summary>Pop up a question, for the user to answer</summary>
		/// <param name="headline">Bold headline, added before the message</param>
		/// <param name="message">Message associated with the headline</param>
		/// <param name="buttonListText">Text for the buttons, in the left-to-right order received</param>
		/// <returns>The index of the button that was pressed, where the first button is 1, 0 for the close box, -1 if cancelled</returns>
		public static int Show(string headline,string message,string buttonListText) {
			return Show(headline, message, buttonListText, null, null, null);
		}

		/// <summary>Pop up a question, for the user to answer</summary>
		/// <param name="headline">Bold headline, added before the message</param>
		/// <param name="message">Message associated with the headline</param>
		/// <param name="buttonListText">Text for the buttons, in the left-to-right order received</param>
		/// <param name="icon">Image to display in the top-left corner (if none specified, an info icon is used)</param>
		/// <returns>The index of the button that was pressed, where the first button is 1, 0 for the close box, -1 if cancelled</returns>
		public static int Show(string headline,string message,string buttonListText,Image icon) {
			return Show(headline, message, buttonListText, icon, null, null);
		}

		/// <summary>Pop up a question, for the user to answer</summary>
		/// <param name="headline">Bold headline, added before the message</param>
		/// <param name="message">Message associated with the headline</param>
		/// <param name="buttonListText">Text for the buttons, in the left-to-right order received</param>
		/// <param name="icon">Image to display in the top-left corner (if none specified, an info icon is used)</param>
		/// <param name="helpUrl">If non-empty, shows a help icon and specifies the URL to pass to the HelpChosen event</param>
		/// <returns>The index of the button that was pressed, where the first button is 1, 0 for the close box, -1 if cancelled</returns>
		public static int Show(string headline,string message,string buttonListText, Image icon, string helpUrl) {
			return Show(headline, message, buttonListText, icon, helpUrl, null);
		}

		/// <summary>Pop up a question, for the user to answer</summary>
		/// <param name="headline">Bold headline, added before the message</param>
		/// <param name="message">Message associated with the headline</param>
		/// <param name="buttonListText">Text for the buttons, in the left-to-right order received</param>
		/// <param name="icon">Image to display in the top-left corner (if none specified, an info icon is used)</param>
		/// <param name="helpUrl">If non-empty, shows a help icon and specifies the URL to pass to the HelpChosen event</param>
		/// <param name="suppress">If non-null, the form displays a 'don't ask again' checkbox, and when selected records
		/// this information here. Also always returns the previously selected answer, and doesn't display any UI.</param>
		/// <returns>The index of the button that was pressed, where the first button is 1, 0 for the close box, -1 if cancelled</returns>
		public static int Show(string headline, string message, string buttonListText, Image icon, string helpUrl, ReportFormSuppress suppress) {
			// Check whether the user wants to suppress the message
			if (suppress != null && suppress.quietFlag) return suppress.lastResult;

			// Create and display the report form, using supplied defaults if blank
			if (String.IsNullOrEmpty(buttonListText)) buttonListText = "*-&OK";
			// Names are comma-separated, left to right, so no name can contain a comma. An empty
			// entry hides its button but keeps its place. Only the last four names get buttons.
			string[] buttonList = buttonListText.Split(',');
			ReportForm f = new ReportForm();
			f.SetMessage(headline, message);
			f.SetButtons(buttonList);
			f.SetHelpUrl(helpUrl);
			f.mIcon.Image = icon ?? NorneNor.Properties.Resources.Information;
			if (suppress == null) {
				f.mSuppressCheckBox.Hide();
			} else {
				f.mSuppressCheckBox.Show();
			}
			DialogResult result = f.ShowDialog();

			// mButtonN returns DialogResult N and shows the Nth name from the right, so this maps
			// back to a left-to-right position. With "Yes,No", mButton1 (OK = 1) shows No and
			// gives 2 - 1 + 1 = 2. The close box returns Cancel as mButton2 does, so it is told
			// apart by mClosedByBox and gives 0.
			int ret = f.mClosedByBox ? 0 : buttonList.Length - (int)result + 1;
			// Recorded after the dialog closes. Once quietFlag is set, later calls with the same
			// object return lastResult without showing anything.
			if (suppress != null) {
				suppress.quietFlag = f.mSuppressCheckBox.Checked;
				suppress.lastResult = ret;
			}
			f.Dispose();
			return ret;
		}
		#endregion


		#region Events

		/// <summary>
		/// Raised from F1 or the help button, and only when a help URL is set. Static, since the
		/// forms are created inside Show.
		/// </summary>
		public static EventHandler<HelpChosenEventArgs> HelpChosen;

		#endregion


		#region Private data + members

		/// <summary>
		/// headline and message must not be null, as Regex.Replace throws on null input.
		/// </summary>
		protected void SetMessage(string headline, string message) {
			headline = Regex.Replace(headline, @"\n", "\r\n");
			message = Regex.Replace(message, @"\n", "\r\n");
			mTextBox.Clear();
			mTextBox.Margin = new Padding(5);
			mTextBox.AppendText("\n" + headline + "\n\n");
			// This font selection is a little clunky, but the simplest way
			// of trying to use SelectionFont rather than Font...
			mTextBox.SelectAll();
			// At this point the box holds only the headline block, so SelectAll formats just that.
			mTextBox.SelectionFont = new Font("Arial", 12, FontStyle.Bold);
			mTextBox.SelectionColor = Color.FromArgb(0, 0, 139);
			mTextBox.AppendText(message + "\n\n");
			// Re-select the message span so it gets the 10pt regular body font. The colour set
			// above is not reset here.
			mTextBox.Select(headline.Length + 3, message.Length);
			mTextBox.SelectionFont = new Font("Arial", 10, FontStyle.Regular);

			// Collapse the selection to the start so no text shows as highlighted.
			mTextBox.Select(0, 0);
		}

		/// <summary>
		/// Fills mButton1 to mButton4 from the end of nameList, so mButton1 (rightmost) shows the
		/// last name. The default is mButton1 when its name is non-empty, otherwise the first
		/// non-empty name found from the right, unless a name starts with '*'.
		/// </summary>
		protected void SetButtons(string[] nameList) {
			Button[] buttonList = new Button[] { mButton1, mButton2, mButton3, mButton4 };

			Button defaultButtonCtrl = null;
			for (int i = 0; i < 4; i++) {
				int index = nameList.Length - 1 - i;
				if (index >= 0 && !String.IsNullOrEmpty(nameList[index])) {
					if (defaultButtonCtrl == null) defaultButtonCtrl = buttonList[i];

					string name = nameList[index];
					// Check for a leading '*' or '-' to specify the default or cancel buttons
					if (name.StartsWith("*")) {
						defaultButtonCtrl = buttonList[i];
						name = name.Remove(0, 1);
					}
					if (name.StartsWith("-")) {
						mCancelResult = (DialogResult)(i + 1);
						name = name.Remove(0, 1);
					}

					buttonList[i].Text = name;
					buttonList[i].Show();
				} else {
					buttonList[i].Hide();
				}
			}
			AcceptButton = defaultButtonCtrl;
			// Added once per form, since Show calls SetButtons once. A second call would handle
			// each key twice.
			KeyDown += new KeyEventHandler(ReportForm_KeyDown);
		}

		/// <summary>
		/// Reaches the form first because KeyPreview is on. Escape does nothing unless some name
		/// carried '-', because mCancelResult otherwise stays DialogResult.None.
		/// </summary>
		private void ReportForm_KeyDown(object sender, KeyEventArgs e) {
			if (e.KeyCode == Keys.F1) {
				RaiseHelpChosen();
			} else if (e.KeyCode == Keys.Escape && mCancelResult != 0) {
				DialogResult = mCancelResult;
				Close();
			}
		}

		/// <summary>
		/// The click handler is attached only when a URL is given. F1 goes through the same
		/// empty-URL check in RaiseHelpChosen.
		/// </summary>
		protected void SetHelpUrl(string helpUrl) {
			mHelpUrl = helpUrl;
			if (String.IsNullOrEmpty(mHelpUrl)) {
				mHelpButton.Hide();
			} else {
				mHelpButton.Show();
				mHelpButton.Click += new EventHandler(mHelpButton_Click);
			}
		}

		private void mHelpButton_Click(object sender, EventArgs e) {
			RaiseHelpChosen();
		}

		private void RaiseHelpChosen() {
			if (String.IsNullOrEmpty(mHelpUrl)) return;
			if (HelpChosen != null) {
				HelpChosen(this, new HelpChosenEventArgs(mHelpUrl));
			}
		}

		/// <summary>
		/// A close that arrives before any answer is set comes from the close box.
		/// </summary>
		protected override void WndProc(ref Message m) {
			if (m.Msg == 0x0010 && DialogResult == DialogResult.None) mClosedByBox = true; // WM_CLOSE
			base.WndProc(ref m);
		}

		DialogResult mCancelResult;
		private string mHelpUrl;
		private bool mClosedByBox;

		#endregion
	}

	#region ReportFormSuppress

	/// <summary>
	/// The caller keeps one instance across Show calls so the "don't ask again" choice and its
	/// answer persist.
	/// </summary>
	public class ReportFormSuppress
	{
		public bool quietFlag;
		public int lastResult;
	}
	#endregion
}
