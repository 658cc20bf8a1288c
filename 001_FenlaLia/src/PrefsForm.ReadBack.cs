/*
 * Moves the editor's preference settings between the preferences form's controls and the stored
 * preferences, in both directions. The SetUp methods read stored values, clamp or map them to
 * control states, and raise mSuppressFormatChanges while the doc style controls are filled.
 * ReadBackSettings is the commit path: it writes every option through SetPref, first calling
 * ReadBackDocStyleTab, then ReadBackDocFormatTab and ReadBackLiveAidsTab. Restart detection works
 * by reading stored values before writing and comparing them with what is stored afterwards.
 * Member fields such as mDoxyPrefix, the doc box colours and the follow-with settings carry values
 * between these methods, and mIsInitialised gates every read-back.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;

namespace FenlaLia
{
	public partial class PrefsForm : Form
	{
		/// <summary>
		/// Copy the user's selections from the UI, ready for the preferences file
		/// </summary>
		/// <returns>true if any of the changed settings need a session restart</returns>
		private bool ReadBackSettings()
		{
			// Until mIsInitialised is set, nothing is written and no restart is reported;
			// ReadBackDocStyleTab and ReadBackDocFormatTab make the same check on their own.
			if (!mIsInitialised)
				return false;

			// Only live-aid changes set this: the doc box result from ReadBackLiveAidsTab, or a
			// change to the live update, creation or tab-nav prefs further down.
			bool restartRequired = false;

			// Doc style tab
			//
			ReadBackDocStyleTab();

			// Doc format tab
			//
			mDoxyPrefix = DoxygenPrefix();
			// mDoxyPrefix is refreshed from DoxygenPrefix() just above so the stored prefix
			// matches the current UI; the Natural prefix, suffix and casing are written from the
			// members as they are held.
			SetPref("Doxygen", "CommandPrefix", mDoxyPrefix);
			SetPref("Natural", "TagPrefix", mNaturalPrefix);
			SetPref("Natural", "TagSuffix", mNaturalSuffix);
			SetPref("Natural", "Casing", mNaturalCasing);

			SetPref("Misc", "UserName", uUserNameComboBox.Text);
			SetPref("Misc", "Language", uLanguageComboBox.Text);

			// The text is lower-cased before matching, so the UK entry matches in any casing; any
			// other text, including an empty box, takes the default branch and stores the US
			// spelling.
			switch (uLanguageComboBox.Text.ToLowerInvariant())
			{
			  case "english (uk)":
				 SetPref("Variables", "initialise", "initialise");
				 break;

			  case "english (us)":
			  default:
				 SetPref("Variables", "initialise", "initialize");
				 break;
			}

			SetPref("DocComment", "AddDocTableForEnums", "false");
			SetPref("Doxygen", "SuppressBriefTags", CheckBoxToText(uSuppressBriefTagCheckBox));
			SetPref("Doxygen", "FullClassDecl", CheckBoxToText(uDoxyFullClassDeclOption));

			// Index 0 stores "false"; any other index, including -1 when nothing is selected,
			// stores "true".
			SetPref("DocComment", "ImmediateDelete", uDeleteInvalidsCombo.SelectedIndex != 0 ? "true" : "false");

			string str_access = uAccessLevelCombo.Text;
			SetPref("Format", "AccessLevelsToComment", str_access);
			// Here index 0 stores "false" and every other index stores "true", so an empty
			// selection (-1) also counts as true.
			SetPref("Format", "AccessLevelsApplyToAllCmds", (uAccessCmdsCombo.SelectedIndex == 0 ? "false" : "true"));
			SetPref("Format", "DeleteIllegalBlock", CheckBoxToText(uDeleteIllegalBlockOption));

			// The words are tested in order, so text containing both "namespace" and "class" maps
			// to %classname%; text containing none of the three words maps to "object".
			var thisMethodName = uThisNamingComboBox.Text;
			if (thisMethodName.Contains("namespace"))
				thisMethodName = "%classname%";
			else if (thisMethodName.Contains("class"))
				thisMethodName = "%classleafname%";
			else if (thisMethodName.Contains("instance"))
				thisMethodName = "instance";
			else
				thisMethodName = "object";
			SetPref("DocComment", "ThisObjectName", thisMethodName);

			// A blank or whitespace-only format falls back to "d"; otherwise the text is stored as
			// typed, untrimmed.
			SetPref("DocComment", "DateFormat", (string.IsNullOrEmpty(uDateFormatTextBox.Text.Trim()) ? "d" : uDateFormatTextBox.Text));
			SetPref("Doxygen", "SuppressPrototypes", InvertedCheckBoxToText(uIncludePrototypeCheckbox));

			string oldSuppressAuthor = GetPrefString("DocComment", "SuppressAuthor", "-");
			string oldSuppressDate = GetPrefString("DocComment", "SuppressDate", "-");
			// Author and date suppression are now written under DocComment below; the same-named
			// entries under Doxygen and the combined DocXml entry are deleted before that write.
			DeletePref("Doxygen", "SuppressAuthor");
			DeletePref("Doxygen", "SuppressDate");
			DeletePref("DocXml", "SuppressAuthorDate");

			SetPref("DocComment", "SuppressAuthor", InvertedCheckBoxToText(uAddAuthorCheckBox));
			SetPref("DocComment", "SuppressDate", InvertedCheckBoxToText(uAddDateCheckBox));

			//
			// Tag what to do with special exception blocks
			//

			SetPref("DocComment", "PreserveExceptions", InvertedCheckBoxToText(uRemoveExceptionsOption));

			//
			// Tag options for base class doc comments
			//

			SetPref("DocComment", "DuplicateBaseDocs", CheckBoxToText(uDuplicateBaseDocsCheckBox));
			SetPref("DocComment", "AddSeeForBases", CheckBoxToText(uSeeAlsoForBasesCheckBox));
			SetPref("DocComment", "SummaryOnlyForBases", CheckBoxToText(uSuppressForBasesCheckBox));

			SetPref("DocComment", "AddSeeForOverrides", CheckBoxToText(uSeeAlsoForOverridesCheckBox));
			SetPref("DocComment", "SummaryOnlyForOverrides", CheckBoxToText(uSuppressForOverridesCheckBox));

			// The as-cast gives null when nothing is selected, which stores "false"; only the
			// exact item "inheritdoc" stores "true".
			string overrideData = (uOverrideSeeInheritComboBox.SelectedItem as string);
			SetPref("DocComment", "GenerateInheritdoc", (overrideData == "inheritdoc" ? "true" : "false"));

			// Tag whether automatically creating the file header for new code files
			//
			SetPref("DocComment", "DocAllAddFileHeader", CheckBoxToText(uDocAllAddFileHeaderCheckBox));

			
			SetPref("Variables", "StyleCop", CheckBoxToText(uStyleCopCheckBox));
			SetPref("DocComment", "AutoDocReplacements", CheckBoxToText(uAutoDocReplsCheckBox));

			// Doc format -> Dates tab
			//
			string dateCultureSelected = uDateCultureCombo.SelectedItem as string;

			// "(Current culture)" is stored as an empty string. Any other choice is a display name
			// mapped back to a culture Name, e.g. "French (France)" becomes "fr-FR". If no culture
			// matches, the display text itself is stored unchanged.
			if (dateCultureSelected == "(Current culture)")
				dateCultureSelected = string.Empty;
			else
			{
				// Find the culture that matches the display name
				//
				CultureInfo[] cultures = CultureInfo.GetCultures(CultureTypes.AllCultures);
				foreach (CultureInfo culture in cultures)
				{
					// Cultures with an empty Name, such as the invariant culture, are skipped, so
					// an empty stored value comes only from the "(Current culture)" choice.
					if (!string.IsNullOrEmpty(culture.Name))
					{
						if (culture.DisplayName == dateCultureSelected)
						{
							dateCultureSelected = culture.Name;
							// The first culture whose display name matches wins.
							break;
						}
					}
				}
			}

			// Write the result
			//
			SetPref("DocComment", "DateCulture", dateCultureSelected);

			// Read back the values for the doc style tabs
			//
			ReadBackDocFormatTab();


			//
			// -- Tag live aids tab
			//

			if (ReadBackLiveAidsTab())
				restartRequired = true;


			//
			// -- Tag live comment aids stuff
			//
			bool liveUpdateEnabled = GetPrefBool("DocComment", "LiveCommentUpdate", true);
			bool liveCreateEnabled = GetPrefBool("DocComment", "LiveCommentCreation", true);
			bool liveTabNav = GetPrefBool("DocComment", "LiveTabNav", false);

			SetPref("DocComment", "LiveCommentUpdate", CheckBoxToText(uLiveUpdateOption));
			// The single-line update pref is written from the same checkbox as LiveCommentUpdate,
			// but only LiveCommentUpdate takes part in the restart comparison below.
			SetPref("DocComment", "LiveSLCommentUpdate", CheckBoxToText(uLiveUpdateOption));
			SetPref("DocComment", "LiveTabNav", CheckBoxToText(uLiveTabNavOption));
			SetPref("DocComment", "LiveCommentCreation", CheckBoxToText(uLiveCreateCheckBox));
			// The previous live-aid values were read before the checkboxes were written, so
			// comparing them against the stored values now shows whether the user changed them.
			if (liveUpdateEnabled != GetPrefBool("DocComment", "LiveCommentUpdate", true) || liveCreateEnabled != GetPrefBool("DocComment", "LiveCommentCreation", true)
				 || liveTabNav != GetPrefBool("DocComment", "LiveTabNav", false))
			{
				restartRequired = true;
			}

			// Both conversions depend on the master convert option being ticked. When entities and
			// squigglies are both ticked, entities wins and squigglies is stored false, so at most
			// one of the two is ever stored true.
			bool isEntitiesControlForward = (uConvertEnabledOption.Checked && uConvertEntitiesOption.Checked);
			bool isSquigglesControlForward = (uConvertEnabledOption.Checked && uConvertSquiggliesOption.Checked);
			if (isEntitiesControlForward)
				isSquigglesControlForward = false;

			SetPref("DocComment", "ConvertEntities", (isEntitiesControlForward ? "true" : "false"));
			SetPref("DocComment", "ConvertSquigglies", (isSquigglesControlForward ? "true" : "false"));

			// This value comes from the member field, not from a control on the form.
			SetPref("DocComment", "ConvertDoubleSlashComments", (mConvertDoubleSlashComments ? "true" : "false"));

			SetPref("DocComment", "TidyOnPaste", CheckBoxToText(uTidyPasteCheckBox));

			//
			// -- Tag outlining
			//

			SetPref("OutlineDocComment", "OnOpenDoc", CheckBoxToText(uOutliningOnOpenDocCheckbox));
			SetPref("OutlineDocComment", "SkipFirstLine", CheckBoxToText(uOutliningSkipFirstLineCheckbox));
			SetPref("OutlineDocComment", "EatTrailingBlank", CheckBoxToText(uOutliningEatBlankLineCheckbox));

			//
			// Collapse attributes settings
			//

			SetPref("OutlineAttr", "OnOpenDoc", CheckBoxToText(uOutlineAttrOnOpenDocCheckBox));
			SetPref("OutlineAttr", "EatBlanks", CheckBoxToText(uOutlineAttrTrimBlanksCheckBox));

			//
			// Copy as text options
			//

			SetPref("CopyAsText", "StripIndent", CheckBoxToText(uCbStripIndentCheckBox));
			// The tab size text is stored only while its box is ticked, otherwise "0"; the text is
			// not parsed or range-checked here.
			SetPref("CopyAsText", "TabSize", (uCbTabSizeCheckBox.Checked ? uCbTabSizeTextBox.Text : "0"));

			//
			// Create Accessor Methods options
			//

			SetPref("AddAccessMethods", "VarTemplate", uCpaNamingStyleCombo.Text);
			SetPref("AddAccessMethods", "MethodTemplate", uCpaMethodStyleCombo.Text);
			SetPref("AddAccessMethods", "ParamTemplate", uCpaParamStyleCombo.Text);
			SetPref("AddAccessMethods", "MultilineAutoProp", CheckBoxToText(uCpaMultiLineAutoProp));

			SetPref("AddAccessMethods", "UseThis", CheckBoxToText(uCpaUseThis));
			SetPref("AddAccessMethods", "UseLambda", CheckBoxToText(uCpaUseLambda));

			//
			// Command rules search paths
			//

			SetPref("Misc", "RulesPath", uRulesSearchPathsTextBox.Text.Trim());

			//
			// Main menu / context menu options
			//

			foreach (CmdItem item in uMainMenuList.Items)
				item.IsChecked = false;
			// Every item was cleared in the loop above, so after this loop each item's IsChecked
			// matches the list exactly, including items the user has just unticked.
			foreach (CmdItem item in uMainMenuList.CheckedItems)
				item.IsChecked = true;

			// Same two-pass clear-then-set for the context menu list.
			foreach (CmdItem item in uContextMenuList.Items)
				item.IsChecked = false;
			foreach (CmdItem item in uContextMenuList.CheckedItems)
				item.IsChecked = true;

			//
			// Implement method
			//
			SetPref("ImplementMethod", "AddDocComment", CheckBoxToText(uImAddDocCommentCheckBox));
			SetPref("ImplementMethod", "ReturnToOrigDoc", InvertedCheckBoxToText(uImSwitchTONewCodeCheckBox));

			//
			// Columnise 
			//
			SetPref("Columnise", "MinimiseWhitespace", CheckBoxToText(uColumniseMinWhitespace));

			//
			// Debug internals
			//
			SetPref("Misc", "EditXmlWithVerb", GetPrefString("Misc", "EditXmlWithVerb", "edit"));

			// The result is true only if a live-aid setting changed; every other option is saved
			// without asking for a restart.
			return restartRequired;
		}

		/// <summary>
		/// Set up the UI to reflect the existing selections in the preferences file
		/// </summary>
		private void SetUpDocStyleTab()
		{
			// Raised while the controls are filled from prefs and lowered at the end, so change
			// handlers that test it can tell these programmatic changes from user edits.
			mSuppressFormatChanges = true;

			mDoxyPrefix = GetPrefString("Doxygen", "CommandPrefix", "\\");
			// Comment style and most doc style prefs below are read under mPrefSetRoot, while the
			// Doxygen and Natural prefixes are read without it.
			string commentStyle = GetPrefString("DocComment", "CommentStyle", "DocXML", mPrefSetRoot);

			mNaturalPrefix = GetPrefString("Natural", "TagPrefix", "");
			mNaturalSuffix = GetPrefString("Natural", "TagSuffix", ":");
			mNaturalCasing = GetPrefString("Natural", "Casing", "Sentence");

			// Combo indexes: DocXML 0, Doxygen 1 with a backslash prefix or 2 with any other
			// prefix, JSDoc 3, Natural 4. An unrecognised style leaves 0. For example, Doxygen
			// with prefix "@" selects 2.
			int style = 0;
			if (commentStyle.Equals("DocXML", StringComparison.OrdinalIgnoreCase))
				style = 0;
			else if (commentStyle.Equals("Natural", StringComparison.OrdinalIgnoreCase))
				style = 4;
			else if (commentStyle.Equals("JSDoc", StringComparison.OrdinalIgnoreCase))
				style = 3;
			else if (commentStyle.Equals("Doxygen", StringComparison.OrdinalIgnoreCase))
			{
				style = 1;
				if (mDoxyPrefix != "\\")
					style = 2;
			}
			uCommentStyleCombo.SelectedIndex = style;

			FillCombo("DocComment", "Separator", "////////////////////////////////////////////////////////////////////////////////////////////////////", uSeparatorComboBox, mPrefSetRoot);
			// The default for LineHeader2 is built from LineHeader plus a space, giving "/// "
			// when neither pref is stored.
			FillCombo("DocComment", "LineHeader2", GetPrefString("DocComment", "LineHeader", "///", mPrefSetRoot) + " ", uBlankLineComboBox, mPrefSetRoot);

			FillCombo("DocComment", "SeparatorB", "////////////////////////////////////////////////////////////////////////////////////////////////////", uSeparatorBComboBox, mPrefSetRoot);

			int clip_cols = GetPrefInt("DocComment", "SeparatorClipCol", -1);
			// Only values of 4 and above count as a clip column, as ReadBackSettings stores them;
			// otherwise the field shows 100 and the box is cleared.
			uClipSepsField.Text = (clip_cols >= 4 ? clip_cols.ToString() : "100");
			uClipSepsCheckBox.Checked = (clip_cols >= 4);

			//
			// Get blanks data and validate
			//
			int iBlanksAbove = GetPrefInt("DocComment", "BlanksAbove", 1, mPrefSetRoot);
			// A value of -1 in these counts means blank-line insertion is off; ReadBackDocStyleTab
			// writes -1 to all four when the box is cleared.
			int iBlanksAfterRegion = GetPrefInt("DocComment", "BlanksAfterRegion", 1, mPrefSetRoot);
			int iBlanksAfterScope = GetPrefInt("DocComment", "BlanksAfterScope", 0, mPrefSetRoot);
			int iBlanksBelow = GetPrefInt("DocComment", "BlanksBelow", 1, mPrefSetRoot);

			// The box is ticked if any one of the four counts is non-negative.
			uBlanksAboveCheckBox.Checked = ((iBlanksAbove >= 0) || (iBlanksBelow >= 0) || (iBlanksAfterRegion >= 0) || (iBlanksAfterScope >= 0));

			// Each count is clamped to 0..9 for display. A negative (off) value shows a default
			// instead: 2 above, 0 after region and scope, 1 below. For example, a stored -1 above
			// shows "2".
			if (iBlanksAbove < 0)
				iBlanksAbove = 2;
			if (iBlanksAbove > 9)
				iBlanksAbove = 9;
			uBlanksAboveTextBox.Text = iBlanksAbove.ToString();

			if (iBlanksAfterRegion < 0)
				iBlanksAfterRegion = 0;
			if (iBlanksAfterRegion > 9)
				iBlanksAfterRegion = 9;
			uBlanksAfterRegionTextBox.Text = iBlanksAfterRegion.ToString();

			if (iBlanksAfterScope < 0)
				iBlanksAfterScope = 0;
			if (iBlanksAfterScope > 9)
				iBlanksAfterScope = 9;
			uBlanksAfterScopeField.Text = iBlanksAfterScope.ToString();

			if (iBlanksBelow < 0)
				iBlanksBelow = 1;
			if (iBlanksBelow > 9)
				iBlanksBelow = 9;
			uBlanksBelowTextBox.Text = iBlanksBelow.ToString();

			uBlanksBetweenEntriesCheckBox.Checked = GetPrefBool("DocComment", "BlanksBetweenEntries", true, mPrefSetRoot);

			bool relativeWrap = GetPrefBool("DocComment", "WordWrapRelative", true, mPrefSetRoot);
			// True selects index 0; ReadBackDocFormatTab writes "true" back only for index 0.
			uWordWrapTypeComboBox.SelectedIndex = (relativeWrap ? 0 : 1);

			//
			// Allow one-liners to be comments 
			//
			uSimpleOneLinersCheckBox.Checked = GetPrefBool("DocComment", "SimpleFormatForOneLiners", true, mPrefSetRoot);

			//
			// Comment location setting
			//
			string insertLocSetting = GetPrefString("DocComment", "InsertLocation", "AboveDecl", mPrefSetRoot);
			// BelowDecl maps to 1 and InsideScope to 2. Any other text maps to 0, which
			// ReadBackDocStyleTab writes back as AboveDecl.
			if (insertLocSetting.Equals("BelowDecl", StringComparison.OrdinalIgnoreCase))
				uCommentLocationOption.SelectedIndex = 1;
			else if (insertLocSetting.Equals("InsideScope", StringComparison.OrdinalIgnoreCase))
				uCommentLocationOption.SelectedIndex = 2;
			else
				uCommentLocationOption.SelectedIndex = 0;

			//
			// Single-line comment style
			//

			string sl_cmt_prefix = GetPrefString("DocComment", "SingleLinePrefix", "///< ", mPrefSetRoot);
			string sl_cmt_suffix = GetPrefString("DocComment", "SingleLineSuffix", "", mPrefSetRoot);
			int sl_cmnt_column = GetPrefInt("DocComment", "SingleLineMinColumn", 0, mPrefSetRoot);

			// An empty suffix is shown as the "(None)" entry; ReadBackDocStyleTab turns "(None)"
			// back into an empty string.
			if (string.IsNullOrEmpty(sl_cmt_suffix))
				sl_cmt_suffix = "(None)";

			// The same 0..400 range is applied when the column is read back.
			if (sl_cmnt_column < 0)
				sl_cmnt_column = 0;
			else if (sl_cmnt_column > 400)
				sl_cmnt_column = 400;
			uLineCommentOnSameLine.Checked = GetPrefBool("DocComment", "LineCommentOnSameLine", false, mPrefSetRoot);

			SetComboSelection(uSLCPrefixComboBox, sl_cmt_prefix);
			SetComboSelection(uSLCSuffixComboBox, sl_cmt_suffix);
			uSLCMinColumnField.Text = sl_cmnt_column.ToString();

			// Lowered only after every control on the tab has been filled.
			mSuppressFormatChanges = false;
		}


		/// <summary>
		/// Fetch the relevant prefs and set up the fields on the 'Live Aids' tab
		/// </summary>
		private void SetUpLiveAidsTab()
		{
			// Doc box stuff
			//
			mDocBoxFillColour = GetPrefColour("DocBox", "FillColour", null, mPrefSetRoot);
			mDocBoxBorderColour = GetPrefColour("DocBox", "BorderColour", null, mPrefSetRoot);

			// Without a fill colour, any stored border colour is dropped too. The swatches still
			// show the default colours so the custom option has something to display.
			if (!mDocBoxFillColour.HasValue)
			{
				uCustomColourOption.Checked = false;
				uDefaultColourOption.Checked = true;

				mDocBoxBorderColour = null;

				// For display mode...
				//
				uCustomFillColour.BackColor = cDocBoxDefaultFillCol;
				uCustomBorderColour.BackColor = cDocBoxDefaultBorderCol;
			}
			else
			{
				uDefaultColourOption.Checked = false;
				uCustomColourOption.Checked = true;

				// A custom fill with no border stored gets the default border colour.
				if (!mDocBoxBorderColour.HasValue)
					mDocBoxBorderColour = cDocBoxDefaultBorderCol;

				uCustomFillColour.BackColor = mDocBoxFillColour.Value;
				uCustomBorderColour.BackColor = mDocBoxBorderColour.Value;
			}

			uDocBoxEnableOption.Checked = GetPrefBool("DocBox", "Enabled", false, mPrefSetRoot);
		}


		/// <summary>
		/// Deal with controls on 'Live Aids' tab: Read back settings ready to commit them to a file
		/// </summary>
		/// <returns>true if any of the settings have changed and need a session restart</returns>
		private bool ReadBackLiveAidsTab()
		{
			// Read old settings to note what's changed
			//
			bool oldLiveDocBoxEnabled = GetPrefBool("DocBox", "Enabled", false, mPrefSetRoot);
			string oldDocBoxFillColour = GetPrefString("DocBox", "FillColour", "X");
			string oldDocBoxBorderColour = GetPrefString("DocBox", "BorderColour", "X");

			// Deal with the colour options first
			//
			if (!uCustomColourOption.Checked)
			{
				// With the default option selected, both colours are passed to SetPref as null.
				mDocBoxFillColour = mDocBoxBorderColour = null;
			}
			else
			{
				mDocBoxFillColour = uCustomFillColour.BackColor;
				mDocBoxBorderColour = uCustomBorderColour.BackColor;
			}

			// Set the prefs
			//
			SetPref("DocBox", "Enabled", CheckBoxToText(uDocBoxEnableOption), mPrefSetRoot);
			SetPref("DocBox", "FillColour", mDocBoxFillColour, mPrefSetRoot);
			SetPref("DocBox", "BorderColour", mDocBoxBorderColour, mPrefSetRoot);

			// Re-enumerate prefs and return state
			//
			bool newLiveDocBoxEnabled = GetPrefBool("DocBox", "Enabled", false, mPrefSetRoot);
			string newDocBoxFillColour = GetPrefString("DocBox", "FillColour", "X");
			string newDocBoxBorderColour = GetPrefString("DocBox", "BorderColour", "X");

			// A restart is needed when the enabled flag flips, or while it stays on and either
			// colour's text changed. For example, changing the fill while the doc box stays
			// disabled returns false.
			return ((oldLiveDocBoxEnabled != newLiveDocBoxEnabled)
				 || (newLiveDocBoxEnabled && (newDocBoxFillColour != oldDocBoxFillColour))
				 || (newLiveDocBoxEnabled && (newDocBoxBorderColour != oldDocBoxBorderColour)));
		}


		/// <summary>
		/// Process ok - pack up all the doc style tab settings
		/// </summary>
		private void ReadBackDocStyleTab()
		{
			if (!mIsInitialised)
				return;

			string cmt_style = GetCommentStyleName(true);

			// Write prefs
			//
			SetPref("DocComment", "CommentStyle", cmt_style, mPrefSetRoot);

			SetPref("DocComment", "Separator", uSeparatorComboBox.Text, mPrefSetRoot);
			SetPref("DocComment", "LineHeader2", uBlankLineComboBox.Text, mPrefSetRoot);

			SetPref("DocComment", "SeparatorB", uSeparatorBComboBox.Text, mPrefSetRoot);

			// Clip the separators?
			//
			int clip_cols = 100;
			// Unparsable text falls back to 100. A cleared box or a value under 4 stores -1, and
			// anything over 250 stores 250. For example, "300" ticked gives 250 and "3" gives -1;
			// SetUpDocStyleTab treats anything under 4 as off.
			if (!Int32.TryParse(uClipSepsField.Text, out clip_cols))
				clip_cols = 100;
			if (!uClipSepsCheckBox.Checked || (clip_cols < 4))
				clip_cols = -1;
			else if (clip_cols > 250)
				clip_cols = 250;

			SetPref("DocComment", "SeparatorClipCol", clip_cols.ToString());

			// One checkbox governs all four counts; when it is cleared each is written as -1. The
			// text is stored unparsed, and SetUpDocStyleTab clamps it to 0..9 when it loads it.
			SetPref("DocComment", "BlanksAbove", (uBlanksAboveCheckBox.Checked ? uBlanksAboveTextBox.Text : "-1"), mPrefSetRoot);
			SetPref("DocComment", "BlanksAfterRegion", (uBlanksAboveCheckBox.Checked ? uBlanksAfterRegionTextBox.Text : "-1"), mPrefSetRoot);
			SetPref("DocComment", "BlanksAfterScope", (uBlanksAboveCheckBox.Checked ? uBlanksAfterScopeField.Text : "-1"), mPrefSetRoot);
			SetPref("DocComment", "BlanksBelow", (uBlanksAboveCheckBox.Checked ? uBlanksBelowTextBox.Text : "-1"), mPrefSetRoot);
			SetPref("DocComment", "BlanksBetweenEntries", CheckBoxToText(uBlanksBetweenEntriesCheckBox), mPrefSetRoot);

			SetPref("DocComment", "SimpleFormatForOneLiners", CheckBoxToText(uSimpleOneLinersCheckBox), mPrefSetRoot);
	
			// This is the inverse of the InsertLocation mapping in SetUpDocStyleTab: 1 BelowDecl,
			// 2 InsideScope, anything else AboveDecl.
			if (uCommentLocationOption.SelectedIndex == 1)
				SetPref("DocComment", "InsertLocation", "BelowDecl", mPrefSetRoot);
			else if (uCommentLocationOption.SelectedIndex == 2)
				SetPref("DocComment", "InsertLocation", "InsideScope", mPrefSetRoot);
			else
				SetPref("DocComment", "InsertLocation", "AboveDecl", mPrefSetRoot);

			string sl_cmt_prefix = uSLCPrefixComboBox.Text;
			string sl_cmt_suffix = uSLCSuffixComboBox.Text;
			// The "(None)" entry is matched case-insensitively and stored as empty.
			if (sl_cmt_suffix.Equals("(None)", StringComparison.OrdinalIgnoreCase))
				sl_cmt_suffix = string.Empty;

			int sl_cmnt_column = 0;
			// If the text fails to parse, TryParse leaves 0, and the result is then clamped to
			// 0..400.
			Int32.TryParse(uSLCMinColumnField.Text, out sl_cmnt_column);
			if (sl_cmnt_column < 0)
				sl_cmnt_column = 0;
			else if (sl_cmnt_column > 400)
				sl_cmnt_column = 400;

			SetPref("DocComment", "LineCommentOnSameLine", CheckBoxToText(uLineCommentOnSameLine), mPrefSetRoot);
			SetPref("DocComment", "SingleLinePrefix", sl_cmt_prefix, mPrefSetRoot);
			SetPref("DocComment", "SingleLineSuffix", sl_cmt_suffix, mPrefSetRoot);
			SetPref("DocComment", "SingleLineMinColumn", sl_cmnt_column.ToString(), mPrefSetRoot);
		}


		/// <summary>
		/// Process ok - save the formatting options 
		/// </summary>
		private void ReadBackDocFormatTab()
		{
			if (!mIsInitialised)
				return;

			// These members are updated from the checkboxes here and the same checkboxes are
			// written as prefs further down.
			mEntrySuppressNewlineInsertion = uEntrySuppressNewlines.Checked;
			mGroupSuppressNewlineInsertion = uGroupSuppressNewlines.Checked;
			mAlignBlockStartColumns = uAlignBlockStartColumnCheckBox.Checked;

			mEntryFollowTagWith = FollowWith.Nothing;
			mEntryFollowNewlineWith = FollowWith.Nothing;
			mEntryFollowBodyWith = FollowWith.Nothing;
			mGroupFollowTagWith = FollowWith.Nothing;
			mGroupFollowNewlineWith = FollowWith.Nothing;
			mGroupFollowBodyWith = FollowWith.Nothing;
			mSingleFollowTagWith = FollowWith.Indent;
			mSingleFollowBodyWith = FollowWith.Indent;

			// Each combo's selected index is looked up in a table that depends on the style, so
			// one index means different values. For example, index 0 of the entry tag combo is
			// Nothing for DocXML but Space for the other styles.
			if (IsDocXml())
			{
				mEntryFollowTagWith = DecodeFollowWithControl(
					 uEntryFollowTagComboBox, new FollowWith[]
					 {
						  FollowWith.Nothing, FollowWith.Space, FollowWith.Indent, FollowWith.Newline
					 });

				mEntryFollowNewlineWith = DecodeFollowWithControl(
					 uEntryFollowNewlineComboBox, new FollowWith[]
					 {
						  FollowWith.Nothing, FollowWith.Space, FollowWith.Indent, FollowWith.AlignColumn
					 });

				mEntryFollowBodyWith = DecodeFollowWithControl(
					 uEntryFollowBodyComboBox, new FollowWith[]
					 {
						  FollowWith.Nothing, FollowWith.Space, FollowWith.Indent, FollowWith.Newline, FollowWith.AlignColumn
					 });

				mGroupFollowTagWith = DecodeFollowWithControl(
					 uGroupFollowTagComboBox, new FollowWith[]
					 {
						  FollowWith.Nothing, FollowWith.Space, FollowWith.Indent, FollowWith.Newline
					 });

				mGroupFollowNewlineWith = DecodeFollowWithControl(
					 uGroupFollowNewlineComboBox, new FollowWith[]
					 {
						  FollowWith.Nothing, FollowWith.Space, FollowWith.Indent, FollowWith.AlignColumn
					 });

				mGroupFollowBodyWith = DecodeFollowWithControl(
					 uGroupFollowBodyComboBox, new FollowWith[]
					 {
						  FollowWith.Nothing, FollowWith.Space, FollowWith.Indent, FollowWith.Newline, FollowWith.AlignColumn
					 });

				mSingleFollowTagWith = DecodeFollowWithControl(
					 uSingleFollowTagComboBox, new FollowWith[]
					 {
						  FollowWith.Nothing, FollowWith.Space, FollowWith.Indent
					 });
        
				mSingleFollowBodyWith = DecodeFollowWithControl(
					 uSingleFollowBodyComboBox, new FollowWith[]
					 {
						  FollowWith.Nothing, FollowWith.Space, FollowWith.Indent
					 });
			}
			else
			{
				// Natural English comments
				//
				mEntryFollowTagWith = DecodeFollowWithControl(
					 uEntryFollowTagComboBox, new FollowWith[]
					 {
						  FollowWith.Space, FollowWith.Indent, FollowWith.Newline
					 });

				mEntryFollowNewlineWith = DecodeFollowWithControl(
					 uEntryFollowNewlineComboBox, new FollowWith[]
					 {
						  FollowWith.Nothing, FollowWith.Space, FollowWith.Indent, FollowWith.AlignColumn
					 });

				// The body tables here hold only Nothing, and any other index also decodes to
				// Nothing, so entry and group bodies are always Nothing outside DocXML.
				mEntryFollowBodyWith = DecodeFollowWithControl(uEntryFollowBodyComboBox,
				                                               new FollowWith[] { FollowWith.Nothing });

				mGroupFollowTagWith = DecodeFollowWithControl(
					 uGroupFollowTagComboBox, new FollowWith[]
					 {
						  FollowWith.Space, FollowWith.Indent, FollowWith.Newline
					 });

				mGroupFollowNewlineWith = DecodeFollowWithControl(
					 uGroupFollowNewlineComboBox, new FollowWith[]
					 {
						  FollowWith.Nothing, FollowWith.Space, FollowWith.Indent, FollowWith.AlignColumn
					 });

				mGroupFollowBodyWith = DecodeFollowWithControl(uGroupFollowBodyComboBox, new FollowWith[]
				                                                                         {
				                                                                         	FollowWith.Nothing
				                                                                         });

				// The single-line tables here drop Nothing, so index 0 means Space and index 1
				// means Indent.
				mSingleFollowTagWith = DecodeFollowWithControl(
					 uSingleFollowTagComboBox, new FollowWith[]
					 {
						  FollowWith.Space, FollowWith.Indent
					 });

				mSingleFollowBodyWith = DecodeFollowWithControl(
					 uSingleFollowBodyComboBox, new FollowWith[]
					 {
						  FollowWith.Space, FollowWith.Indent
					 });
			}

			// All format prefs below are written under mPrefSetRoot.
			XmlElement root = mPrefSetRoot;

			SetPref("Format", "EntrySuppressNewlines", CheckBoxToText(uEntrySuppressNewlines), root);
			SetPref("Format", "GroupSuppressNewlines", CheckBoxToText(uGroupSuppressNewlines), root);
			SetPref("Format", "AlignBlockStartColumns", CheckBoxToText(uAlignBlockStartColumnCheckBox), root);

			// The column text is stored only while word wrap is ticked, otherwise "0"; it is not
			// parsed or range-checked here.
			SetPref("DocComment", "WordWrapColumn", (uWordWrapCheckBox.Checked
			                                         	? uWordWrapColumnTextBox.Text : "0"), root);

			SetPref("DocComment", "WordWrapRelative",
				(uWordWrapTypeComboBox.SelectedIndex == 0 ? "true" : "false"), root);

			// These are written after the style branch, so they hold whichever table's values were
			// decoded.
			WriteFollowWithPref("EntryTag", mEntryFollowTagWith, root);
			WriteFollowWithPref("EntryNewline", mEntryFollowNewlineWith, root);
			WriteFollowWithPref("EntryBody", mEntryFollowBodyWith, root);

			WriteFollowWithPref("GroupTag", mGroupFollowTagWith, root);
			WriteFollowWithPref("GroupNewline", mGroupFollowNewlineWith, root);
			WriteFollowWithPref("GroupBody", mGroupFollowBodyWith, root);

			WriteFollowWithPref("SingleTag", mSingleFollowTagWith, root);
			WriteFollowWithPref("SingleBody", mSingleFollowBodyWith, root);
		}

		/// <summary>
		/// Convert the selected item inside a particular combobox to a follow-with item
		/// </summary>
		private FollowWith DecodeFollowWithControl(ComboBox combobox, FollowWith[] followWith)
		{
			// A SelectedIndex of -1 (no selection) or an index past the end of the table gives
			// Nothing. For example, index 3 against the three-entry table Nothing, Space, Indent
			// gives Nothing.
			int index = combobox.SelectedIndex;

			if ((index >= 0) && (index < followWith.Length))
				return followWith[index];

			return FollowWith.Nothing;
		}
	}
}
