/*
 * Tests drive the installer through SetupForm.StartInstallOrUninstall and Program.Main, then check
 * the copied files under the Addins folder and the LookInFolders registry value. They also drive
 * ReportForm and ProgressForm through the Windows Forms message loop. The constructor gives each
 * test a fresh temporary folder and a VisualStudioLocation registry value. Tests share the real
 * current-user registry and documents folder, so each test depends on Dispose removing the key,
 * the temporary folder and any Visual Studio 2013 folder under documents.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Elrevan.Forms;
using Microsoft.Win32;
using NorneNor;
using Xunit;

/// <summary>
/// The installer's jobs as Program starts them. The Visual Studio 2013 registry value stands in
/// for an installed Visual Studio; the documents folder is the tests' HOME.
/// </summary>
public class NorneNorTests : IDisposable
{
    /// <summary>
    /// Instance and static, public and non-public, so reflection reaches the static Main, the
    /// protected OnKeyDown and the private mHelpButton field.
    /// </summary>
    const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
    const string VSKey = @"Software\Microsoft\VisualStudio\12.0";
    static readonly string Documents = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
    static readonly string[] Payload = { "FenlaLia.exe", "FenlaLia.exe.config", "AllaTra.exe", "Rules.xml", "libwinstubs.so" };
    /// <summary>
    /// xUnit constructs a new instance for each test, so every test gets its own folder.
    /// </summary>
    readonly string mDir = Path.Combine(Path.GetTempPath(), "norne-" + Guid.NewGuid().ToString("N"));

    public NorneNorTests()
    {
        Directory.CreateDirectory(mDir);
        // This folder is not named Visual Studio 2013, so installs register a LookInFolders value;
        // InstallIntoVisualStudiosOwnFolderRegistersNothing overrides it.
        SetVisualStudioLocation(Path.Combine(mDir, "vs"));
    }

    public void Dispose()
    {
        // Passing false keeps deletion quiet when NoVisualStudioInstallsNothing has already
        // removed the key.
        Registry.CurrentUser.DeleteSubKeyTree(VSKey, false);
        Directory.Delete(mDir, true);
        var vs = Path.Combine(Documents, "Visual Studio 2013");
        // Default installs write into the real documents folder, so later Directory.Exists checks
        // on it would otherwise see leftovers.
        if (Directory.Exists(vs)) Directory.Delete(vs, true);
    }

    static void SetVisualStudioLocation(string folder)
    {
        using (var key = Registry.CurrentUser.CreateSubKey(VSKey)) key.SetValue("VisualStudioLocation", folder);
    }

    static void Run(bool install, string pathOverride)
    {
        new SetupForm().StartInstallOrUninstall(false, install, pathOverride);
    }

    static string Addins(string location) { return Path.Combine(Path.Combine(location, "Visual Studio 2013"), "Addins"); }

    static object LookInFolder(string location)
    {
        // A missing key and a missing value both yield null, and the value's name is the Addins
        // path itself.
        using (var key = Registry.CurrentUser.OpenSubKey(VSKey + @"\AutomationOptions\LookInFolders"))
            return key == null ? null : key.GetValue(Addins(location));
    }

    // Every payload file the build has put beside the installer is copied, and only those.
    static void AssertInstalled(string location)
    {
        var source = Path.GetDirectoryName(typeof(SetupForm).Assembly.Location);
        var target = Path.Combine(Addins(location), "ElrevanUtils");
        Assert.True(Directory.Exists(target));
        foreach (var name in Payload)
            Assert.Equal(File.Exists(Path.Combine(source, name)), File.Exists(Path.Combine(target, name)));
    }

    [Fact]
    public void InstallToDefaultLocation()
    {
        // An empty override selects the default location, the documents folder.
        Run(true, "");
        AssertInstalled(Documents);
        Assert.NotNull(LookInFolder(Documents));
    }

    [Fact]
    public void InstallWithPathOverride()
    {
        Run(true, mDir);
        AssertInstalled(mDir);
        Assert.NotNull(LookInFolder(mDir));
        // An override must not also write under documents.
        Assert.False(Directory.Exists(Addins(Documents)));
    }

    [Fact]
    public void InstallIntoVisualStudiosOwnFolderRegistersNothing()
    {
        // When the target's Visual Studio 2013 folder is Visual Studio's own location, files are
        // copied but no LookInFolders value is written.
        SetVisualStudioLocation(Path.Combine(mDir, "Visual Studio 2013"));
        Run(true, mDir);
        AssertInstalled(mDir);
        Assert.Null(LookInFolder(mDir));
    }

    [Fact]
    public void NoVisualStudioInstallsNothing()
    {
        // Without the key, no Visual Studio is found and nothing is created.
        Registry.CurrentUser.DeleteSubKeyTree(VSKey, false);
        Run(true, "");
        Assert.False(Directory.Exists(Addins(Documents)));
    }

    [Fact]
    public void UninstallRemovesDefaultInstall()
    {
        Run(true, "");
        Run(false, "");
        Assert.False(Directory.Exists(Path.Combine(Addins(Documents), "ElrevanUtils")));
    }

    [Fact]
    public void UnknownArgumentPrintsSyntaxAndReturnsOne()
    {
        var main = typeof(SetupForm).Assembly.GetType("NorneNor.Program").GetMethod("Main", Any);
        var output = new StringWriter();
        var stdout = Console.Out;
        // Output is captured to read the syntax text; the finally block restores the console even
        // if Main throws.
        Console.SetOut(output);
        try { Assert.Equal(1, main.Invoke(null, new object[] { new[] { "-x" } })); }
        finally { Console.SetOut(stdout); }
        Assert.Contains("NorneNor -i <path>", output.ToString());
    }

    // ReportForm.Show is modal: the form is driven from the idle loop of its own dialog.
    static int ShowReport(Func<int> show, Action<Form> drive)
    {
        EventHandler idle = null;
        // The handler unsubscribes before driving the form, so it runs once though Idle keeps
        // firing. The outer finally removes it if no ReportForm ever appears.
        idle = (s, e) =>
        {
            foreach (Form f in Application.OpenForms)
                if (f is ReportForm) { Application.Idle -= idle; drive(f); return; }
        };
        Application.Idle += idle;
        try { return show(); }
        finally { Application.Idle -= idle; }
    }

    static void Press(Form f, Keys key)
    {
        // Calling the protected OnKeyDown directly simulates the key without any real keyboard
        // input.
        typeof(Control).GetMethod("OnKeyDown", Any).Invoke(f, new object[] { new KeyEventArgs(key) });
    }

    [Fact]
    public void ReportWithHelpUrlShowsHelpButtonAndF1AsksForHelp()
    {
        bool shown = false;
        string asked = null;
        EventHandler<HelpChosenEventArgs> help = (s, e) => asked = e.HelpUrl;
        ReportForm.HelpChosen += help;
        try
        {
            ShowReport(() => ReportForm.Show("Headline", "Message", "*-&OK", null, "help.html"), f =>
            {
                // Visibility is read before F1 is pressed and the form closes.
                shown = ((Button)typeof(ReportForm).GetField("mHelpButton", Any).GetValue(f)).Visible;
                Press(f, Keys.F1);
                f.Close();
            });
        }
        finally { ReportForm.HelpChosen -= help; }
        Assert.True(shown);
        Assert.Equal("help.html", asked);
    }

    [Fact]
    public void EscapeAnswersTheCancelButton_TheCloseBoxAnswersZero()
    {
        // Escape returns 2 when '-' precedes No, clicking mButton2 returns 1, and closing without
        // a button returns 0.
        Assert.Equal(2, ShowReport(() => ReportForm.Show("Headline", "Question?", "Yes,-No"), f => Press(f, Keys.Escape)));
        Assert.Equal(1, ShowReport(() => ReportForm.Show("Headline", "Question?", "Yes,No"), f => ((Button)f.Controls.Find("mButton2", true)[0]).PerformClick()));
        Assert.Equal(0, ShowReport(() => ReportForm.Show("Headline", "Question?", "Yes,No"), f => f.Close()));
    }

    // Two progress forms at once, the second started when the first is full: each closes itself.
    [Fact]
    public void ProgressFormsShownTogetherBothClose()
    {
        var first = new ProgressForm("first");
        first.Show();
        var bar = (ProgressBar)first.Controls.Find("mProgress", true)[0];
        // One deadline covers both loops, capping the test at three seconds, so a form that never
        // closes fails the asserts instead of hanging.
        var deadline = DateTime.Now.AddSeconds(3);
        while (bar.Value < bar.Maximum && DateTime.Now < deadline) Application.DoEvents();
        // The second form starts only once the first bar is full or the deadline has passed.
        var second = new ProgressForm("second");
        second.Show();
        while ((first.Visible || second.Visible) && DateTime.Now < deadline) Application.DoEvents();
        Assert.False(first.Visible);
        Assert.False(second.Visible);
    }
}
