/*
 * Sets up the shared format-picker page for standalone entries: PrefBaseName "Entry" selects the
 * entry resource data and the Format preferences EntryTag, EntryNewline and EntryBody.
 */
namespace AllaTra
{
	public class EntryFormatPicker : EntryFormatPickerBase
	{
		protected override string PrefBaseName
		{
			get
			{
				return "Entry";
			}
		}

		protected override void SetTitles(WizardForm wiz)
		{
			string text = "<summary>, <returns>";
			if (this.mIsDoxygen)
			{
				text = this.mDoxyPrefix + "brief, " + this.mDoxyPrefix + "return";
			}
			if (this.mIsNatural)
			{
				text = "Summary:, Returns:";
			}
			this.mTitle.Text = "Text Layout (for standalone entries)";
			this.mDescription.Text = "Please select a text layout style to apply to single entries (e.g. " + text + ")";
			// The checkbox is loaded here and saved in ReadChoices, which the base
			// PanelDeactivated calls only when a built-in entry is checked.
			this.mFormatSingleLineCheckBox.Checked = wiz.GetPrefBool("Format", "EntrySuppressNewlines", true);
		}

		protected override void ReadChoices(WizardForm wiz)
		{
			wiz.SetPref("Format", "EntrySuppressNewlines", this.mFormatSingleLineCheckBox.Checked ? "true" : "false");
		}
	}
}
