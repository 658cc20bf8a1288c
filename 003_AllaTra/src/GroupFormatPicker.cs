/*
 * Sets up the shared format-picker page for groups of similar entries; PrefBaseName "Group"
 * selects the group resource data and the GroupTag, GroupNewline and GroupBody preferences.
 */
namespace AllaTra
{
	public class GroupFormatPicker : EntryFormatPickerBase
	{
		protected override string PrefBaseName
		{
			get
			{
				return "Group";
			}
		}

		protected override void SetTitles(WizardForm wiz)
		{
			string text = "<param>, <typeparam>, <exception>";
			if (this.mIsDoxygen)
			{
				text = this.mDoxyPrefix + "param, " + this.mDoxyPrefix + "typeparam, " + this.mDoxyPrefix + "exception";
			}
			if (this.mIsNatural)
			{
				text = "Parameters:, Exceptions:";
			}
			this.mTitle.Text = "Text Layout (within groups of similar entries)";
			this.mDescription.Text = "Please select a text layout style to apply to groups of similar entries (e.g. " + text + ")";
			// This choice is saved by ReadChoices only when a built-in entry, not the Custom one,
			// is checked as the page is left.
			this.mFormatSingleLineCheckBox.Checked = wiz.GetPrefBool("Format", "GroupSuppressNewlines", true);
		}

		protected override void ReadChoices(WizardForm wiz)
		{
			wiz.SetPref("Format", "GroupSuppressNewlines", this.mFormatSingleLineCheckBox.Checked ? "true" : "false");
		}
	}
}
