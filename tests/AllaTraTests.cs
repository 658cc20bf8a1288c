/*
 * Drives the wizard end to end. Each test writes a prefs file at a temp path unique to the test
 * instance, constructs and shows a WizardForm on it, and changes page controls found by name. It
 * then clicks the form's own buttons and checks either the wizard's in-memory prefs or the file
 * reloaded from disk. Name and Chosen identify a layout preset by the Format element held in its
 * radio button's Tag, taking the name attribute of that element's parent, and a button with no
 * such Tag counts as Custom. Dispose disposes the wizard and deletes the file, so each test has to
 * start a wizard first.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using AllaTra;
using Xunit;

/// <summary>
/// The wizard as Program starts it, on a prefs file of the test's own in the preferences window's
/// shape, driven through its pages' controls and its own buttons.
/// </summary>
public class AllaTraTests : IDisposable
{
    /// <summary>
    /// A new GUID for each test instance means no test reads another test's file.
    /// </summary>
    readonly string mFile = Path.Combine(Path.GetTempPath(), "allatra-" + Guid.NewGuid().ToString("N") + ".xml");
    WizardForm mWizard;

    public void Dispose()
    {
        mWizard.Dispose();
        File.Delete(mFile);
    }

    void Open(string categories)
    {
        // The categories text goes in unchanged under the Prefs root, the shape that the wizard's
        // GetPrefXml reads.
        File.WriteAllText(mFile, "<?xml version=\"1.0\"?><Prefs>" + categories + "</Prefs>");
        Start();
    }

    void Start()
    {
        mWizard = new WizardForm(mFile);
        // Showing the form makes its buttons visible. PerformClick raises Click only on a button
        // that can be selected, so a disabled Back or Next ignores the click.
        mWizard.Show();
    }

    /// <summary>
    /// Searches every descendant by name and takes the first match; a name with no match throws.
    /// </summary>
    T Find<T>(string name) where T : Control { return (T)mWizard.Controls.Find(name, true)[0]; }

    void Click(string button) { Find<Button>(button).PerformClick(); }

    /// <summary>
    /// The style picker's radio buttons are found as mFormat plus the style name, for example
    /// mFormatJavaDoc.
    /// </summary>
    void Choose(string format) { Find<RadioButton>("mFormat" + format).Checked = true; }

    // The radio buttons of the shown layout page; a preset's holds its Format element, Custom's none.
    RadioButton[] Presets() { return Find<Panel>("mPanel").Controls.OfType<RadioButton>().ToArray(); }

    static string Name(RadioButton button)
    {
        var format = button.Tag as XmlElement;
        // A preset's Tag is its Format element, and the preset's name is on the element's parent.
        return format == null ? "Custom" : ((XmlElement)format.ParentNode).GetAttribute("name");
    }

    string Chosen() { return Name(Presets().Single(b => b.Checked)); }

    string Saved(string cat, string name)
    {
        var doc = new XmlDocument();
        doc.Load(mFile);
        // Reads the file on disk rather than the wizard's document, so it sees only what Finish
        // saved.
        return doc.DocumentElement[cat][name].GetAttribute("value");
    }

    [Fact]
    public void FinishSavesTheChoicesOfEveryPage()
    {
        // The stored DocXml style must select its radio button when the first page opens.
        Open("<DocComment><CommentStyle value='DocXml'/></DocComment>");
        Assert.True(Find<RadioButton>("mFormatDocXml").Checked);
        Choose("JavaDoc");
        Click("mNextButton");
        Assert.Equal("Compact", Chosen());
        Find<CheckBox>("mFormatSingleLineCheckBox").Checked = false;
        Click("mNextButton");
        Presets().Single(b => Name(b) == "Commands on their own lines").Checked = true;
        Click("mFinishButton");
        // After switching from DocXml to JavaDoc, the test expects the style to be saved as
        // Doxygen with the '@' prefix, together with JavaDoc's separator and line header values.
        Assert.Equal(new[] { "Doxygen", "@", "/" + new string('*', 94) + "//**", " " + new string('*', 98) + "/", " * " },
            new[] { Saved("DocComment", "CommentStyle"), Saved("Doxygen", "CommandPrefix"), Saved("DocComment", "Separator"),
                    Saved("DocComment", "SeparatorB"), Saved("DocComment", "LineHeader2") });
        // The values the entry page stored for the Compact preset, with the single-line box
        // unticked.
        Assert.Equal(new[] { "Space", "Nothing", "Nothing", "Space", "Nothing", "false" },
            new[] { "EntryTag", "EntryNewline", "EntryBody", "SingleTag", "SingleBody", "EntrySuppressNewlines" }.Select(n => Saved("Format", n)));
        Assert.Equal(new[] { "Newline", "Indent", "Nothing", "false", "true" },
            new[] { "GroupTag", "GroupNewline", "GroupBody", "AlignBlockStartColumns", "GroupSuppressNewlines" }.Select(n => Saved("Format", n)));
    }

    [Fact]
    public void BackShowsThePageAgainAndCancelSavesNothing()
    {
        Open("<DocComment><CommentStyle value='Natural'/></DocComment>");
        var before = File.ReadAllText(mFile);
        Choose("Doxygen");
        Click("mNextButton");
        // The second page's description shows \brief immediately after Doxygen was chosen, because
        // the first page stored the style when it was left.
        Assert.Contains("\\brief", Find<Label>("mDescription").Text);
        Click("mBackButton");
        Assert.Equal("Documentation Format", Find<Label>("mTitle").Text);
        Click("mCancelButton");
        // The raw text is compared, which shows Cancel leaves the file as it was even though Next
        // and Back changed the in-memory document.
        Assert.Equal(before, File.ReadAllText(mFile));
    }

    [Fact]
    public void AMissingFileStartsEmptyAndIsWrittenOnFinish()
    {
        // Start without Open leaves no file, so the wizard begins from an empty Prefs document and
        // DocXml is expected as the default style.
        Start();
        Assert.True(Find<RadioButton>("mFormatDocXml").Checked);
        Click("mFinishButton");
        Assert.Equal("DocXml", Saved("DocComment", "CommentStyle"));
    }

    [Fact]
    public void PrefsReadAsThePreferencesWindowReadsThem()
    {
        Open("<Format><A value=''/><B value='Default'/><C value='Yes'/><D value='0'/><E value='x'/><F value='T'/></Format>");
        // An empty value, 'Default' and a name that was never stored all return the default 'd'.
        Assert.Equal(new[] { "d", "d", "d" }, new[] { "A", "B", "Unset" }.Select(n => mWizard.GetPrefString("Format", n, "d")));
        Assert.True(mWizard.GetPrefBool("Format", "C", false));
        Assert.False(mWizard.GetPrefBool("Format", "D", true));
        // 'x' matches neither set, so the passed default of true comes back.
        Assert.True(mWizard.GetPrefBool("Format", "E", true));
        Assert.True(mWizard.GetPrefBool("Format", "F", false));
    }

    // Only the stored style's presets are listed, the default one chosen when nothing is stored,
    // and the '@' commands of the examples follow the stored prefix.
    [Theory]
    [InlineData("DocXml", "\\", "Tags on their own lines", "<summary>")]
    [InlineData("Doxygen", "\\", "Compact", "\\brief")]
    [InlineData("Doxygen", "@", "Compact", "@brief")]
    [InlineData("Natural", "\\", "Compact", "Summary:")]
    public void LayoutPagesListTheStoredStylesPresets(string style, string prefix, string chosen, string example)
    {
        // The Doxygen prefix is stored for every style, but only the Doxygen example text reflects
        // it, as the '@brief' row shows.
        Open("<DocComment><CommentStyle value='" + style + "'/></DocComment><Doxygen><CommandPrefix value='" + prefix + "'/></Doxygen>");
        Click("mNextButton");
        // Each style lists exactly three presets; no Custom button appears when the stored values
        // match one.
        Assert.Equal(3, Presets().Length);
        Assert.Equal(chosen, Chosen());
        Assert.All(Find<Panel>("mPanel").Controls.OfType<RichLabel>(), l => Assert.Contains(example, l.Text));
    }

    // The entry page matches a preset without block alignment; the group page also needs it, so
    // the same values with AlignBlockStartColumns off match none and show as Custom, which
    // Finish leaves as they were.
    [Fact]
    public void StoredValuesChooseTheirPresetOrACustomEntry()
    {
        Open("<DocComment><CommentStyle value='Doxygen'/></DocComment><Format><EntryTag value='Space'/><EntryNewline value='AlignColumn'/>" +
             "<EntryBody value='Nothing'/><GroupTag value='Space'/><GroupNewline value='AlignColumn'/><GroupBody value='Nothing'/>" +
             "<AlignBlockStartColumns value='false'/></Format>");
        Click("mNextButton");
        // The entry values match the Aligned preset because entry presets ignore block alignment.
        Assert.Equal("Aligned", Chosen());
        Click("mNextButton");
        // Four buttons: the three presets plus Custom, because the group values with
        // AlignBlockStartColumns false match none of them.
        Assert.Equal(4, Presets().Length);
        Assert.Equal("Custom", Chosen());
        Click("mFinishButton");
        // The empty last value shows that GroupSuppressNewlines now exists without a value;
        // reading it created the element, and Finish saved it.
        Assert.Equal(new[] { "Space", "AlignColumn", "false", "" },
            new[] { "GroupTag", "GroupNewline", "AlignBlockStartColumns", "GroupSuppressNewlines" }.Select(n => Saved("Format", n)));
    }

    // Leaving the first page resets the separators only when the stored style changes; Doxygen
    // and JavaDoc share one.
    [Fact]
    public void SeparatorsResetOnlyOnAStyleChange()
    {
        Open("<DocComment><CommentStyle value='Doxygen'/><Separator value='/*!'/></DocComment>");
        Choose("JavaDoc");
        Click("mNextButton");
        // Doxygen to JavaDoc keeps the custom separator because the two styles share one.
        Assert.Equal("/*!", mWizard.GetPrefString("DocComment", "Separator", ""));
        Click("mBackButton");
        Choose("DocXml");
        Click("mNextButton");
        // Changing the style to DocXml replaces the separator with DocXml's default of one hundred
        // slashes.
        Assert.Equal(new string('/', 100), mWizard.GetPrefString("DocComment", "Separator", ""));
    }
}
