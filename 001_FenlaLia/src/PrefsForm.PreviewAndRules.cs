/*
 * Drives the document-format tab of a preferences form, its live sample of a generated comment
 * block, and the buttons that reset preferences or export and open custom rule files.
 * SetUpDocFormatTab copies the stored "follow with" choices from the preference XML into fields
 * and combo boxes, with mSuppressFormatChanges set so the preview does not rebuild partway
 * through. Option handlers then call UpdatePreview, which builds the sample lines through
 * FormatEntry and FollowWithToText and shows them in both preview boxes. The comment-style combo
 * decides whether the DocXml, Doxygen or Natural branch is taken. The rules buttons export a
 * section of the rules XML to a custom file the first time and open it for editing after that.
 */
using System;
using System.IO;
using System.Drawing;
using System.Text;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml;
using System.Collections.Generic;

namespace FenlaLia
{
	public partial class PrefsForm : Form
	{
		/// <summary>
		/// Loads the format settings into fields and controls, falling back to built-in defaults
		/// when there is no "Format" category. It must run again whenever the comment style
		/// changes, because the combo contents depend on that style.
		/// </summary>
		private void SetUpDocFormatTab()
		{
			try
			{
				// Keeps UpdatePreview from running while the combos below change their selections;
				// it is cleared at the end of the try block.
				mSuppressFormatChanges = true;

				XmlElement formatXml = GetCatXml("Format", false, mPrefSetRoot);
				if (formatXml != null)
				{
					mEntryFollowTagWith = ReadFollowWith(formatXml, "EntryTag", FollowWith.Newline);
					mEntryFollowNewlineWith = ReadFollowWith(formatXml, "EntryNewline", FollowWith.Nothing);
					mEntryFollowBodyWith = ReadFollowWith(formatXml, "EntryBody", FollowWith.Newline);
					mGroupFollowTagWith = ReadFollowWith(formatXml, "GroupTag", FollowWith.Indent);
					mGroupFollowNewlineWith = ReadFollowWith(formatXml, "GroupNewline", FollowWith.AlignColumn);
					mGroupFollowBodyWith = ReadFollowWith(formatXml, "GroupBody", FollowWith.Space);
					mSingleFollowTagWith = ReadFollowWith(formatXml, "SingleTag", FollowWith.Indent);
					mSingleFollowBodyWith = ReadFollowWith(formatXml, "SingleBody", FollowWith.Space);
				}
				else
				{
					mEntryFollowTagWith = FollowWith.Newline;
					mEntryFollowNewlineWith = FollowWith.Nothing;
					mEntryFollowBodyWith = FollowWith.Newline;
					mGroupFollowTagWith = FollowWith.Indent;
					mGroupFollowNewlineWith = FollowWith.AlignColumn;
					mGroupFollowBodyWith = FollowWith.Space;
					mSingleFollowTagWith = FollowWith.Indent;
					mSingleFollowBodyWith = FollowWith.Space;
				}
				mEntrySuppressNewlineInsertion = GetPrefBool("Format", "EntrySuppressNewlines", true, mPrefSetRoot);
				mGroupSuppressNewlineInsertion = GetPrefBool("Format", "GroupSuppressNewlines", true, mPrefSetRoot);
				mAlignBlockStartColumns = GetPrefBool("Format", "AlignBlockStartColumns", true, mPrefSetRoot);

				// A stored value outside the FollowWith enum is replaced here. The replacement
				// values differ from the defaults used when the category is missing.
				if (!Enum.IsDefined(typeof(FollowWith), mEntryFollowTagWith))
					mEntryFollowTagWith = FollowWith.Space;
				if (!Enum.IsDefined(typeof(FollowWith), mEntryFollowNewlineWith))
					mEntryFollowNewlineWith = FollowWith.Indent;
				if (!Enum.IsDefined(typeof(FollowWith), mEntryFollowBodyWith))
					mEntryFollowBodyWith = FollowWith.Space;
				if (!Enum.IsDefined(typeof(FollowWith), mGroupFollowTagWith))
					mGroupFollowTagWith = FollowWith.Space;
				if (!Enum.IsDefined(typeof(FollowWith), mGroupFollowNewlineWith))
					mGroupFollowNewlineWith = FollowWith.Indent;
				if (!Enum.IsDefined(typeof(FollowWith), mGroupFollowBodyWith))
					mGroupFollowBodyWith = FollowWith.Space;
				if (!Enum.IsDefined(typeof(FollowWith), mSingleFollowTagWith))
					mSingleFollowTagWith = FollowWith.Space;
				if (!Enum.IsDefined(typeof(FollowWith), mSingleFollowBodyWith))
					mSingleFollowBodyWith = FollowWith.Space;

				// DocXml and non-DocXml styles use different option arrays and display texts, so
				// the same stored value can land on a different combo index.
				if (IsDocXml())
				{
					EncodeFollowWithControl(mEntryFollowTagWith, uEntryFollowTagComboBox, cXmlEntryFollowTagOpts, cXmlEntryFollowTagNames);
					EncodeFollowWithControl(mEntryFollowNewlineWith, uEntryFollowNewlineComboBox, cXmlEntryFollowNewlineOpts, cXmlEntryFollowNewlineNames);
					EncodeFollowWithControl(mEntryFollowBodyWith, uEntryFollowBodyComboBox, cXmlEntryFollowBodyOpts, cXmlEntryFollowBodyNames);
					EncodeFollowWithControl(mGroupFollowTagWith, uGroupFollowTagComboBox, cXmlGroupFollowTagOpts, cXmlGroupFollowTagNames);
					EncodeFollowWithControl(mGroupFollowNewlineWith, uGroupFollowNewlineComboBox, cXmlGroupFollowNewlineOpts, cXmlGroupFollowNewlineNames);
					EncodeFollowWithControl(mGroupFollowBodyWith, uGroupFollowBodyComboBox, cXmlGroupFollowBodyOpts, cXmlGroupFollowBodyNames);
					EncodeFollowWithControl(mSingleFollowTagWith, uSingleFollowTagComboBox, cXmlSingleFollowTagOpts, cXmlSingleFollowTagNames);
					EncodeFollowWithControl(mSingleFollowBodyWith, uSingleFollowBodyComboBox, cXmlSingleFollowBodyOpts, cXmlSingleFollowBodyNames);
				}
				else
				{
					EncodeFollowWithControl(mEntryFollowTagWith, uEntryFollowTagComboBox, cDoxyEntryFollowTagWithOpts, cDoxyEntryFollowTagWithNames);
					EncodeFollowWithControl(mEntryFollowNewlineWith, uEntryFollowNewlineComboBox, cDoxyEntryFollowNewlineOpts, cDoxyEntryFollowNewlineNames);
					// Outside DocXml the body of an entry, group or single line is never followed
					// by anything, so the field is forced to Nothing before its combo is filled.
					mEntryFollowBodyWith = FollowWith.Nothing;
					EncodeFollowWithControl(mEntryFollowBodyWith, uEntryFollowBodyComboBox, cDoxyEntryFollowBodyOpts, cDoxyEntryFollowBodyNames);
					EncodeFollowWithControl(mGroupFollowTagWith, uGroupFollowTagComboBox, cDoxyGroupFollowTagOpts, cDoxyGroupFollowTagNames);
					EncodeFollowWithControl(mGroupFollowNewlineWith, uGroupFollowNewlineComboBox, cDoxyGroupFollowNewlineOpts, cDoxyGroupFollowNewlineNames);
					mGroupFollowBodyWith = FollowWith.Nothing;
					EncodeFollowWithControl(mGroupFollowBodyWith, uGroupFollowBodyComboBox, cDoxyGroupFollowBodyOpts, cDoxyGroupFollowBodyNames);
					mSingleFollowBodyWith = FollowWith.Nothing;
					EncodeFollowWithControl(mSingleFollowTagWith, uSingleFollowTagComboBox, cDoxySingleFollowTagOpts, cDoxySingleFollowTagNames);
					mSingleFollowBodyWith = FollowWith.Nothing;
					EncodeFollowWithControl(mSingleFollowBodyWith, uSingleFollowBodyComboBox, cDoxySingleFollowBodyOpts, cDoxySingleFollowBodyNames);
				}
				uEntrySuppressNewlines.Checked = mEntrySuppressNewlineInsertion;
				uGroupSuppressNewlines.Checked = mGroupSuppressNewlineInsertion;
				uAlignBlockStartColumnCheckBox.Checked = mAlignBlockStartColumns;
				// A column below 20 means word wrap is off. For example, a stored 0 leaves the
				// checkbox unchecked and shows "100", while a stored 80 checks it and shows "80".
				int wordWrapCol = GetPrefInt("DocComment", "WordWrapColumn", 100, mPrefSetRoot);
				uWordWrapCheckBox.Checked = (wordWrapCol >= 20);
				if (wordWrapCol < 20)
					wordWrapCol = 100;
				uWordWrapColumnTextBox.Text = wordWrapCol.ToString();

				mSuppressFormatChanges = false;
			}
			catch
			{
			}
		}

