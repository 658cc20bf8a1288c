/*
 * Works out where the preference and rules XML files live and reads and writes integer and string
 * settings under one per-user registry key. It also holds the option state and the control fields
 * of the preferences window. Path lookup runs from the top helpers down: GetRulesFilename and
 * GetPrefsFilename build on GetPrefsFolder, GetPrefsAppFolder and GetExtensionFilesFolder. Each of
 * those reads its starting point through ReadRegString. The constructor builds the controls, draws
 * the first preview, and only then wires the option controls to UserOptionChanged. A static
 * XmlDocument field is shared by every instance of the form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Xml;
using System.Drawing;
using System.IO;

namespace FenlaLia
{
  public partial class PrefsForm : Form
  {
    // DLL imports for key state-checking.
    [DllImport("user32.dll")]
    private static extern short GetAsyncKeyState(Keys vKey);


    /// <summary>
    /// Picks the first usable source in this order: the PrefsFolder registry value, then the
    /// application folder, then a folder under the user's documents. The documents branch is
    /// reached only when GetPrefsAppFolder returns null or empty. That happens only for an empty
    /// startup path or a stored application path whose directory part is null, such as a bare root
    /// like C:\.
    /// </summary>
    private static string GetPrefsFolder()
    {
      EnsurePrefsPathsStoredInRegistry();

      // The empty default and empty blankPrefix mean a missing or unreadable value comes back as
      // "", which falls through to the application-folder lookup.
      string prefsFolder = ReadRegString("PrefsFolder", string.Empty, string.Empty);
      if (!string.IsNullOrEmpty(prefsFolder))
      {
        // A failed creation is swallowed, so the path is still returned and later reads or writes
        // of Prefs.xml or Rules.xml there may fail.
        if (!Directory.Exists(prefsFolder)) { try { Directory.CreateDirectory(prefsFolder); } catch { } }
        return prefsFolder;
      }

      // Default... App's location.
      string folder = GetPrefsAppFolder();
      if (string.IsNullOrEmpty(folder))
      {
        // Otherwise on Addins folder.
        folder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        // Builds Personal\Visual Studio 2013\Addins\ElrevanUtils under the user's documents
        // folder.
        folder = Path.Combine(folder, "Visual Studio 2013");
        // The path is built one segment at a time with Path.Combine, so each join gets exactly one
        // separator.
        folder = Path.Combine(folder, "Addins");
        folder = Path.Combine(folder, "ElrevanUtils");
        // The full documents path is returned only when it already exists; nothing here creates
        // it.
        if (Directory.Exists(folder)) { return folder; }
      }
      else { return folder; }
      // The Addins path reaches here only when it does not exist, and then its parent is returned.
      return Path.GetDirectoryName(folder);
    }

    /// <summary>
    /// The PrefsApplication value holds a file path, not a folder. For example, C:\Tools\App.exe
    /// gives C:\Tools. With no value, the folder of the running executable is used.
    /// </summary>
    private static string GetPrefsAppFolder()
    {
      string prefsApp = ReadRegString("PrefsApplication", string.Empty, string.Empty);
      if (!string.IsNullOrEmpty(prefsApp))
      {
        // Path.GetDirectoryName returns null for a root path, and GetPrefsFolder treats that the
        // same as empty.
        return Path.GetDirectoryName(prefsApp); // use path from registry.
      }

      return Application.StartupPath; // this application's folder.
    }

    /// <summary>
    /// The ExtPath value is also a file path, and the rules copy is looked for in a sibling Files
    /// folder. For example, D:\Ext\pkg.dll gives D:\Ext\Files.
    /// </summary>
    private static string GetExtensionFilesFolder()
    {
      // Folder with extension files.
      string extPath = ReadRegString("ExtPath", string.Empty, string.Empty);
      if (!string.IsNullOrEmpty(extPath))
      {
        return Path.Combine(Path.GetDirectoryName(extPath), "Files");
      }

      // With no ExtPath, GetRulesFilename combines "" with Rules.xml. That gives the relative name
      // Rules.xml, which File.Exists checks against the current working directory.
      return string.Empty;
    }

    /// <summary>
    /// A Rules.xml beside the extension files takes priority. Otherwise the name in the preferences
    /// folder is returned whether or not that file exists.
    /// </summary>
    internal static string GetRulesFilename()
    {
      var filename = Path.Combine(GetExtensionFilesFolder(), "Rules.xml");
      if (File.Exists(filename)) { return filename; }

      return Path.Combine(GetPrefsFolder(), "Rules.xml");
    }

    /// <summary>
    /// Unlike rules, preferences have no alternate location. The name always comes from
    /// GetPrefsFolder, which may create that folder as a side effect.
    /// </summary>
    internal static string GetPrefsFilename()
    {
      return Path.Combine(GetPrefsFolder(), "Prefs.xml");
    }


    /// <summary>
    /// Opens the key read-only. A missing key makes Key null and a missing value makes GetValue
    /// return null, so either throws on the next call. The catch then leaves val null and
    /// defaultVal is returned. If a non-empty blankPrefix starts the stored text, the result is "".
    /// For example, blankPrefix "-" and a stored value "-none" give "".
    /// </summary>
    public static string ReadRegString(string name, string defaultVal, string blankPrefix)
    { // Read value from our registry entry.
      string val = null;
      try
      {
        using (var Key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\Elrevan\ElrevanUtils"))
          val = Key.GetValue(name).ToString();
      } catch {}

      if (string.IsNullOrEmpty(val)) { return defaultVal; }
      if (!string.IsNullOrEmpty(blankPrefix) && val.StartsWith(blankPrefix)) { return ""; }
      return val;
    }
    /// <summary>
    /// The unboxing cast succeeds only for a value stored as a 32-bit DWORD. A string, QWORD or
    /// other kind throws, as does a missing key or value, and every such case returns defaultVal.
    /// </summary>
    public static int ReadRegInt(string name, int defaultVal)
    { // Read value from our registry entry.
      int val = defaultVal;
      try
      {
        using (var Key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\Elrevan\ElrevanUtils"))
          val = (int)Key.GetValue(name);
      } catch { return defaultVal; }
      return val;
    }
    /// <summary>
    /// CreateSubKey opens the key or creates it if absent, and the value is always stored as a
    /// DWORD, which ReadRegInt can read back. Any failure is swallowed, so callers cannot tell
    /// whether the write happened.
    /// </summary>
    public static void WriteRegInt(string name, int val)
    { // Write value to our registry entry.
      try
      {
        using (var Key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\Elrevan\ElrevanUtils"))
          if (Key != null) { Key.SetValue(name, val, Microsoft.Win32.RegistryValueKind.DWord); }
      } catch { }
    }

    //=====================================================================================

    private string GetAssemblyTitle(System.Reflection.Assembly asm)
    {
      // Scans the assembly's attribute data as text. A title attribute renders like
      // AssemblyTitleAttribute("Foo Add-in"). Text after the first quote is kept, then cut before
      // " Add", giving Foo. A title without " Add" is skipped and the scan goes on to the next
      // attribute.
      if (asm != null)
      {
        foreach (var attr in System.Reflection.CustomAttributeData.GetCustomAttributes(asm))
        {
          var val = attr.ToString();
          if (val.Contains("AssemblyTitle"))
          {
            int index = val.IndexOf('\"');
            if (index >= 0) { val = val.Substring(index + 1); }

            index = val.IndexOf(" Add");
            if (index >= 0) { return val.Substring(0, index); }
          }
        }
      }
      // Fallback when asm is null, no attribute text contains AssemblyTitle, or no title contains
      // " Add".
      return "Elrevan Utils";
    }


    /// <summary>
    /// Static, so every PrefsForm instance in the process shares this one document.
    /// </summary>
    private static XmlDocument mPrefsXml;

    //--------------------

    private bool mConvertDoubleSlashComments = true;
    /// <summary>
    /// A verbatim string holding a single backslash, so a command is written in the form shown in
    /// the trailing comment.
    /// </summary>
    private string mDoxyPrefix = @"\";           // \command
    /// <summary>
    /// An empty prefix and a colon suffix together give the Command: form.
    /// </summary>
    private string mNaturalPrefix = @"";         // Command:
    private string mNaturalSuffix = @":";
    private string mNaturalCasing = "Sentence";

    // Extra preview formatting options.
    private bool mEntrySuppressNewlineInsertion = true;
    private bool mGroupSuppressNewlineInsertion = true;

    private bool mAlignBlockStartColumns = true;
    /// <summary>
    /// Nullable so that "no colour chosen" differs from every real colour, including black. Both
    /// start as null.
    /// </summary>
    private Nullable<Color> mDocBoxFillColour = null;
    private Nullable<Color> mDocBoxBorderColour = null;

    private bool mIsInitialised = false;

    /// <summary>
    /// Entries and groups each have three FollowWith settings. Single items have two, with no
    /// newline setting.
    /// </summary>
    private FollowWith mEntryFollowTagWith;
    private FollowWith mEntryFollowNewlineWith;
    private FollowWith mEntryFollowBodyWith;

    private FollowWith mGroupFollowTagWith;
    private FollowWith mGroupFollowNewlineWith;
    private FollowWith mGroupFollowBodyWith;

    private FollowWith mSingleFollowTagWith;
    private FollowWith mSingleFollowBodyWith;

    /// <summary>
    /// Alpha 255 makes both default doc-box colours fully opaque. They are readonly, so they stay
    /// fixed for the form's lifetime.
    /// </summary>
    private readonly Color cDocBoxDefaultFillCol     = Color.FromArgb(255, 56, 24, 104);
    private readonly Color cDocBoxDefaultBorderCol   = Color.FromArgb(255, 48, 48, 56);

    /// <summary>
    /// Both flags start false for each new form.
    /// </summary>
    private bool mSuppressFormatChanges = false;
    private bool mSuppressCommentStyleComboChanges = false;

    private XmlElement mPrefSetRoot;

    private bool mAreMenuOptionsChanged;

    /// <summary>
    /// Starts empty for each new form instance.
    /// </summary>
    private List<string> mLangNotified = new List<string>();

    //---------------------------------------


    public PrefsForm()
    {
      // Must come first, since every later step and event subscription touches controls that have
      // to exist by then.
      InitializeComponent();
      this.Icon = global::FenlaLia.Properties.Resources.AppIcon;

      // Runs before any UserOptionChanged subscription below, so setting control values here
      // cannot raise those handlers.
      InitControls();

      // Draws the preview once from the initial state, because no change event has fired yet.
      UpdatePreview(false);

      // Update or Invalidate the preview when things change...
      uSeparatorComboBox.SelectedIndexChanged += UserOptionChanged;
      // Separator and blank-line combos listen to both events, so choosing from the list and
      // typing free text both refresh the preview.
      uSeparatorComboBox.TextUpdate += UserOptionChanged;
      uBlankLineComboBox.SelectedIndexChanged += UserOptionChanged;
      uBlankLineComboBox.TextUpdate += UserOptionChanged;
      uSeparatorBComboBox.SelectedIndexChanged += UserOptionChanged;
      uSeparatorBComboBox.TextUpdate += UserOptionChanged;

      uEntryFollowTagComboBox.SelectedIndexChanged += UserOptionChanged;
      uEntryFollowNewlineComboBox.SelectedIndexChanged += UserOptionChanged;
      uEntryFollowBodyComboBox.SelectedIndexChanged += UserOptionChanged;

      // Of the word-wrap controls, only the checkbox and the type combo are subscribed here. The
      // column text box is not.
      uWordWrapCheckBox.CheckedChanged += UserOptionChanged;
      uWordWrapTypeComboBox.SelectedIndexChanged += UserOptionChanged;

      uGroupFollowTagComboBox.SelectedIndexChanged += UserOptionChanged;
      uGroupFollowNewlineComboBox.SelectedIndexChanged += UserOptionChanged;
      uGroupFollowBodyComboBox.SelectedIndexChanged += UserOptionChanged;

      uBlanksBetweenEntriesCheckBox.CheckedChanged += UserOptionChanged;
      uAlignBlockStartColumnCheckBox.CheckedChanged += UserOptionChanged;
      uGroupSuppressNewlines.CheckedChanged += UserOptionChanged;

      uSingleFollowTagComboBox.SelectedIndexChanged += UserOptionChanged;
      uSingleFollowBodyComboBox.SelectedIndexChanged += UserOptionChanged;

      // Click to edit preview...
      uPreviewTextBox1.GotFocus += uPreviewTextBox1_GotFocus;
      // Each preview box has its own focus handler, so clicking either one starts editing that
      // preview.
      uPreviewTextBox2.GotFocus += uPreviewTextBox2_GotFocus;
    }

    //---------------------------------------
    // Form controls.

    private System.ComponentModel.IContainer components;
    /// <summary>
    /// The constructor subscribes to events on these controls, so those fields must already be set
    /// when that wiring runs.
    /// </summary>
    private Button uSetButton;
    private Button uCancelButton;
    private Button uApplyButton;
    private Label label12;
    private TextBox textBox1;
    private CheckBox checkBox1;
    private ComboBox comboBox1;
    private Label label9;
    private Label label6;
    private TextBox textBox2;
    private TextBox textBox3;
    private Button uDefaultsButton;
    private ToolTip uToolTip;
    private PictureBox uTitleBox;
    private TabControl uTabControl;
    private TabPage uFeaturesTab;
    private TabPage uGeneralTab;
    private TabPage uDocGeneralTab;
    private Label label69;
    private Label label70;
    private Label label54;
    private Label label55;
    private Button uStorePrefsOnPathButton;
    private TextBox uRulesSearchPathsTextBox;
    private Label label25;
    private Label label22;
    private Label label2;
    private ComboBox uAccessCmdsCombo;
    private Label label49;
    private Label label36;
    private Label label50;
    private Label label35;
    private ComboBox uAccessLevelCombo;
    private Label label47;
    private Label label48;
    private ComboBox uThisNamingComboBox;
    private Label label41;
    private Label label17;
    private TextBox uDateFormatTextBox;
    private ComboBox uDateCultureCombo;
    private Label label38;
    private Label label37;
    private CheckBox uSuppressForOverridesCheckBox;
    private CheckBox uSuppressForBasesCheckBox;
    private CheckBox uSeeAlsoForOverridesCheckBox;
    private CheckBox uSeeAlsoForBasesCheckBox;
    private CheckBox uDuplicateBaseDocsCheckBox;
    private Panel uDoxyJavaGroup;
    private Panel uDocXmlOptionsGroup;
    private CheckBox uStyleCopCheckBox;
    private CheckBox uAutoDocReplsCheckBox;
    private CheckBox uIncludePrototypeCheckbox;
    private CheckBox uSuppressBriefTagCheckBox;
    private CheckBox uAddDateCheckBox;
    private CheckBox uAddAuthorCheckBox;
    private CheckBox uCpaMultiLineAutoProp;
    private CheckBoxPanel checkBoxPanel5;
    private ComboBox uCpaParamStyleCombo;
    private Label uCpaParameterNameLabel;
    private Label label62;
    private CheckBoxPanel uCpaAccessMethodGroup;
    private ComboBox uCpaMethodStyleCombo;
    private Label uCpaAccessMethodNameLabel;
    private CheckBoxPanel checkBoxPanel4;
    private ComboBox uCpaNamingStyleCombo;
    private Label label19;
    private CheckBox uColumniseMinWhitespace;
    private Label label65;
    private Label label66;
    private CheckBox uImAddDocCommentCheckBox;
    private CheckBox uImSwitchTONewCodeCheckBox;
    private Label label64;
    private CheckBoxPanel checkBoxPanel1;
    private Label label10;
    private TextBox uCbTabSizeTextBox;
    private CheckBox uCbTabSizeCheckBox;
    private CheckBox uCbStripIndentCheckBox;
    private Label label60;
    private Label label58;
    private CheckBox uOutlineAttrOnOpenDocCheckBox;
    private CheckBox uOutlineAttrTrimBlanksCheckBox;
    private CheckBox uOutliningOnOpenDocCheckbox;
    private CheckBox uOutliningSkipFirstLineCheckbox;
    private CheckBox uOutliningEatBlankLineCheckbox;
    private Label label59;
    private Label label23;
    private Label label21;
    private Label label39;
    private Label label63;
    private Label label61;
    private Label label71;
    private Panel panel2;
    private Panel panel1;
    private TabPage uDocBlockStyleTab;
    private TabPage uDocBlockFormatTab;
    private TabPage uDocAdvancedTab;
    private ComboBox uCommentStyleCombo;
    private Label label1;
    private CheckBoxPanel checkBoxPanel3;
    private Label label76;
    private TextBox uBlanksAfterScopeField;
    private TextBox uBlanksAfterRegionTextBox;
    private CheckBox uBlanksAboveCheckBox;
    private TextBox uBlanksAboveTextBox;
    private Label label16;
    private Label label15;
    private TextBox uBlanksBelowTextBox;
    private Label label14;
    private ComboBox uSeparatorBComboBox;
    private Label label4;
    private ComboBox uSeparatorComboBox;
    private ComboBox uBlankLineComboBox;
    private Label label3;
    private Label label52;
    private CheckBox uSimpleOneLinersCheckBox;
    private Label uCommentBlockStyleHeading;
    private Label label27;
    private ComboBox uSLCSuffixComboBox;
    private ComboBox uSLCPrefixComboBox;
    private TextBox uSLCMinColumnField;
    private Label label26;
    private CheckBox uLineCommentOnSameLine;
    private Label label8;
    private Label label30;
    private ComboBox uDeleteInvalidsCombo;
    private Label label42;
    /// <summary>
    /// uPreviewTextBox1 and uPreviewTextBox2 are the two controls whose GotFocus the constructor
    /// hooks.
    /// </summary>
    private TextBox uPreviewTextBox1;
    private Label label53;
    private Label uDocEntryFormatHeading;
    private Button uQuickSetupButton2;
    private ComboBox uSingleFollowTagComboBox;
    private CheckBox uEntrySuppressNewlines;
    private CheckBox uBlanksBetweenEntriesCheckBox;
    private Label label75;
    private Label label11;
    private ComboBox uEntryFollowBodyComboBox;
    private Label label33;
    private Label label74;
    private ComboBox uGroupFollowTagComboBox;
    private Label label7;
    private Label label28;
    private CheckBox uAlignBlockStartColumnCheckBox;
    private Label label34;
    private ComboBox uEntryFollowNewlineComboBox;
    private ComboBox uGroupFollowNewlineComboBox;
    private Label label29;
    private Label label31;
    private ComboBox uSingleFollowBodyComboBox;
    private CheckBox uGroupSuppressNewlines;
    private ComboBox uGroupFollowBodyComboBox;
    private ComboBox uEntryFollowTagComboBox;
    private CheckBoxPanel checkBoxPanel2;
    private ComboBox uWordWrapTypeComboBox;
    private Label label13;
    private TextBox uWordWrapColumnTextBox;
    private CheckBox uWordWrapCheckBox;
    private Label label72;
    private Label label32;
    private Label label57;
    private Label label24;
    private Label label56;
    private Button button2;
    private Button uAcronymButton;
    private Button button1;
    private Button button4;
    private Button button5;
    private Button button6;
    private Button button18;
    private Button button7;
    private Button button8;
    private Button button17;
    private Button button9;
    private Button button10;
    private Button button3;
    private Button button11;
    private Button button12;
    private Button button13;
    private Button button14;
    private Button button15;
    private PictureBox uPreviewPicture1;
    private PictureBox uPreviewPicture2;
    private TextBox uPreviewTextBox2;
    private Label label44;
    private Label label73;
    private Label label20;
    private Label label43;
    private ComboBox uUserNameComboBox;
    private Label label5;
    private Label label67;
    private CheckBox uDocAllAddFileHeaderCheckBox;
    private Label label68;
    private Button uQuickSetupButton1;
    private Label label77;
    private Label uSpecialCaseOverridesHeading;
    private LinkLabel uRulesGuideLink;
    private Label label79;
    private Label label82;
    private Label label80;
    private Label label81;
    private LinkLabel linkLabel1;
    private Label label83;
    private Label label88;
    private Label label86;
    private Label label87;
    private Label label84;
    private Label label85;
    private LinkLabel linkLabel2;
    private PictureBox uDocStyleDropMenu1;
    private PictureBox uDocStyleDropMenu2;
    private PictureBox uDocStyleDropMenu3;
    private TabPage uWelcomeTab;
    private Panel panel3;
    private LinkLabel linkLabel3;
    private LinkLabel uUserGuideLink;
    private Label label90;
    private Label label89;
    private Label label51;
    private Label label40;
    private CheckBoxPanel checkBoxPanel6;
    private TextBox uClipSepsField;
    private CheckBox uClipSepsCheckBox;
    private CheckedListBox uContextMenuList;
    private CheckedListBox uMainMenuList;
    private Label label78;
    private Label label18;
    private CheckBox uDeleteIllegalBlockOption;
    private Button button16;
    private Button button19;
    private CheckBox uDoxyFullClassDeclOption;
    private Label label91;
    private ComboBox uLanguageComboBox;
    private CheckBox uRemoveExceptionsOption;
    private Label label92;
    private ComboBox uOverrideSeeInheritComboBox;
    private TabPage uLiveAidsTab;
    private CheckBox uLiveTabNavOption;
    private Label label45;
    private CheckBox uTidyPasteCheckBox;
    private CheckBox uConvertEnabledOption;
    private Label label46;
    private CheckBox uLiveCreateCheckBox;
    private CheckBox uLiveUpdateOption;
    private Panel panel7;
    private Panel panel6;
    private Panel panel5;
    private Panel panel4;
    private Panel panel11;
    private Label label94;
    private Label label93;
    private Panel panel10;
    private Panel panel9;
    private Panel panel8;
    private CheckBox uDocBoxEnableOption;
    /// <summary>
    /// Two picture boxes sit next to the nullable fill and border colour fields, which start null.
    /// </summary>
    private PictureBox uCustomFillColour;
    private PictureBox uCustomBorderColour;
    private RadioButton uCustomColourOption;
    private RadioButton uDefaultColourOption;
    private CheckBoxPanel checkBoxPanel7;
    private Label label95;
    private ComboBox uCommentLocationOption;
    private Label uCommentLocationLabel;
    private Button button20;
    private Button button21;
    private CheckBoxPanel checkBoxPanel8;
    /// <summary>
    /// A pair of radio buttons declared together. Whether checking one clears the other depends on
    /// the container they share.
    /// </summary>
    private RadioButton uConvertEntitiesOption;
    private RadioButton uConvertSquiggliesOption;
    private CheckBox uCpaUseThis;
    private CheckBox uCpaUseLambda;
  }
}
