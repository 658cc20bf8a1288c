/*
 * Exercises the preferences window through reflection. Fields holding controls are read by name,
 * private handlers and methods such as ApplySettings and FindRulesFile are invoked directly, and
 * the XML files written into a per-test temp folder are checked afterwards. The constructor points
 * the current user's registry values at that folder and clears PrefsForm's static mPrefsXml, and
 * Open clears it again before building each form. Answering uses a WinForms timer to find modal
 * forms opened during an action, records their message text and closes them. Parallel test runs
 * are turned off for the whole assembly, so tests that rewrite the same registry values and static
 * field never overlap.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using FenlaLia;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The preferences window as Program builds it, on a prefs folder of the test's own.
/// </summary>
public class FenlaLiaTests : IDisposable
{
    /// <summary>
    /// Covers private and static members, so Get, Call and the mPrefsXml reset can reach form
    /// fields, handlers and static state.
    /// </summary>
    const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
    readonly string mDir = Path.Combine(Path.GetTempPath(), "fenla-" + Guid.NewGuid().ToString("N"));
    readonly string mRules;
    readonly List<PrefsForm> mForms = new List<PrefsForm>();

    public FenlaLiaTests()
    {
        mRules = Path.Combine(mDir, "rules");
        Directory.CreateDirectory(mRules);
        File.WriteAllText(Path.Combine(mDir, "FenlaLia.exe"), "");
        // These values sit under a key that every test shares and rewrites with its own folder.
        using (var key = Registry.CurrentUser.CreateSubKey(@"Software\Elrevan\ElrevanUtils"))
        {
            key.SetValue("PrefsFolder", mDir);
            key.SetValue("PrefsApplication", Path.Combine(mDir, "FenlaLia.exe"));
        }
        // Clearing the static document means the first form of this test starts without a document
        // left by an earlier test.
        typeof(PrefsForm).GetField("mPrefsXml", Any).SetValue(null, null);
    }

    public void Dispose()
    {
        foreach (var f in mForms) f.Dispose();
        Directory.Delete(mDir, true);
    }

    string PrefsFile { get { return Path.Combine(mDir, "Prefs.xml"); } }

    void WritePrefs(string categories)
    {
        File.WriteAllText(PrefsFile, "<Prefs>" + categories + "</Prefs>");
    }

    PrefsForm Open()
    {
        // Cleared before each form, so a second Open within one test rereads the file that the
        // first form saved, as ClipColumnFour_IsShownAgainOnTheNextStart relies on.
        typeof(PrefsForm).GetField("mPrefsXml", Any).SetValue(null, null);
        var form = new PrefsForm();
        mForms.Add(form);
        return form;
    }

    static T Get<T>(object o, string name) { return (T)o.GetType().GetField(name, Any).GetValue(o); }
    /// <summary>
    /// Invoke passes args as the parameter list, so a handler gets exactly the sender and event
    /// args given.
    /// </summary>
    static object Call(object o, string name, params object[] args) { return o.GetType().GetMethod(name, Any).Invoke(o, args); }
    /// <summary>
    /// Passes a null sender. Tests that need the button as sender, such as the RulesButton_Click
    /// tests, use Call instead.
    /// </summary>
    static void Click(object o, string handler) { Call(o, handler, null, EventArgs.Empty); }

    /// <summary>Runs action, answering each modal dialog it opens; returns the message box texts.</summary>
    static List<string> Answering(DialogResult answer, Action action, Action<Form> onDialog = null)
    {
        var texts = new List<string>();
        // A WinForms timer ticks on the UI thread, so it still fires while a dialog opened inside
        // action runs its own modal message loop.
        var timer = new Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
            {
                // A form with a msgbox_text field is read as a message box and its text recorded;
                // any other dialog is recorded by its type name.
                var text = f.GetType().GetField("msgbox_text", Any);
                texts.Add(text != null ? (string)text.GetValue(f) : f.GetType().Name);
                // Setting DialogResult on a modal form ends its ShowDialog with that result. A
                // given onDialog callback must close the dialog itself.
                if (onDialog != null) onDialog(f); else f.DialogResult = answer;
            }
        };
        timer.Start();
        // Stopping the timer in finally means a throwing action leaves no timer running to answer
        // dialogs in later tests.
        try { action(); } finally { timer.Stop(); }
        return texts;
    }

    static string Pref(string file, string cat, string name)
    {
        var doc = new XmlDocument();
        doc.Load(file);
        // The // query takes the first cat/name pair found anywhere in the file; a pref that is
        // absent gives null rather than an empty string.
        var pref = doc.DocumentElement.SelectSingleNode("//" + cat + "/" + name) as XmlElement;
        return pref == null ? null : pref.GetAttribute("value");
    }

    string[] Preview(PrefsForm form) { return Get<TextBox>(form, "uPreviewTextBox1").Lines; }

    [Fact]
    public void OpensShowingTheFile_ApplyWritesChangesWithoutSwappingOutlining()
    {
        WritePrefs("<DocComment><CommentStyle value='Natural'/></DocComment><Misc><UserName value='Ann'/></Misc>" +
                   "<OutlineDocComment><SkipFirstLine value='false'/><EatTrailingBlank value='true'/></OutlineDocComment>");
        var form = Open();
        // The test expects the stored Natural style to appear as index 4 of the style combo.
        Assert.Equal(4, Get<ComboBox>(form, "uCommentStyleCombo").SelectedIndex);
        Assert.Equal("Ann", Get<ComboBox>(form, "uUserNameComboBox").Text);
        Assert.False(Get<CheckBox>(form, "uOutliningSkipFirstLineCheckbox").Checked);
        Assert.True(Get<CheckBox>(form, "uOutliningEatBlankLineCheckbox").Checked);

        Get<ComboBox>(form, "uUserNameComboBox").Text = "Bob";
        // Apply saves without closing. The two outlining values must come back exactly as they
        // were stored, not exchanged with each other.
        Click(form, "ApplyButton_Click");
        Assert.Equal("Bob", Pref(PrefsFile, "Misc", "UserName"));
        Assert.Equal("Natural", Pref(PrefsFile, "DocComment", "CommentStyle"));
        Assert.Equal("false", Pref(PrefsFile, "OutlineDocComment", "SkipFirstLine"));
        Assert.Equal("true", Pref(PrefsFile, "OutlineDocComment", "EatTrailingBlank"));
    }

    [Fact]
    public void SetWritesAndCloses_CancelClosesWithoutWriting()
    {
        var form = Open();
        form.Show();
        Click(form, "CancelButton_Click");
        Assert.False(form.Visible);
        // Cancel hides the form, and because no prefs file existed before, none exists after.
        Assert.False(File.Exists(PrefsFile));

        form = Open();
        form.Show();
        Click(form, "SetButton_Click");
        Assert.False(form.Visible);
        // Set on a form opened with no file saves the default DocXml style and hides the form.
        Assert.Equal("DocXml", Pref(PrefsFile, "DocComment", "CommentStyle"));
    }

    [Fact]
    public void AllThreeSeparatorsNone_IsAnErrorAndWritesNothing()
    {
        var form = Open();
        foreach (var name in new[] { "uSeparatorComboBox", "uSeparatorBComboBox", "uBlankLineComboBox" })
            Get<ComboBox>(form, name).Text = "(None)";
        bool saved = true;
        // With all three separators set to (None), ApplySettings must return false after showing
        // one message box, and no prefs file may be written.
        var texts = Answering(DialogResult.OK, () => saved = (bool)Call(form, "ApplySettings", false));
        Assert.False(saved);
        Assert.Contains("You must specify", texts.Single());
        Assert.False(File.Exists(PrefsFile));
    }

    [Fact]
    public void SwitchingStyle_RebuildsFollowWithListsAndPreview()
    {
        var form = Open();
        var body = Get<ComboBox>(form, "uEntryFollowBodyComboBox");
        // The DocXml body list has five choices; after switching to index 1, the Doxygen style, it
        // has only 'nothing.'.
        Assert.Equal(5, body.Items.Count);
        Assert.Contains(Preview(form), l => l.Contains("<summary>"));

        Get<ComboBox>(form, "uCommentStyleCombo").SelectedIndex = 1;
        Assert.Equal(new object[] { "nothing." }, body.Items.Cast<object>());
        Assert.Contains(Preview(form), l => l.Contains("\\brief"));
    }

    [Theory]
    [InlineData("DocXml", "Space", "AlignColumn", "AlignColumn")]
    [InlineData("Doxygen", "Indent", "AlignColumn", "Nothing")]
    [InlineData("Natural", "Newline", "Newline", "Nothing")]
    public void FollowWith_RoundTripsPerStyle(string style, string tag, string body, string bodyAfter)
    {
        WritePrefs("<DocComment><CommentStyle value='" + style + "'/></DocComment><Format><EntryTag value='" + tag +
                   "'/><EntryBody value='" + body + "'/><GroupNewline value='Indent'/></Format>");
        Click(Open(), "ApplyButton_Click");
        Assert.Equal(tag, Pref(PrefsFile, "Format", "EntryTag"));
        // DocXml keeps AlignColumn. The test expects Doxygen and Natural to write Nothing for the
        // stored body instead.
        Assert.Equal(bodyAfter, Pref(PrefsFile, "Format", "EntryBody"));
        Assert.Equal("Indent", Pref(PrefsFile, "Format", "GroupNewline"));
    }

    [Fact]
    public void FollowWith_AnUnknownStoredValueFallsBackAlone()
    {
        WritePrefs("<Format><EntryTag value='7'/><EntryNewline value='8'/><EntryBody value='Newline'/></Format>");
        Click(Open(), "ApplyButton_Click");
        // The unknown values 7 and 8 each fall back on their own, to Space and Indent, while the
        // valid EntryBody of Newline is kept.
        Assert.Equal(new[] { "Space", "Indent", "Newline" }, new[] { "EntryTag", "EntryNewline", "EntryBody" }.Select(n => Pref(PrefsFile, "Format", n)));
    }

    [Fact]
    public void Preview_FollowsTheLayoutChoices()
    {
        WritePrefs("<Format><EntryTag value='Newline'/><EntryBody value='Newline'/></Format>");
        var form = Open();
        var lines = Preview(form);
        // With tag and body on new lines, the preview opens with the separator, then the summary
        // tag alone, and its fifth line closes the summary.
        Assert.StartsWith("////", lines[0]);
        Assert.Equal("/// <summary>", lines[1]);
        Assert.Equal("/// </summary>", lines[4]);

        Get<ComboBox>(form, "uSeparatorComboBox").Text = "(None)";
        Get<ComboBox>(form, "uEntryFollowTagComboBox").SelectedIndex = 1;
        lines = Preview(form);
        // With no separator and a space after the tag, the first preview line is the opening tag
        // with the text after it.
        Assert.StartsWith("/// <summary> This is an example", lines[0]);

        Get<ComboBox>(form, "uCommentStyleCombo").SelectedIndex = 4;
        // Index 4 switches the preview to the Natural style's Summary: heading.
        Assert.Contains(Preview(form), l => l.StartsWith("/// Summary:"));
    }

    [Fact]
    public void Defaults_AfterYes_DeletesPrefsAndCustomFilesAndShowsDefaults()
    {
        WritePrefs("<DocComment><CommentStyle value='Natural'/></DocComment>");
        File.WriteAllText(Path.Combine(mDir, "Format.xml"), "<Format/>");
        var form = Open();
        // Answering No to the confirmation leaves the files alone.
        Answering(DialogResult.No, () => Click(form, "DefaultsButton_Click"));
        Assert.True(File.Exists(PrefsFile));

        Answering(DialogResult.Yes, () => Click(form, "DefaultsButton_Click"));
        // Answering Yes deletes both Prefs.xml and category files such as Format.xml, and the form
        // goes back to DocXml at index 0.
        Assert.False(File.Exists(PrefsFile));
        Assert.False(File.Exists(Path.Combine(mDir, "Format.xml")));
        Assert.Equal(0, Get<ComboBox>(form, "uCommentStyleCombo").SelectedIndex);
    }

    [Fact]
    public void TickingAMenuCommandOrLiveCreation_SavesItAndShowsTheRestartNotice()
    {
        var form = Open();
        Get<CheckedListBox>(form, "uContextMenuList").SetItemChecked(1, true);
        var texts = Answering(DialogResult.OK, () => Click(form, "ApplyButton_Click"));
        // Ticking the second context menu entry shows one Menu Layout notice, and the test expects
        // both the CM and MM scope entries to be stored.
        Assert.Contains("Menu Layout", texts.Single());
        Assert.Equal("true", Pref(PrefsFile, "Menus", "CMDocThisScope"));
        Assert.Equal("true", Pref(PrefsFile, "Menus", "MMDocThisFile"));

        form = Open();
        Get<CheckBox>(form, "uLiveCreateCheckBox").Checked = false;
        texts = Answering(DialogResult.OK, () => Click(form, "ApplyButton_Click"));
        // Turning live comment creation off brings a notice about restarting Visual Studio and
        // stores false.
        Assert.Contains("restarted Visual Studio", texts.Single());
        Assert.Equal("false", Pref(PrefsFile, "DocComment", "LiveCommentCreation"));
    }

    [Fact]
    public void ClipColumnFour_IsShownAgainOnTheNextStart()
    {
        var form = Open();
        Get<CheckBox>(form, "uClipSepsCheckBox").Checked = true;
        Get<TextBox>(form, "uClipSepsField").Text = "4";
        Click(form, "ApplyButton_Click");
        form = Open();
        Assert.True(Get<CheckBox>(form, "uClipSepsCheckBox").Checked);
        // A clip column of 4 is saved by Apply and shown again by a fresh form.
        Assert.Equal("4", Get<TextBox>(form, "uClipSepsField").Text);
    }

    [Fact]
    public void ChosenDocBoxColour_IsSavedAndShownOnTheNextStart()
    {
        var form = Open();
        Answering(DialogResult.OK, () => Click(form, "CustomFillColour_Click"));
        Assert.True(Get<RadioButton>(form, "uCustomColourOption").Checked);
        Click(form, "ApplyButton_Click");
        // The colour dialog, closed with OK, selects the custom option. The stored hex reads back
        // below as bytes A 0x80, R 0x38, G 0x18, B 0x68.
        Assert.Equal("#80381868", Pref(PrefsFile, "DocBox", "FillColour"));

        var swatch = Get<PictureBox>(Open(), "uCustomFillColour").BackColor;
        Assert.Equal(new[] { 0x80, 0x38, 0x18, 0x68 }, new int[] { swatch.A, swatch.R, swatch.G, swatch.B });

        // A stored list of five numbers is read as a,r,g,b.
        WritePrefs("<DocBox><FillColour value='128,56,24,104,0'/></DocBox>");
        // Traced: 128 is 0x80, 56 is 0x38, 24 is 0x18 and 104 is 0x68; the fifth number has no
        // effect on the swatch.
        swatch = Get<PictureBox>(Open(), "uCustomFillColour").BackColor;
        Assert.Equal(new[] { 0x80, 0x38, 0x18, 0x68 }, new int[] { swatch.A, swatch.R, swatch.G, swatch.B });
    }

    [Fact]
    public void QuickSetup_SavesRunsTheWizardOnThePrefsFileAndReloads()
    {
        var wizard = Path.Combine(mDir, "AllaTra.exe");
        // A shell script in the wizard's place changes the quoted DocXml value to Natural in the
        // file given as its first argument. The reload therefore shows index 4 only if the form
        // saved the prefs before running it and read them again afterwards. The test needs a Unix
        // shell and chmod.
        File.WriteAllText(wizard, "#!/bin/sh\nsed -i 's/\"DocXml\"/\"Natural\"/' \"$1\"\n");
        System.Diagnostics.Process.Start("chmod", "+x " + wizard).WaitForExit();
        var form = Open();
        Assert.True(Get<Button>(form, "uQuickSetupButton1").Enabled);
        Click(form, "QuickSetupButton_Click");
        Assert.Equal(4, Get<ComboBox>(form, "uCommentStyleCombo").SelectedIndex);
    }

    // The rules search path and the custom files.

    PrefsForm OpenOnRulesPath(string path)
    {
        // Copies the Rules.xml from the test output folder into the prefs folder, where
        // FindRulesFile looks when the search path is empty.
        File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Rules.xml"), Path.Combine(mDir, "Rules.xml"));
        WritePrefs("<Misc><RulesPath value='" + path + "'/></Misc>");
        return Open();
    }

    [Fact]
    public void RulesButton_ExportsItsSectionTurnsGreenAndOpensIt()
    {
        var form = OpenOnRulesPath(mRules);
        var button = Get<Button>(form, "button6");
        var texts = Answering(DialogResult.OK, () => Call(form, "RulesButton_Click", button, EventArgs.Empty));
        // The export goes into the only search folder, is reported in the first message, and the
        // button turns dark green.
        Assert.Contains("exported to a custom file (" + Path.Combine(mRules, "Prefixes.xml"), texts[0]);
        Assert.Equal(System.Drawing.Color.DarkGreen, button.ForeColor);
        var doc = new XmlDocument();
        doc.Load(Path.Combine(mRules, "Prefixes.xml"));
        Assert.Equal("Prefixes", doc.DocumentElement.Name);
        // The exported file is rooted at the section name and holds that section's Prefix rows.
        Assert.NotEmpty(doc.DocumentElement.SelectNodes("Prefix").Cast<XmlNode>());
    }

    [Fact]
    public void ListRulesButton_EditsItsRowsInEditListDialog()
    {
        var form = OpenOnRulesPath(mRules);
        Action<Form> edit = dialog =>
        {
            var grid = Get<DataGridView>(dialog, "uGrid");
            // The list dialog's grid has two columns, word and replacement.
            Assert.Equal(2, grid.Columns.Count);
            grid.Rows.Add("gui", "GUI");
            grid.Rows.Add("dropped", "");
            Get<Button>(dialog, "uOkButton").PerformClick();
        };
        Action click = () => Call(form, "RulesButton_Click", Get<Button>(form, "uAcronymButton"), EventArgs.Empty);
        Answering(DialogResult.OK, click, edit);
        var doc = new XmlDocument();
        doc.Load(Path.Combine(mRules, "Replacement.xml"));
        var words = doc.DocumentElement.SelectNodes("Replace").Cast<XmlElement>().Select(e => e.GetAttribute("word")).ToList();
        Assert.Contains("xml", words);
        Assert.Contains("gui", words);
        // The existing xml row and the new gui row are saved, and the row with an empty
        // replacement is left out.
        Assert.DoesNotContain("dropped", words);

        // A second click opens the exported file.
        int rows = 0;
        // Cancel on the second dialog only counts the rows loaded from the exported file.
        Answering(DialogResult.Cancel, click, dialog => { rows = Get<DataGridView>(dialog, "uGrid").Rows.Count; dialog.DialogResult = DialogResult.Cancel; });
        // The grid shows one more row than the words saved in the file.
        Assert.Equal(words.Count + 1, rows);
    }

    [Fact]
    public void RulesButton_WithNoExistingFolderOnThePathOrNoSectionInTheRules_SaysSo()
    {
        var form = OpenOnRulesPath(Path.Combine(mDir, "missing"));
        var texts = Answering(DialogResult.OK, () => Call(form, "RulesButton_Click", Get<Button>(form, "button6"), EventArgs.Empty));
        // A search path whose only folder does not exist makes the export report that none of the
        // folders can be used.
        Assert.Contains("None of the folders", texts.Single());

        // The extension's rules file, which wins, lacks the Templates section.
        Directory.CreateDirectory(Path.Combine(mDir, "Files"));
        File.WriteAllText(Path.Combine(mDir, "Files", "Rules.xml"), "<AutoDoc><Lists/></AutoDoc>");
        using (var key = Registry.CurrentUser.CreateSubKey(@"Software\Elrevan\ElrevanUtils")) key.SetValue("ExtPath", Path.Combine(mDir, "Ext.dll"));
        // The search path is changed on the open form, so this click uses mRules rather than the
        // missing folder.
        Get<TextBox>(form, "uRulesSearchPathsTextBox").Text = mRules;
        try { texts = Answering(DialogResult.OK, () => Call(form, "RulesButton_Click", Get<Button>(form, "button3"), EventArgs.Empty)); }
        finally { using (var key = Registry.CurrentUser.CreateSubKey(@"Software\Elrevan\ElrevanUtils")) key.DeleteValue("ExtPath"); }
        // The Templates section is absent from the rules file that is found, so the click only
        // reports it.
        Assert.Contains("chosen section is not present", texts.Single());
    }

    [Fact]
    public void StoreOnPath_WritesCategoryFilesThatTheNextStartReads()
    {
        var form = OpenOnRulesPath(mRules);
        Get<ComboBox>(form, "uCommentStyleCombo").SelectedIndex = 4;
        // Storing on the path writes one file for each category into the search folder.
        Click(form, "StorePrefsOnPathButton_Click");
        foreach (var category in new[] { "DocComment", "DocXml", "Doxygen", "Natural", "Format" })
            Assert.True(File.Exists(Path.Combine(mRules, category + ".xml")));

        WritePrefs("<Misc><RulesPath value='" + mRules + "'/></Misc>");
        // A new form with only RulesPath in Prefs.xml still reads the Natural style back from the
        // category files.
        Assert.Equal(4, Get<ComboBox>(Open(), "uCommentStyleCombo").SelectedIndex);
    }

    [Fact]
    public void SearchPath_FirstFolderWins_ExportGoesToTheFinalExistingOne_EmptyMeansThePrefsFolder()
    {
        var first = Path.Combine(mDir, "a");
        Directory.CreateDirectory(first);
        File.WriteAllText(Path.Combine(first, "X.xml"), "<X/>");
        File.WriteAllText(Path.Combine(mRules, "X.xml"), "<X/>");
        File.WriteAllText(Path.Combine(mRules, "Y.xml"), "<Y/>");
        var form = OpenOnRulesPath(first + ";" + mRules + ";" + Path.Combine(mDir, "missing"));
        // Folders are searched left to right, so X.xml, present in both folders, comes from the
        // first.
        Assert.Equal(Path.Combine(first, "X.xml"), Call(form, "FindRulesFile", "X.xml", true));
        Assert.Equal(Path.Combine(mRules, "Y.xml"), Call(form, "FindRulesFile", "Y.xml", true));
        // When the second argument is true, a file found in no folder gives an empty string.
        Assert.Equal("", Call(form, "FindRulesFile", "Z.xml", true));
        // When it is false, the target is the last folder on the path that exists, mRules, and the
        // missing third folder is skipped.
        Assert.Equal(Path.Combine(mRules, "Z.xml"), Call(form, "FindRulesFile", "Z.xml", false));

        Get<TextBox>(form, "uRulesSearchPathsTextBox").Text = "";
        // An empty search path falls back to the prefs folder itself.
        Assert.Equal(Path.Combine(mDir, "Rules.xml"), Call(form, "FindRulesFile", "Rules.xml", true));
    }
}