		/// <summary>
		/// Fills the combo with uiText and selects the position of value in followWith, so the two
		/// arrays are treated as parallel lists. For example, value Space in [Newline, Space]
		/// selects index 1. A value that is not found counts past the end and falls back to index
		/// 0.
		/// </summary>
		private void EncodeFollowWithControl(FollowWith value, ComboBox combobox, FollowWith[] followWith, string[] uiText)
		{
			combobox.Items.Clear();

			foreach (string it in uiText)
			{
				combobox.Items.Add(it);
			}
			int newIndex = 0;
			foreach (var opt in followWith)
			{
				if (value == opt)
					break;
				newIndex++;
			}
			if ((newIndex < 0) || (newIndex >= combobox.Items.Count))
				newIndex = 0;
			combobox.SelectedIndex = newIndex;
			combobox.Enabled = true;
		}

		/// <summary>
		/// Turns a checkbox state into the "true"/"false" text used for preference values. The
		/// inverted form below gives the opposite text for options stored as a negation.
		/// </summary>
		private string CheckBoxToText(CheckBox ctrl)
		{
			return (ctrl.Checked ? "true" : "false");
		}
		private string InvertedCheckBoxToText(CheckBox ctrl)
		{
			return (ctrl.Checked ? "false" : "true");
		}

		private void TitleBox_Click(object sender, EventArgs e)
		{
			try
			{
				// Exceptions from starting the handler are swallowed, so a missing browser or mail
				// client does nothing.
				System.Diagnostics.Process.Start("http://www.doctool.example/userguide.php");
			}
			catch
			{
			}
		}

		/// <summary>
		/// Maps the combo index to a style name: 0 DocXml, 1 Doxygen, 2 JavaDoc, 3 JSDoc, 4
		/// Natural, and anything else, including no selection, "(Auto)". With javaDocIsDoxygen set,
		/// index 2 reports "Doxygen" instead.
		/// </summary>
		private string GetCommentStyleName(bool javaDocIsDoxygen)
		{
			switch (uCommentStyleCombo.SelectedIndex)
			{
				case 0:	return "DocXml";
				case 1: return "Doxygen";
				case 2: return (!javaDocIsDoxygen ? "JavaDoc" : "Doxygen");
				case 3: return "JSDoc";
				case 4: return "Natural";
				default: return "(Auto)";
			}
		}
		/// <summary>
		/// "(Auto)" counts as DocXml here and as Doxygen in IsDoxygen, so both can be true at once.
		/// UpdatePreview checks isDoxygen before isNatural when choosing tag names.
		/// </summary>
		private bool IsDocXml()
		{
			string commentStyle = GetCommentStyleName(false);
			return ((commentStyle == "(Auto)") || (commentStyle == "DocXml"));
		}
		private bool IsDoxygen()
		{
			// Passing true makes JavaDoc count as Doxygen, so JavaDoc previews use Doxygen-style
			// tags with the "@" prefix.
			string commentStyle = GetCommentStyleName(true);
			return ((commentStyle == "(Auto)") || (commentStyle == "Doxygen") || (commentStyle == "JSDoc"));
		}
		private bool IsNatural()
		{
			return (GetCommentStyleName(false) == "Natural");
		}
		/// <summary>
		/// JavaDoc uses "@"; every other style uses the configured mDoxyPrefix.
		/// </summary>
		private string DoxygenPrefix()
		{
			string style = GetCommentStyleName(false);
			if (style == "JavaDoc")
				return "@";
			else if (style == "Qt")
				return "\\";
			return mDoxyPrefix;
		}

		private void CommentStyleCombo_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Ignores changes made during initialisation or while the combo is being set from
			// code.
			if (!mIsInitialised || mSuppressCommentStyleComboChanges)
				return;

			string commentStyle = GetCommentStyleName(false);
			// The current tab settings are read back before SetUpDocFormatTab rebuilds the combos
			// with the option lists for the new style.
			ReadBackDocFormatTab();
			if ((commentStyle == "JavaDoc") || (commentStyle == "JSDoc"))
			{
				// JavaDoc ignores @brief entries
				uSuppressBriefTagCheckBox.Checked = true;

				// JavaDoc does not need a prototype:
				uIncludePrototypeCheckbox.Checked = false;

				// If styles are showing the default, change them to be more JavaDoc like:
				if (uSeparatorComboBox.Text.StartsWith("////") && uBlankLineComboBox.Text.StartsWith("///") && uSeparatorBComboBox.Text.StartsWith("///"))
				{
					// Only replaced when all three still begin with the slash defaults, so
					// separators the user typed are kept.
					uSeparatorComboBox.Text = "/**";
					uBlankLineComboBox.Text = " * ";
					uSeparatorBComboBox.Text = " */";
				}
			}
			if (commentStyle == "JSDoc")
			{
				// JSDoc options
				SetPref("DocComment", "EmitParamType", "true");
				// EmitParamTypeWithBrace is written as "true" for every style; only EmitParamType
				// depends on JSDoc.
				SetPref("DocComment", "EmitParamTypeWithBrace", "true");
			}
			else
			{
				SetPref("DocComment", "EmitParamType", "false");
				SetPref("DocComment", "EmitParamTypeWithBrace", "true");
			}

			// SetUpDocFormatTab clears mSuppressFormatChanges at its end, which lets the following
			// UpdatePreview run.
			SetUpDocFormatTab();
			UpdatePreview();
		}

		/// <summary>
		/// Rebuilds the sample comment from the current control values. Nothing happens before
		/// initialisation or while SetUpDocFormatTab is filling controls. readBack controls whether
		/// ReadBackDocFormatTab runs first.
		/// </summary>
		private void UpdatePreview(bool readBack = true)
		{
			if (!mIsInitialised || mSuppressFormatChanges)
				return;

			var arr = new List<string>();

			// Open/close sequences:
			string opensequence = uSeparatorComboBox.Text.Replace("\\n", Environment.NewLine);
			// Placeholders in the separator text are replaced with sample values, and a literal
			// "\n" becomes a real line break.
			opensequence = opensequence.Replace("%type%", "Method");
			opensequence = opensequence.Replace("%name%", "YourMethodNameHere");
			bool isDocXml = IsDocXml();
			bool isDoxygen = IsDoxygen();
			bool isNatural = IsNatural();

			if (readBack)
			{
				ReadBackDocFormatTab();
			}

			// The checkbox values are copied into the fields because FormatEntry reads the
			// single-line settings from fields as well as from its arguments.
			mEntrySuppressNewlineInsertion = uEntrySuppressNewlines.Checked;
			mGroupSuppressNewlineInsertion = uGroupSuppressNewlines.Checked;
			mAlignBlockStartColumns = uAlignBlockStartColumnCheckBox.Checked;

			// A combo text starting with "(No" means that element is turned off, so no line is
			// added for it.
			if (!uSeparatorComboBox.Text.StartsWith("(No"))
				arr.Add(opensequence);

			bool blanksBetweenEntries = uBlanksBetweenEntriesCheckBox.Checked;
			string hdr = uBlankLineComboBox.Text;
			// An empty line prefix falls back to "/// ", while a "(No..." choice means no prefix
			// at all.
			if (string.IsNullOrEmpty(hdr))
				hdr = "/// ";
			else if (hdr.StartsWith("(No"))
				hdr = string.Empty;

			string doxyPrefix = string.Empty;
			if (isDoxygen)
				doxyPrefix = DoxygenPrefix();
			else if (isNatural)
			{
				doxyPrefix = mNaturalPrefix;
			}

			// The prototype line is shown only for non-DocXml styles; Natural uses a "Function"
			// tag built from the natural prefix, casing and suffix.
			if ((!isDocXml) && uIncludePrototypeCheckbox.Checked)
			{
				string functionTag = isNatural ? MakeNaturalTag("Function") : "fn";
				arr.Add(hdr + doxyPrefix + functionTag + " void ExampleMethod(int firstParam, int secondParameter, int param3)");
				if (blanksBetweenEntries)
				{
					arr.Add(hdr);
				}
			}

			// Example "entry" comment:
			string entryTagName = "summary";
			// With the brief tag suppressed, the tag name is empty, and FormatEntry then writes
			// the description with no tag line.
			if (isDoxygen)
				entryTagName = (uSuppressBriefTagCheckBox.Checked ? string.Empty : doxyPrefix + "brief");
			else if (isNatural)
				entryTagName = (uSuppressBriefTagCheckBox.Checked ? string.Empty : MakeNaturalTag("Summary"));
			arr.AddRange(FormatEntry(entryTagName, "", "This is an example of approximately how a multi-line comment entry will look with", "these settings.",
									 mEntryFollowTagWith, mEntryFollowNewlineWith, mEntryFollowBodyWith, false, hdr, "", isDocXml));
			if (blanksBetweenEntries)
			{
				arr.Add(hdr);
			}

			// Example "single line entry" comment:
			string multiLnTagName = (isNatural ? MakeNaturalTag("Remarks") : doxyPrefix + "remarks");
			// The single-line sample passes mEntrySuppressNewlineInsertion, so FormatEntry can
			// collapse it onto the tag line.
			arr.AddRange(FormatEntry(multiLnTagName, "", "This is an example of a single line entry.", "",
									 mEntryFollowTagWith, mEntryFollowNewlineWith, mEntryFollowBodyWith, mEntrySuppressNewlineInsertion, hdr, "", isDocXml));
			if (blanksBetweenEntries)
			{
				arr.Add(hdr);
			}

			// Example "entry" group comment:
			// In XML the tag is always "param" in a group:
			string paramSuffix = isNatural ? " -" : "";
			// Natural groups show one "Parameters" heading, and each entry uses a single-space tag
			// with the name followed by " -".
			if (isNatural)
			{
				arr.Add(hdr + MakeNaturalTag("Parameters"));
				entryTagName = " ";
			}
			else
				entryTagName = doxyPrefix + "param";
			// The extra padding equals how much shorter each name is than "secondParameter" (15
			// characters): "firstParam" is 10 and gets 5 spaces, "param3" is 6 and gets 9. This
			// lets the descriptions start in one column when alignment is on.
			arr.AddRange(FormatEntry(entryTagName, "firstParam" + paramSuffix, "This is an example of a group of similar entries.", "",
									 mGroupFollowTagWith, mGroupFollowNewlineWith, mGroupFollowBodyWith, mGroupSuppressNewlineInsertion, hdr, mAlignBlockStartColumns ? "     " : "", isDocXml));
			arr.AddRange(FormatEntry(entryTagName, "secondParameter" + paramSuffix, "All text in the group can be aligned to the same column to keep", "the comment readable.",
									 mGroupFollowTagWith, mGroupFollowNewlineWith, mGroupFollowBodyWith, false, hdr, "", isDocXml));
			arr.AddRange(FormatEntry(entryTagName, "param3" + paramSuffix, "Or any other format you prefer can be applied.", "",
									 mGroupFollowTagWith, mGroupFollowNewlineWith, mGroupFollowBodyWith, mGroupSuppressNewlineInsertion, hdr, mAlignBlockStartColumns ? "         " : "", isDocXml));

			// Open/close sequences:
			if (!uSeparatorBComboBox.Text.StartsWith("(No"))
				arr.Add(uSeparatorBComboBox.Text.Replace("\\n", Environment.NewLine));

			var arrRet = arr.ToArray();
			// The same lines go to both preview boxes.
			uPreviewTextBox1.Lines = arrRet;
			uPreviewTextBox2.Lines = arrRet;
		}

		/// <summary>
		/// Applies mNaturalCasing ("Lower" or "Upper"; any other value leaves the tag as it is) and
		/// wraps the result in the natural prefix and suffix. For example, "Summary" with "Upper"
		/// becomes "SUMMARY" between them.
		/// </summary>
		private string MakeNaturalTag(string tag)
		{
			switch (mNaturalCasing)
			{
				case "Lower":
					tag = tag.ToLowerInvariant();
					break;
				case "Upper":
					tag = tag.ToUpperInvariant();
					break;
			}
			return mNaturalPrefix + tag + mNaturalSuffix;
		}

		private void uPreviewTextBox1_GotFocus(object sender, EventArgs e)
		{
			// Focus is passed to the picture control, so the preview text box never keeps the
			// caret.
			uPreviewPicture1.Focus();
		}

		private void uPreviewTextBox2_GotFocus(object sender, EventArgs e)
		{
			uPreviewPicture2.Focus();
		}

		/// <summary>
		/// Returns the indent for a continuation line: nothing, one space, four spaces, or for
		/// AlignColumn and any other value the given alignment text.
		/// </summary>
		private string FollowWithNewlineIndentText(FollowWith followNewlineWith, string indentToAlignText)
		{
			switch (followNewlineWith)
			{
			case FollowWith.Nothing:
				return string.Empty;				// nothing
			case FollowWith.Space:
				return " ";							// space
			case FollowWith.Indent:
				return "    ";						// indent
			default:                    
				return indentToAlignText;			// align column
			}
		}

		/// <summary>
		/// Returns the preview lines for one tag. It builds the tag text, then the gaps after the
		/// tag, after a wrapped line and after the body from the FollowWith settings, and closes
		/// with "&lt;/tag&gt;" in DocXml. For example, a DocXml summary using Newline, Nothing,
		/// Newline gives "/// &lt;summary&gt;", two description lines and "/// &lt;/summary&gt;".
		/// </summary>
		private List<string> FormatEntry(string tagName, string attrText, string desc1, string desc2, 
									 FollowWith followTag, FollowWith followNewline, FollowWith followBody, bool suppressNewlines,
									 string hdr, string extraPadding, bool isDocXml)
		{
			List<string> arr = new List<string>();
			// With word wrap off, the two description parts become one line, so the second-line
			// path below is skipped.
			if (!uWordWrapCheckBox.Checked)
			{
				// Simulate non-word-wrapping by joining lines together:
				if (!string.IsNullOrEmpty(desc2))
					desc1 = desc1 + " " + desc2;
				desc2 = string.Empty;
			}
			if (!string.IsNullOrEmpty(desc2))
			{
				// A description that already runs over two lines cannot stay in single-line form.
				suppressNewlines = false;
			}

			// Construct the starting tag line:
			string tagLine = string.Empty;
			// An empty tag name means no tag text is written and no gap follows it.
			if (string.IsNullOrEmpty(tagName))
			{
				// No tag specified - essentially single-line comment mode
				followTag = FollowWith.Nothing;
				followNewline = FollowWith.Nothing;
			}
			else if (isDocXml)
			{
				tagLine = "<" + tagName;
				if (!string.IsNullOrEmpty(attrText))
					tagLine = tagLine + " name='" + attrText + "'";
				tagLine = tagLine + ">";
			}
			else
			{
				tagLine = tagName;
				if (!string.IsNullOrEmpty(attrText))
					tagLine = tagLine + " " + attrText;
			}

			// Construct the compact tag and newline texts:
			string compactTag = FollowWithToText(followTag, tagLine) + extraPadding;
			string compactNewline = FollowWithToText(followNewline, tagLine) + extraPadding;
			string compactBody = FollowWithToText(followBody, tagLine);

			// Add the Doxygen header:
			tagLine = hdr + tagLine;

			// Aligned continuation lines must also skip the gap after the tag. For example,
			// "<summary>" (9 chars) plus a one-space tag gap gives 10 spaces.
			if (followNewline == FollowWith.AlignColumn)
			{
				compactNewline += compactTag;
			}
			if (suppressNewlines)
			{
				// Convert to single-line mode:
				followTag = mSingleFollowTagWith;
				// In single-line mode the tag gap is rebuilt from the single-line setting, which
				// drops extraPadding. Non-DocXml tags always keep at least one space so the tag
				// does not run into the text.
				compactTag = FollowWithToText(mSingleFollowTagWith, " ");
				if ((!isDocXml) && string.IsNullOrEmpty(compactTag))
					compactTag = " ";
				followBody = mSingleFollowBodyWith;
				compactBody = FollowWithToText(mSingleFollowBodyWith, tagLine);
			}

			if (followTag == FollowWith.Newline)
			{
				arr.Add(tagLine);

				// Compact newlines produce indentation just relative to next line:
				if (compactNewline.Length > 4)
					compactNewline = string.Empty;
				tagLine = hdr + compactNewline;
			}
			else
				tagLine = tagLine + compactTag;	// Add relevant spacing after the tag name

			// Add the first passage of description:
			tagLine = tagLine + desc1;

			if (!string.IsNullOrEmpty(desc2))
			{
				arr.Add(tagLine);
				// The second description part goes on a new line, indented by the continuation
				// gap.
				tagLine = hdr + compactNewline + desc2;
			}

			if (suppressNewlines)
			{
				// In single-line mode the closing tag follows on the same line, separated by the
				// single-line body gap; a gap of more than four characters is dropped.
				compactBody = FollowWithToText(mSingleFollowBodyWith, tagLine);
				if (compactBody.Length > 4)
					compactBody = string.Empty;
			}
			else if ((followBody == FollowWith.Newline) || (followBody == FollowWith.AlignColumn))
			{
				// Newline or AlignColumn after the body puts the closing tag on a line of its own,
				// which is bare for Newline and indented by the continuation gap for AlignColumn.
				arr.Add(tagLine);
				tagLine = hdr;
				if (followBody == FollowWith.Newline)
					compactBody = string.Empty;
				else
					compactBody = compactNewline;
			}

			// Non-DocXml styles have no closing tag; a final line that is only the header or
			// spaces is left out.
			if (isDocXml)
				arr.Add(tagLine + compactBody + "</" + tagName + ">");
			else if (!string.IsNullOrEmpty(tagLine.Trim()))
				arr.Add(tagLine);

			return arr;
		}

		/// <summary>
		/// Converts a FollowWith value to its gap text. AlignColumn gives one space per character
		/// of entryTag, for example 9 spaces for "&lt;summary&gt;". Newline, Nothing and undefined
		/// values give an empty string.
		/// </summary>
		private string FollowWithToText(FollowWith follow, string entryTag)
		{
			switch (follow)
			{
			case FollowWith.Space:
				return " ";
			case FollowWith.Indent:
				return "    ";
			case FollowWith.AlignColumn:
				return new string(' ', entryTag.Length);
			case FollowWith.Nothing:
			default:                    
				return string.Empty;
			}
		}

		private void UserOptionChanged(object sender, EventArgs e)
		{
			UpdatePreview();
		}

		private void SuppressBriefTagCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			UpdateSuppressBriefTagUI();
			UpdatePreview();
		}

		/// <summary>
		/// Suppressing the brief tag forces the prototype line off and locks that checkbox.
		/// </summary>
		private void UpdateSuppressBriefTagUI()
		{
			if (uSuppressBriefTagCheckBox.Checked)
			{
				uIncludePrototypeCheckbox.Checked = false;
				uIncludePrototypeCheckbox.Enabled = false;
			}
			else
			{
				uIncludePrototypeCheckbox.Enabled = true;
			}
		}

		private void IncludePrototypeCheckbox_CheckedChanged(object sender, EventArgs e)
		{
			// The full class declaration option only applies while a prototype line is included.
			uDoxyFullClassDeclOption.Enabled = uIncludePrototypeCheckbox.Checked;
			UpdatePreview();
		}

		private void UserGuideLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				System.Diagnostics.Process.Start("http://www.doctool.example/userguide.php");
			}
			catch
			{
			}
		}

		private void uTutorialsLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				System.Diagnostics.Process.Start("http://www.doctool.example/userguide.php#DocCommentConfigure");
			}
			catch
			{
			}
		}

		private void RulesGuideLink_Click(object sender, EventArgs e)
		{
			try
			{
				System.Diagnostics.Process.Start("http://www.doctool.example/rulesguide.php");
			}
			catch
			{
			}
		}

		private void PreprocessGuideLink_Click(object sender, EventArgs e)
		{
			try
			{
				System.Diagnostics.Process.Start("http://www.doctool.example/preprocessingguide.php");
			}
			catch
			{
			}
		}

		private void EMailSupport_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				System.Diagnostics.Process.Start("mailto:support@doctool.example?subject=Configuring Elrevan");
			}
			catch
			{
			}
		}

		/// <summary>
		/// Resets everything after confirmation: each preference file and custom rules file
		/// FindRulesFile reports is deleted, then the controls are rebuilt.
		/// </summary>
		private void DefaultsButton_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show(this, "Really reset all preferences to the default settings?" + Environment.NewLine
									+ "(Note that this will not affect any custom Rules)", "Elrevan",
								MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
			{
				return;
			}

			SelectNewLanguage(null);

			// Delete preference files if present:
			DeleteFile(GetPrefsFilename());
			DeleteFile(FindRulesFile("DocComment.xml", true));
			DeleteFile(FindRulesFile("DocXml.xml", true));
			DeleteFile(FindRulesFile("Doxygen.xml", true));
			DeleteFile(FindRulesFile("Natural.xml", true));
			DeleteFile(FindRulesFile("Format.xml", true));
			DeleteFile(FindRulesFile("PrefSets.xml", true));
			// The in-memory preference documents are cleared before InitControls runs.
			mPrefsXml = null;
			mPrefSetRoot = null;

			InitControls();
		}

		/// <summary>
		/// Empty or missing names are ignored. A read-only file is deleted only after the user
		/// confirms, and errors while checking, clearing attributes or deleting are swallowed.
		/// </summary>
		private void DeleteFile(string filename)
		{
			if ((string.IsNullOrEmpty(filename)) || (!File.Exists(filename)))
				return;

			try
			{
				if ((File.GetAttributes(filename) & FileAttributes.ReadOnly) != 0)
				{
					if (MessageBox.Show(this, "Custom Preference file '" + Path.GetFileName(filename) + "' is read only. Are you sure you wish to delete it?", "Elrevan",
										MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
					{
						return;
					}
				}
			}
			catch
			{
			}

			try
			{
				// Attributes are reset to Normal first, because File.Delete fails on a read-only
				// file.
				File.SetAttributes(filename, FileAttributes.Normal);
			}
			catch
			{
			}
			try
			{
				File.Delete(filename);
			}
			catch
			{
			}
		}

		/// <summary>
		/// The button's Tag holds a backslash-separated path into the rules XML, and its last
		/// segment names the custom file. For example, "Doxygen\Templates" gives "Templates.xml".
		/// If no custom copy exists, that section is exported first; then the file opens in a list
		/// editor or an external program.
		/// </summary>
		private void RulesButton_Click(object sender, EventArgs e)
		{
			string dstFilename = string.Empty;
			try
			{
				Button btn = sender as Button;
				if (btn == null)
					return;
				string pathTags = btn.Tag as string;
				if (string.IsNullOrEmpty(pathTags))
					return;
				string[] tags = pathTags.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
				string srcFilename = tags[tags.Length - 1] + ".xml";

				// Note XmlDocument is case sensitive, so ensure our keys are highly specific and match it exactly!
				dstFilename = FindRulesFile(srcFilename, true);
				// No custom copy was found, so the section is exported to the location
				// FindRulesFile gives when it is not limited to existing files.
				if (string.IsNullOrEmpty(dstFilename))
				{
					// Rules not loaded on another search path - export them to the final one:
					string writeTo = FindRulesFile(srcFilename, false);
					if (string.IsNullOrEmpty(writeTo))
					{
						MessageBox.Show("None of the folders in your Search Path could be located. Please ensure that at least one folder has been created for the custom rules to be exported into", "Elrevan");
						return;
					}

					// Load the rules file:
					string rulesFile = GetRulesFilename();
					if (string.IsNullOrEmpty(rulesFile) || (!File.Exists(rulesFile)))
						rulesFile = FindRulesFile("Rules.xml", true);
					if (string.IsNullOrEmpty(rulesFile) || (!File.Exists(rulesFile)))
					{
						MessageBox.Show("The rules XML file could not be located. Please re-install Elrevan Pro Documentation to correct this problem.", "Elrevan");
						return;
					}
					XmlDocument document = new XmlDocument();
					// With no resolver, the document does not fetch external entities or DTDs;
					// PreserveWhitespace keeps the section's layout in the exported copy.
					document.XmlResolver = null;
					document.PreserveWhitespace = true;
					document.Load(rulesFile);
					if (document != null)
					{
						XmlElement root = document.DocumentElement;
						XmlNode headComment = null;
						foreach (string tag in tags)
						{
							// While the current element is the AutoDoc root with children, its
							// first comment node is saved, unless the path ends in Prefixes or
							// WordExpansions. root[tag] then steps to the first child element with
							// that exact, case-sensitive name, or null.
							if ((!pathTags.EndsWith("\\Prefixes")) && (!pathTags.EndsWith("\\WordExpansions")) && (root != null) && (root.Name.Equals("AutoDoc", StringComparison.OrdinalIgnoreCase)) && (root.ChildNodes.Count > 0))
							{
								// Top node - extract first comment node to use as arbitrary header comment for the whole file:
								for (int i = 0; i < root.ChildNodes.Count; i++)
								{
									if (root.ChildNodes[i].NodeType == XmlNodeType.Comment)
									{
										headComment = root.ChildNodes[i];
										break;
									}
								}
							}
							if (root != null)
								root = root[tag];
						}
						if (root == null)
						{
							MessageBox.Show("The chosen section is not present in rules XML. Please re-install Elrevan Pro Documnetation to correct this problem.", "Elrevan");
							return;
						}

						// Move the header comment to the head of the exported section:
						if (headComment != null)
							root.PrependChild(headComment);

						using (XmlTextWriter textWriter = new XmlTextWriter(writeTo, System.Text.Encoding.UTF8))
						{
							textWriter.Formatting = Formatting.Indented;
							root.WriteTo(textWriter);
						}
					}

					// From here dstFilename holds the message text, not a path, until it is looked
					// up again below.
					if (pathTags.EndsWith("Templates"))
					{
						string ruleSetName = "DocXML";
						if (pathTags.Contains("Doxygen"))
							ruleSetName = "Doxygen";
						else if (pathTags.Contains("Natural"))
							ruleSetName = "NaturalDocs";
						dstFilename = "The " + ruleSetName + " comment-block-format templates have been exported to a custom file (" + writeTo + ") which will now be opened for editing." + Environment.NewLine + Environment.NewLine
									+ "You may click this button in future to edit your custom block-format templates.";
					}
					else
					{
						dstFilename = "The " + btn.Text + " rules have been exported to a custom file (" + writeTo + ") which will now be opened for editing." + Environment.NewLine + Environment.NewLine
								+ "You may click this button in future to edit your custom rules." + Environment.NewLine + Environment.NewLine
								+ "Note: The default rules are included as examples - As these example rules are always present as defaults, they can be deleted from your customised rules.";
					}
					btn.ForeColor = Color.DarkGreen;
					// List-type sections open in a dialog straight away, so no export message is
					// shown for them.
					if ((!pathTags.Contains("Replacement")) && (!pathTags.Contains("Splittable")) && (!pathTags.Contains("UserVariables")))
						MessageBox.Show(this, dstFilename, "Elrevan");
				}
				else
				{
					// Rules already exported - with Shift or Ctrl held, open the containing folder instead:
					if ((GetAsyncKeyState(Keys.ShiftKey) & 0x8000) != 0 || (GetAsyncKeyState(Keys.ControlKey) & 0x8000) != 0)
					{
						Process.Start(new ProcessStartInfo(Path.GetDirectoryName(dstFilename)) { Verb = "open" });
						return;
					}
				}
				// Looked up again so a newly exported file and an existing one both continue to
				// the editing code.
				dstFilename = FindRulesFile(srcFilename, true);
				if (!string.IsNullOrEmpty(dstFilename))
				{
					// Special opening cases for the replacement lists etc., for an editing form rather than raw text:
					if (pathTags.Contains("Replacement"))
					{
						XmlDocument document = new XmlDocument();
						document.XmlResolver = null;
						document.Load(dstFilename);
						EditListDialog dialog = new EditListDialog(document.DocumentElement, "Replace", "word", "with", false,
											"Word", "Replacement", "Below is a list of the Replacements - add entries to force a particular casing for special terms.");
						// The edited list is saved only when the dialog returns OK.
						if (dialog.ShowDialog(this) == DialogResult.OK)
						{
							document.Save(dstFilename);
						}
						dialog.Dispose();
						return;
					}
					else if (pathTags.Contains("Splittable"))
					{
						XmlDocument document = new XmlDocument();
						document.XmlResolver = null;
						document.Load(dstFilename);
						EditListDialog dialog = new EditListDialog(document.DocumentElement, "Item", "word", null, false,
											"Term", "Replacement", "Below is a list of non-splittable terms. These terms will be kept as a single 'word' in descriptions that Elrevan generates, and will use the specific casing given.");
						if (dialog.ShowDialog(this) == DialogResult.OK)
						{
							document.Save(dstFilename);
						}
						dialog.Dispose();
						return;
					}
					else if (pathTags.Contains("UserVariables"))
					{
						XmlDocument document = new XmlDocument();
						document.XmlResolver = null;
						document.Load(dstFilename);
						EditListDialog dialog = new EditListDialog(document.DocumentElement, "Variable", "name", "value", true,
											"Variable", "Value", "Below is a list of user-defined %variables%, which can be used within Rules to control Elrevan's output.");
						if (dialog.ShowDialog(this) == DialogResult.OK)
						{
							document.Save(dstFilename);
						}
						dialog.Dispose();
						return;
					}
					else
					{
						// Other rule files open with notepad.exe from the system folder if the
						// preference asks for it, or otherwise with the shell verb stored in
						// preferences, "edit" by default.
						string editXmlWithVerb = GetPrefString("Misc", "EditXmlWithVerb", "edit");
						bool editWithNotepad = GetPrefBool("Misc", "EditXmlInNotepad", false);
						if (editWithNotepad)
						{
							string notepadPath = Path.Combine(Environment.SystemDirectory, "notepad.exe");
							if (File.Exists(notepadPath))
							{
								Process.Start(new ProcessStartInfo(notepadPath, dstFilename) { Verb = "open" });
							}
							else
							{
								MessageBox.Show("Notepad.exe couldn't be located. Please edit this file manually: " + dstFilename, "Elrevan");
							}
						}
						else
						{
							Process.Start(new ProcessStartInfo(dstFilename) { Verb = editXmlWithVerb });
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Any failure in the export or opening steps ends here; the file path is added
				// only when dstFilename names an existing file.
				string message = "This option failed because of the error: " + ex.Message;
				if ((!string.IsNullOrEmpty(dstFilename)) && File.Exists(dstFilename))
				{
					message = message + Environment.NewLine + Environment.NewLine + "Please edit this file manually: " + dstFilename;
				}
				MessageBox.Show(this, message, "Elrevan");
			}
		}
	}
}
