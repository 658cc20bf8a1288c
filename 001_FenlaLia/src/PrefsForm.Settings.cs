/*
 * Loads a preferences XML document into the form's controls, offers static helpers that read and
 * write it, and saves it back to disk when the user applies. The document is held in the static
 * field mPrefsXml and laid out as a Prefs root, then one element per category, then one element
 * per preference whose value sits in a "value" attribute. InitControls loads the base file only if
 * no document is held yet, merges the other preference files into it, and makes sure a document
 * exists before any control reads from it. Reading a missing preference creates its empty element,
 * so lookups also grow the document that is later saved. ApplySettings checks the separator
 * choices, reads the controls back into the document, writes it to the prefs file and then exports
 * customisation files.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32;

namespace FenlaLia
{
   public partial class PrefsForm : Form
   {
      private void InitControls()
      {
         // Cleared for the whole load and set again only at the very end, so it is false while
         // controls are being filled.
         mIsInitialised = false;

         //Check if Segoe UI font is availble:
         var uInstalledFonts      = new InstalledFontCollection();
         // Stays true unless an installed family named exactly "Segoe UI" is found; the comparison
         // is case-sensitive.
         bool missing_segoe = true;
         foreach( FontFamily family in uInstalledFonts.Families )
         {
            if( family.Name == "Segoe UI" )
            {
               missing_segoe = false;
               break;
            }
         }
         // The font collection holds system resources, so it is released once the search is
         // finished.
         uInstalledFonts.Dispose();

         //Correct fonts for each control on Windows XP style OSes:
         if( missing_segoe )
            CorrectFontsOnWindowsXP( this );

         //font to use for the pattern-editing controls - set to a fixed-width font to make editing easier:
         var patternFont = new Font ("Consolas", 7.5f);

         //Load settings:
         if( mPrefsXml == null )
            LoadBasePrefs();

         // The rules path is put into the text box before the merge calls below, which may pull in
         // more preference files.
         uRulesSearchPathsTextBox.Text = GetPrefString ("Misc", "RulesPath", string.Empty);
         MergeCustomFile( "DocComment" );
         MergeCustomFile( "DocXml" );
         MergeCustomFile( "Doxygen" );
         MergeCustomFile( "Natural" );
         MergeCustomFile( "Format" );
         // Runs after the named custom files are merged, so preference files found on the rules
         // search path are merged in last.
         MergePrefsFilesFromRulesPath();
         // Loading fails quietly and leaves the field null when the file is missing or unreadable,
         // so an empty Prefs document is created here before any read or write below.
         EnsurePrefsDocExists(); //ensure prefs tag exists

         // Both quick-setup buttons are enabled only when a non-empty executable path is returned.
         string exe_path = GetQuickSetupExePath();
         uQuickSetupButton1.Enabled = !string.IsNullOrEmpty( exe_path );
         uQuickSetupButton2.Enabled = !string.IsNullOrEmpty( exe_path );

         uSeparatorComboBox.Font  = patternFont;
         uSeparatorBComboBox.Font = patternFont;
         uBlankLineComboBox.Font = patternFont;
         // Index 0 is picked first; the doc style tab set up below may change these choices.
         uSeparatorComboBox.SelectedIndex  = 0;
         uSeparatorBComboBox.SelectedIndex = 0;
         uBlankLineComboBox.SelectedIndex = 0;

         //Set user name chooser to default:
         uUserNameComboBox.SelectedIndex = 0;

         // Store the rules path back into the prefs
         string searchPaths = GetPrefString ("Misc", "RulesPath", string.Empty);
         // Writing the value back creates the Misc/RulesPath element if it is missing, so the
         // setting is always present in the saved file.
         SetPref ("Misc", "RulesPath", searchPaths);

         //find the user name set-up:
         FillCombo( "Misc", "UserName" , "Auto", uUserNameComboBox );
         // FillCombo adds a stored value that is not already in the list, so a saved language
         // absent from the designer's items still shows.
         FillCombo( "Misc", "Language" , "English (US)", uLanguageComboBox );

         //The document style settings:
         SetUpDocStyleTab();

         // The combo's two entries map to this flag: index 1 when true, index 0 when false.
         bool deleteImmediately = GetPrefBool( "DocComment", "ImmediateDelete", false );
         if( deleteImmediately )
            uDeleteInvalidsCombo.SelectedIndex = 1;
         else
            uDeleteInvalidsCombo.SelectedIndex = 0;

         //Writes the Culture list into the Culture combo:
         string current_culture = GetPrefString ("DocComment", "DateCulture", string.Empty);
         // The list is rebuilt on every load, so calling InitControls twice does not duplicate the
         // cultures.
         uDateCultureCombo.Items.Clear();
         uDateCultureCombo.Sorted = true; //sorted list, with "(Current culture)" in first position:
         uDateCultureCombo.Items.Add("(Current culture)");
         // Falls back to the "(Current culture)" entry when the saved name is empty or matches no
         // culture.
         object selected_culture = uDateCultureCombo.Items[0];
         foreach( CultureInfo culture in CultureInfo.GetCultures(CultureTypes.AllCultures) )
         {
            //note: CultureInfo.InvariantCulture.Name is "" (empty string)
            if( !string.IsNullOrEmpty(culture.Name) )
            {
               // The combo shows display names, but the saved value is the culture Name (for
               // example "en-GB"), so the match is made on Name while the display string is what
               // gets selected.
               uDateCultureCombo.Items.Add(culture.DisplayName);
               //test that the Name, not the DisplayName, matches the saved value:
               if( culture.Name == current_culture )
                  selected_culture = culture.DisplayName;
            }
         }
         // Selection is by the item object, which here is the display string added above.
         uDateCultureCombo.SelectedItem = selected_culture;

         string blockNew = GetPrefString( "DocXml", "BlockFormatNew", "FramedFlushFlowSingle" );
         string blockOld = GetPrefString( "DocXml", "BlockFormatOld", "FramedFlushFlowSingle" );
         string blockGrp = GetPrefString( "DocXml", "BlockFormatForGroup", "Flowed" );

         //The 'document output layout' tab:
         SetUpDocFormatTab();

         //The 'live pattern-replacement' tab:
         SetUpLiveAidsTab();

         // The acronym button can only be used while automatic replacements are on.
         uAutoDocReplsCheckBox.Checked = GetPrefBool( "DocComment","AutoDocReplacements",true );
         uAcronymButton.Enabled = uAutoDocReplsCheckBox.Checked;

         uStyleCopCheckBox.Checked = GetPrefBool("Variables", "StyleCop", false);

         uSuppressBriefTagCheckBox.Checked = GetPrefBool( "Doxygen" ,"SuppressBriefTags", false );
         // Stored as a "suppress" flag, so it is inverted for the "include" checkbox.
         uIncludePrototypeCheckbox.Checked = !GetPrefBool( "Doxygen" ,"SuppressPrototypes", false );
         UpdateSuppressBriefTagUI();
         uDoxyFullClassDeclOption.Checked = GetPrefBool("Doxygen", "FullClassDecl", false);

         //set the Add Author/Date preferences:
         bool suppress_auth = false;
         bool suppress_date = false;
         // "-" marks a value that is not stored; StringToBool gives its default for it, as '-' is
         // in neither truth list.
         string suppress_auth_value = GetPrefString( "DocComment" , "SuppressAuthor" , "-" );
         string suppress_date_value = GetPrefString( "DocComment" , "SuppressDate" , "-" );
         // The separate author and date settings win only when both are stored; if either is
         // missing, the older combined DocXml setting or the separate Doxygen settings are used
         // instead.
         if( (suppress_auth_value != "-") &&
             (suppress_date_value != "-") )
         {
            suppress_auth = StringToBool(suppress_auth_value,false);
            suppress_date = StringToBool(suppress_date_value,false);
         }
         else if( IsDocXml() )
         {
            suppress_auth = suppress_date = GetPrefBool( "DocXml", "SuppressAuthorDate", false );
         }
         else
         {
            suppress_auth = GetPrefBool( "Doxygen", "SuppressAuthor", false );
            suppress_date = GetPrefBool( "Doxygen", "SuppressDate", false );
         }
         // Stored values say what to suppress, while the checkboxes say what to add, hence the
         // inversion.
         uAddAuthorCheckBox.Checked = !suppress_auth;
         uAddDateCheckBox.Checked   = !suppress_date;

         //Remove Exceptions option
         uRemoveExceptionsOption.Checked = !GetPrefBool( "DocComment", "PreserveExceptions", false );

         //Set the 'This' name preference:
         string thisName = GetPrefString( "DocComment" , "ThisObjectName" , "object" );
         // Maps the stored name to a fixed combo position: "%classname%" is 3, "%classleafname%"
         // is 2, "instance" is 1, and any other value, the default "object" included, is 0.
         if( thisName == "%classname%" )
            uThisNamingComboBox.SelectedIndex = 3;
         else if( thisName == "%classleafname%" )
            uThisNamingComboBox.SelectedIndex = 2;
         else if( thisName == "instance" )
            uThisNamingComboBox.SelectedIndex = 1;
         else
            uThisNamingComboBox.SelectedIndex = 0;

         uDuplicateBaseDocsCheckBox.Checked   = GetPrefBool( "DocComment", "DuplicateBaseDocs", true );
         uSeeAlsoForBasesCheckBox.Checked     = GetPrefBool( "DocComment", "AddSeeForBases", false );
         uSuppressForBasesCheckBox.Checked    = GetPrefBool( "DocComment", "SummaryOnlyForBases"   , false );
         uSeeAlsoForOverridesCheckBox.Checked = GetPrefBool( "DocComment", "AddSeeForOverrides"   , false );
         uSuppressForOverridesCheckBox.Checked= GetPrefBool( "DocComment", "SummaryOnlyForOverrides"   , false );

         // A true GenerateInheritdoc selects the "inheritdoc" item; otherwise "seealso" is
         // selected.
         SetComboSelection(uOverrideSeeInheritComboBox, GetPrefBool("DocComment", "GenerateInheritdoc", false) ? "inheritdoc" : "seealso");

         uDocAllAddFileHeaderCheckBox.Checked = GetPrefBool( "DocComment", "DocAllAddFileHeader", true );

         string access_option = GetPrefString( "Format", "AccessLevelsToComment", "all" );
         SetComboSelection(uAccessLevelCombo, access_option);
         // The combo's two entries map to this flag: index 1 when true, index 0 when false.
         uAccessCmdsCombo.SelectedIndex = GetPrefBool( "Format", "AccessLevelsApplyToAllCmds", false ) ? 1 : 0;

         uDeleteIllegalBlockOption.Checked = GetPrefBool( "Format", "DeleteIllegalBlock", true );

         uDateFormatTextBox.Text = GetPrefString( "DocComment", "DateFormat", "d" );

         uLiveUpdateOption.Checked   = GetPrefBool( "DocComment", "LiveCommentUpdate" , true );
         uLiveCreateCheckBox.Checked = GetPrefBool( "DocComment", "LiveCommentCreation" , true );
         uLiveTabNavOption.Checked  = GetPrefBool( "DocComment", "LiveTabNav"  , false );
         bool converts = GetPrefBool( "DocComment", "ConvertEntities"  , true );
         bool convertsC = GetPrefBool( "DocComment", "ConvertSquigglies"  ,false);
         // The master option is on if either kind of conversion is on; for example, entities off
         // and squigglies on still checks it.
         uConvertEnabledOption.Checked = converts|convertsC;
         uConvertEntitiesOption.Checked = converts;
         uConvertSquiggliesOption.Checked = convertsC;
         uTidyPasteCheckBox.Checked   = GetPrefBool( "DocComment", "TidyOnPaste", true );
         // This one is kept in a field rather than shown in a control.
         mConvertDoubleSlashComments = GetPrefBool( "DocComment", "ConvertDoubleSlashComments", true );

         uOutliningOnOpenDocCheckbox.Checked     = GetPrefBool( "OutlineDocComment", "OnOpenDoc", false );
         uOutliningEatBlankLineCheckbox.Checked  = GetPrefBool( "OutlineDocComment", "EatTrailingBlank", true );
         uOutliningSkipFirstLineCheckbox.Checked = GetPrefBool( "OutlineDocComment", "SkipFirstLine", true );

         uOutlineAttrOnOpenDocCheckBox.Checked    = GetPrefBool( "OutlineAttr", "OnOpenDoc", false );
         uOutlineAttrTrimBlanksCheckBox.Checked   = GetPrefBool( "OutlineAttr", "EatBlanks", true );

         uCbStripIndentCheckBox.Checked = GetPrefBool("CopyAsText","StripIndent",true);
         int tabsize = GetPrefInt("CopyAsText","TabSize",4);
         // A tab size of zero or less means the option is off; the box then shows 4 so that a
         // valid size appears if the option is switched on.
         uCbTabSizeCheckBox.Checked = (tabsize > 0);
         if( tabsize < 1 )
            tabsize = 4;
         uCbTabSizeTextBox.Text = tabsize.ToString();

         string new_pattern = GetPrefString("AddAccessMethods", "VarTemplate", string.Empty);
         if( string.IsNullOrEmpty(new_pattern) )
         {
            // Create a new variable template from the old member prefix
            string prefix = GetPrefString("AddAccessMethods", "MemberPrefix", string.Empty);
            // Builds a template from the stored member prefix: prefix "m" gives "mVarName", and no
            // prefix gives "varName".
            new_pattern = string.IsNullOrEmpty(prefix) ? "varName" : (prefix + "VarName");
         }
         // SetComboSelection adds the pattern as a new item when no existing entry matches.
         SetComboSelection(uCpaNamingStyleCombo, new_pattern);

         uCpaMultiLineAutoProp.Checked = GetPrefBool( "AddAccessMethods", "MultilineAutoProp", false);
         uCpaUseThis.Checked= GetPrefBool("AddAccessMethods", "UseThis", false);
         uCpaUseLambda.Checked = GetPrefBool("AddAccessMethods", "UseLambda", false);

         string acc_pattern = GetPrefString("AddAccessMethods", "MethodTemplate", "GetVarName,SetVarName" );
         SetComboSelection(uCpaMethodStyleCombo, acc_pattern);

         string par_pattern = GetPrefString("AddAccessMethods", "ParamTemplate", "varName" );
         SetComboSelection(uCpaParamStyleCombo, par_pattern);

         /////// Setup the Show-In-Menu controls:

         uMainMenuList.Items.Clear();
         // The last argument is the state used when nothing is stored for that command.
         AddShowInMenuOption( uMainMenuList, "MM", "AddDocComment"      , "Add Doc Comment"                 , true  );
         AddShowInMenuOption( uMainMenuList, "MM", "DocThisScope"       , "Document all in this Scope Block", true  );
         AddShowInMenuOption( uMainMenuList, "MM", "DocThisFile"        , "Document all in this File"       , true  );
         AddShowInMenuOption( uMainMenuList, "MM", "DocThisProject"     , "Document all in this Project"    , true  );
         AddShowInMenuOption( uMainMenuList, "MM", "DocThisSolution"    , "Document all in this Solution"   , true  );
         AddShowInMenuOption( uMainMenuList, "MM", "DocAll"             , "Process all in Chosen Files"     , true  );
         AddShowInMenuOption( uMainMenuList, "MM", "DeleteDocsFromFile" , "Delete Docs from this File"      , true  );
         AddShowInMenuOption( uMainMenuList, "MM", "ShowDocWindow"      , "Show Documentation Viewer"       , true  );
         AddShowInMenuOption( uMainMenuList, "MM", "Columnise"          , "Align code into columns"         , true  );
         AddShowInMenuOption( uMainMenuList, "MM", "OutlineDocComments" , "Hide Doc Comments using Outlining" , true  );
         AddShowInMenuOption( uMainMenuList, "MM", "ImplementMethod"    , "Implement/Declare C++ method"    , true  );
         AddShowInMenuOption( uMainMenuList, "MM", "AddAccessMethods"   , "Create C++ Accessors"            , true  );
         AddShowInMenuOption( uMainMenuList, "MM", "AddProperty"        , "Create C# or C++/CLI Property"   , true  );
         AddShowInMenuOption( uMainMenuList, "MM", "CopyAsText"         , "Copy as Text"                    , true  );
         AddShowInMenuOption( uMainMenuList, "MM", "CheckForUpdates"    , "Check for updates"               , true  );

         uContextMenuList.Items.Clear();
         // In the context menu only "Add Doc Comment" defaults to shown.
         AddShowInMenuOption( uContextMenuList, "CM", "AddDocComment"   , "Add Doc Comment"                 , true  );
         AddShowInMenuOption( uContextMenuList, "CM", "DocThisScope"    , "Document all in this Scope Block", false );
         AddShowInMenuOption( uContextMenuList, "CM", "DocThisFile"     , "Document all in this File"       , false );
         AddShowInMenuOption( uContextMenuList, "CM", "DocAll"          , "Process all in Chosen Files"     , false );
         AddShowInMenuOption( uContextMenuList, "CM", "ShowDocWindow"   , "Show Documentation Viewer"       , false );
         AddShowInMenuOption( uContextMenuList, "CM", "Columnise"       , "Align code into columns"         , false );
         AddShowInMenuOption( uContextMenuList, "CM", "CopyAsText"      , "Copy as Text"                    , false );
         AddShowInMenuOption( uContextMenuList, "CM", "AddProperty"     , "Create C# or C++/CLI Property"   , false );
         AddShowInMenuOption( uContextMenuList, "CM", "AddAccessMethods", "Create C++ Accessors"            , false );

         ////// Setup Rules Search Path:
         uRulesSearchPathsTextBox.Text = GetPrefString( "Misc", "RulesPath", string.Empty );
         uImAddDocCommentCheckBox.Checked     = GetPrefBool( "ImplementMethod", "AddDocComment", true );
         // Stored as "return to original document", so it is inverted for the "switch to new code"
         // checkbox.
         uImSwitchTONewCodeCheckBox.Checked   = !GetPrefBool( "ImplementMethod", "ReturnToOrigDoc", false ); //<-- negated
         uColumniseMinWhitespace.Checked      = GetPrefBool( "Columnise", "MinimiseWhitespace", true );

         // Dark green shows that a DocComment.xml was found on the rules search path.
         if (!string.IsNullOrEmpty(FindRulesFile("DocComment.xml", true)))
            uStorePrefsOnPathButton.ForeColor = Color.DarkGreen;

         //Go through all the "documentation advanced options" buttons' tags and change the button appearances if the files exist:
         foreach( Control c in uDocAdvancedTab.Controls )
         {
            var btn = c as Button;
            if( btn == null )
               continue;
            var tag = btn.Tag as string;
            if( string.IsNullOrEmpty(tag) )
               continue;
            // A button's tag holds a backslash-separated path whose last part names its rules
            // file; for example, a tag "DocXml\Rules" looks for "Rules.xml". Empty parts are
            // dropped, so a trailing backslash still gives the last name.
            string[] path_bits = tag.Split( new[]{"\\"}, StringSplitOptions.RemoveEmptyEntries );
            string filename = path_bits[path_bits.Length-1] + ".xml";
            if( !string.IsNullOrEmpty(FindRulesFile(filename, true)) )
               btn.ForeColor = Color.DarkGreen;
         }

         // The handler is called directly with null sender and arguments, so it has to work
         // without them.
         SuppressBriefTagCheckBox_CheckedChanged(null, null);
         // Cleared after every control is filled, so only edits made after loading count as menu
         // changes when ApplySettings checks this flag.
         mAreMenuOptionsChanged = false;

         // From here on, change handlers can tell user edits apart from the initial load.
         mIsInitialised = true; //settings written out
      }

      /////////

      private void LoadBasePrefs()
      {
         // The field is replaced only when the file exists; otherwise it keeps its current value.
         string prefspath = GetPrefsFilename();
         try
         {
            if( File.Exists(prefspath) )
            {
               mPrefsXml = new XmlDocument();
               // A malformed file throws here; the catch below drops the partly built document.
               mPrefsXml.Load(prefspath);
            }
         }
         catch( Exception )
         {
            // Leaves no document, so EnsurePrefsDocExists later creates an empty one.
            mPrefsXml = null;
         }
      }


      /////// Utilities:

      /// <summary>Adds a menu/cm option's checkbox to the listbox</summary>
      private void AddShowInMenuOption( CheckedListBox list, 
                                        string menuId, string cmdName, string UiText, bool defaultState )
      {
         // The item decides its own initial checked state, which is passed on so the list's check
         // mark matches it.
         var cmd = new CmdItem(menuId,cmdName,UiText,defaultState);
         list.Items.Add(cmd, cmd.IsChecked);
      }
      /// <summary>Ensures that the XML document exists and has a Prefs tag</summary>
      private static void EnsurePrefsDocExists()
      {
         // An existing document is left as it is, even one without a Prefs root; GetCatXml then
         // returns null for it and reads fall back to defaults.
         if( mPrefsXml == null )
         {
            mPrefsXml = new XmlDocument();
            // The declaration has no encoding or standalone attribute.
            mPrefsXml.AppendChild( mPrefsXml.CreateXmlDeclaration("1.0",null,null) );
            mPrefsXml.AppendChild( mPrefsXml.CreateElement("Prefs") );
         }
      }

      /// <summary>
      /// Walks the whole control tree from the given root, depth first, replacing any font whose
      /// name contains "Segoe" with Arial at the same point size and style.
      /// </summary>
      private static void CorrectFontsOnWindowsXP(Control root)
      {
         if (root.Font.Name.Contains("Segoe"))
            root.Font = new Font("Arial", root.Font.SizeInPoints, root.Font.Style);
         //loop through all sub-controls:
         foreach (Control c in root.Controls)
            CorrectFontsOnWindowsXP(c);
      }

      ////// Low level XML writing/read commands:

      private void DeletePref( string prefCategory, string prefName )
      {
         // A missing document, root, category or preference is not an error; the method simply
         // returns.
         if( mPrefsXml == null )
            return;
         XmlElement root = mPrefsXml ["Prefs"];
         if( root == null )
            return;
         XmlElement cat_xml = root [prefCategory];
         if( cat_xml == null )
            return;
         XmlElement pref_xml = cat_xml [prefName];
         if( pref_xml != null )
            cat_xml.RemoveChild( pref_xml );
      }
      /// <summary>
      /// Prefers an exact ordinal match, then a case-insensitive one, and otherwise appends the
      /// text as a new item. For example, "All" against items "all" and "public" selects "all" in
      /// the second pass, while "protected" is added and selected.
      /// </summary>
      public void SetComboSelection( ComboBox combo, string selText )
      {
         int si = -1;
         for( int i=0; i<combo.Items.Count; i++ )
         {
            if( selText.Equals(combo.Items[i].ToString(),StringComparison.Ordinal) )
            {
               si = i;
               break;
            }
         }

         if( si<0 )
         {
            for( int i=0; i<combo.Items.Count; i++ )
            {
               if( selText.Equals(combo.Items[i].ToString(),StringComparison.OrdinalIgnoreCase) )
               {
                  si = i;
                  break;
               }
            }
         }

         // Adding the missing value keeps a stored setting visible and selected even when the list
         // does not offer it.
         if( si < 0 ) //no match, so force it into place:
            si = combo.Items.Add( selText );

         combo.SelectedIndex = si;
      }


      /// <summary>
      /// Finds a category element under the Prefs root, or under rootXml when one is given, and
      /// creates it on request. The new element is made by the static document, so rootXml must
      /// belong to that same document, or AppendChild throws.
      /// </summary>
      private static XmlElement GetCatXml( string prefCategory, bool createIfMissing, XmlElement rootXml=null )
      {
         EnsurePrefsDocExists();
         // Only reached if EnsurePrefsDocExists could not build a document.
         if( mPrefsXml == null )
            return null;
         if( rootXml == null )
            rootXml = mPrefsXml["Prefs"];
         if( rootXml == null )
            return null;

         XmlElement cat_xml = rootXml [prefCategory];
         if( (cat_xml==null) && createIfMissing )
         {
            cat_xml = mPrefsXml.CreateElement( prefCategory );
            rootXml.AppendChild( cat_xml );
         }
         return cat_xml;
      }

      /// <summary>
      /// Always creates a missing preference element, even for callers that only read, so a lookup
      /// of a new name adds an empty element to the document.
      /// </summary>
      private static XmlElement GetPrefXml( string prefCategory, string prefName, XmlElement rootXml=null )
      {
         XmlElement cat_xml = GetCatXml( prefCategory, true, rootXml );
         if( cat_xml == null )
            return null;
         // The XmlElement indexer returns the first child with that name, so a duplicate later
         // element is ignored.
         XmlElement pref_xml = cat_xml[prefName];
         if( pref_xml == null )
         {
            pref_xml = mPrefsXml.CreateElement( prefName );
            cat_xml.AppendChild( pref_xml );
         }
         return pref_xml;
      }

      /////// Low level XML read/write functions:


      public static void SetPref( string cat, string name, string value, XmlElement rootXml=null )
      {
         // Only the "value" attribute is set; other attributes and child nodes of the element are
         // kept.
         XmlElement pref_xml = GetPrefXml( cat, name, rootXml);
         if( pref_xml != null )
            pref_xml.SetAttribute( "value" , value );
      }
      /// <summary>Sets an XML attribute node for the Prefs tag.</summary>
      public static void SetPref( string cat, string name, Color? value, XmlElement rootXml=null )
      {
         // A null colour is stored as an empty string, which reads back as missing, so
         // GetPrefColour then returns its default.
         string asStr = string.Empty;
         if( value != null ) //nullable types can be null, so check first
         {
            // The alpha byte is written as a fixed 80 hex, whatever the colour's own alpha; for
            // example, red 255, green 0, blue 16 is stored as "#80FF0010".
            asStr = "#80"; //#80RRGGBB
            asStr += value.Value.R.ToString("X2");
            asStr += value.Value.G.ToString("X2");
            asStr += value.Value.B.ToString("X2");
         }
         SetPref( cat, name, asStr, rootXml );
      }

      /// <summary>
      /// An attribute that is missing or empty returns defaultVal, so an empty stored value cannot
      /// be told apart from a missing one.
      /// </summary>
      public static string ReadXmlString( XmlElement rootXml, string cat, string name, string defaultVal )
      {
         string value = null;
         XmlElement pref_xml = GetPrefXml( cat, name, rootXml );
         if( pref_xml != null )
         {
            XmlAttribute attr = pref_xml.Attributes ["value"];
            if( attr != null )
               value = attr.Value;
         }

         if( string.IsNullOrEmpty( value ) )
            return defaultVal;
         else
            return value;
      }

      /// <summary>Returns a matching preferences value after looking for a suitable override</summary>
      public static string GetPrefString( string cat, string prefName, string defaultValue,
                                          XmlElement rootXml=null )
      {
         // Starting from "Default" means an exception in the read, or a stored literal "Default",
         // ends up returning defaultValue.
         string res = "Default";
         try
         {
            res = ReadXmlString( rootXml, cat, prefName, defaultValue );
         }
         catch( Exception )
         {
         }
         if( res == "Default" )
            res = defaultValue;
         return res;
      }
      /// <summary>Returns a matching preferences value after looking for a suitable override</summary>
      public static bool GetPrefBool( string cat, string prefName, bool defaultValue,
                                      XmlElement rootXml = null)
      {
         // Passing "Default" as the fallback lets StringToBool see a missing value: its first
         // letter 'd' is in neither truth list, so defaultValue is returned.
         String res = GetPrefString( cat, prefName, "Default", rootXml );
         return StringToBool( res, defaultValue );
      }
      /// <summary>Returns a matching preferences value after looking for a suitable override</summary>
      private Color? GetPrefColour( string cat, string prefName, Color? defaultValue,
                                    XmlElement rootXml=null )
      {
         Color? retval = defaultValue;
         // "Default" here signals a missing or empty entry, and the given default is then kept.
         string colourText = GetPrefString( cat, prefName, "Default", rootXml );
         if( colourText != "Default" )
         {
            try
            {
               // Components are held in alpha, red, green, blue order, with alpha starting at 255.
               int[] cpts = new int[]{0xFF,0,0,0};

               if( colourText.StartsWith("#") )
               {
                  //read as hex
                  colourText = colourText.Substring(1); //drop the "#"
                  // Six or fewer hex digits get a full alpha prefix; for example, "#336699"
                  // becomes "ff336699" and reads as alpha 255, red 0x33, green 0x66, blue 0x99.
                  // Eight digits, as SetPref writes them, are read with their own alpha.
                  if( colourText.Length <= 6 )
                     colourText = "ff" + colourText; //default alpha to ff
                  // The padding lets short text like "#36" still yield four pairs, the missing
                  // ones reading as zero; non-hex digits throw and the default is kept.
                  colourText += "000000"; //pad so that all 4 components can be read
                  for( int cpt=0; cpt<cpts.Length; cpt++ )
                  {
                     string b = colourText.Substring(cpt*2, 2);
                     cpts[cpt] = System.Convert.ToInt32(b, 16) & 0xff;
                  }
               }
               else
               {
                  // a list of numbers for "r,g,b,a"
                  var bits = colourText.Split( new[]{","} , StringSplitOptions.None );
                  // Fewer than four numbers start at red and leave alpha at 255, so "10,20,30"
                  // gives alpha 255 and red, green, blue 10, 20, 30. With four or more, the first
                  // number goes to alpha and anything past the fourth is ignored.
                  int cpt = (bits.Length<4) ? 1 : 0;
                  foreach( var bit in bits )
                  {
                     if( cpt >= cpts.Length )
                        break;
                     // A failed parse stores 0 in that slot, so "10,x,30" gives green 0.
                     if( int.TryParse( bit , out cpts[cpt] ) )
                        cpts[cpt] &= 0xff;
                     cpt++;
                  }
               }
               retval = Color.FromArgb(	(byte)cpts[0],
                                       (byte)cpts[1],
                                       (byte)cpts[2],
                                       (byte)cpts[3]  );
            }
            catch( Exception )
            { //retain original value
            }
         }
         return retval;
      }

      /// <summary>
      /// Looks only at the first character, lowercased: 'y', 't' or '1' mean true and 'n', 'f' or
      /// '0' mean false. For example "Yes" is true, "False" is false, and "2" or "-" return
      /// defaultValue.
      /// </summary>
      public static bool StringToBool( string firstChar, bool defaultValue )
      {
         if( firstChar.Length > 1 )
            firstChar = firstChar.Substring(0,1);
         firstChar = firstChar.ToLower();
         if( "yt1".Contains(firstChar) )
            return true;
         if( "nf0".Contains(firstChar) )
            return false;
         return defaultValue;
      }
      /// <summary>Returns a matching preferences value after looking for a suitable override</summary>
      public int GetPrefInt( string cat, string prefName, int defaultValue,
                                      XmlElement rootXml = null )
      {
         // A missing value comes back as "Default" and goes straight to defaultValue; text that
         // Convert.ToInt32 cannot parse, such as "4.5", is caught and gives defaultValue as well.
         string res = GetPrefString( cat, prefName, "Default", rootXml );
         if( res != "Default" )
         {
            try
            {
               return System.Convert.ToInt32( res );
            }
            catch( System.Exception )
            {}
         }
         return defaultValue;
      }
      /// <summary>Fills a combo with the current value for the preference</summary>
      public void FillCombo( string category, string valueName, string defaultValue,
                             ComboBox combo, XmlElement rootXml=null )
      {
         string defName = GetPrefString( category, valueName, defaultValue, rootXml );
         // "Auto" is never added as an item; if the list already has it, it is chosen, and
         // otherwise the first item is selected.
         if( (defName != "Auto") && !combo.Items.Contains(defName) )
            combo.Items.Add( defName );
         if( combo.Items.Contains( defName ) )
            combo.Text = defName;
         else
            combo.SelectedIndex = 0;
      }


      // Event handlers:

      private void SetButton_Click(object sender, EventArgs e)
      {
         // The form stays open when applying fails, so the user can correct the settings.
         if( ApplySettings( false ) )
            Close();
      }
      private void CancelButton_Click(object sender, EventArgs e)
      {
         Close();
      }
      private void ApplyButton_Click(object sender, EventArgs e)
      {
         // Same save path as SetButton_Click, but the form stays open either way.
         ApplySettings( false );
      }
      /// <summary>Attempts to save the current settings to disk, possibly creates a
      /// customisation file, and returns true if successful, false if not</summary>
      private bool ApplySettings( bool forceCreateCustomFiles )
      {
         //ensure at least something is being used to tell old documentation comments' start from end:
         if( (uSeparatorComboBox.Text.StartsWith("(no",StringComparison.InvariantCultureIgnoreCase)) &&
             (uSeparatorBComboBox.Text.StartsWith("(no",StringComparison.InvariantCultureIgnoreCase)) &&
             (uBlankLineComboBox .Text.StartsWith("(no",StringComparison.InvariantCultureIgnoreCase))  )
         {
            // Saving stops when all three separator choices start with "(no", since at least one
            // is needed to find where existing comments begin and end.
            MessageBox.Show( this, "You must specify either a DocComment first-line and last-line, or a line prefix for Elrevan to be " +
                             "able to update existing comments." + Environment.NewLine + Environment.NewLine + "Please change the settings " +
                             "for the first/last lines or line prefix.",
                             "Preferences error", MessageBoxButtons.OK, MessageBoxIcon.Error );
            return false;
         }

         //ensure the prefs path is stored in the registry:
         EnsurePrefsPathsStoredInRegistry();

         //read back the GUI settings:
         bool restart_required = ReadBackSettings();

         //ensure the directory exists where the prefs will be stored:
         string prefs_file_path = GetPrefsFilename();
         // Directory creation errors are ignored; a failed save then reports the problem.
         try{ Directory.CreateDirectory( Path.GetDirectoryName(prefs_file_path) ); }
         catch{} //if this throws, the below Save() will also throw (and then catch) an exception

         try
         {
            //write standard prefs.xml:
            mPrefsXml.Save( prefs_file_path );
         }
         catch( Exception ) //report that the prefs could not be saved
         {
            // Returning here skips the customisation-file export and the restart notices.
            MessageBox.Show( this, "The Elrevan Preferences could not be saved." +
                             Environment.NewLine + "If you have 'prefs.xml' under Source Control, " +
                             "please make sure it's checked out before Applying your new settings.",
                             "Elrevan Options",
                             MessageBoxButtons.OK,
                             MessageBoxIcon.Information );
            return false;
         }
         // add/remove customisation-file preferences:
         if( !ExportPrefsToCustomFile( forceCreateCustomFiles ) )
         {
            return false;
         }

         // Only one notice is shown: menu layout changes take precedence over other
         // restart-requiring changes.
         if( mAreMenuOptionsChanged )
         {
            mAreMenuOptionsChanged = false;
            MessageBox.Show( this, "Please note: You have changed Menu Layout settings. This change" +
                             " will not take effect until you restart Visual Studio.",
                             "Elrevan Options",
                             MessageBoxButtons.OK,
                             MessageBoxIcon.Information            );
         }
         else if( restart_required ) //show alert box for other options if required:
         {
            MessageBox.Show( this, "Please note: You have changed a preference setting which will not " +
                             "take effect until you have restarted Visual Studio.",
                             "Elrevan Options",
                             MessageBoxButtons.OK,
                             MessageBoxIcon.Information  );
         }

         return true;
      }

      /// <summary>If the OS has not remembered the prefs paths, make sure there is a registry
      /// entry pointing to the prefs file, and where to write it.</summary>
      private static void EnsurePrefsPathsStoredInRegistry()
      {
         try
         {
            // CreateSubKey opens the key if it already exists and creates it otherwise.
            RegistryKey reg = Registry.CurrentUser.CreateSubKey( "Software\\Elrevan\\ElrevanUtils" );
            if( reg != null )
            {
               //Ensure PrefsApplication key has been set:

               string prefs_app = reg.GetValue( "PrefsApplication", string.Empty ) as string;
               // The stored executable path is replaced when it is missing or points at a file
               // that no longer exists.
               if( string.IsNullOrEmpty(prefs_app) || !File.Exists(prefs_app) )
               {
                  //key is missing or invalid, so record the path of this executable:
                  reg.SetValue( "PrefsApplication", System.Windows.Forms.Application.ExecutablePath, RegistryValueKind.String );
               }

               //Ensure PrefsFolder location has been set:
               string prefs_folder = reg.GetValue( "PrefsFolder", string.Empty ) as string;
               // An existing folder value is never replaced, even if that folder no longer exists.
               if( string.IsNullOrEmpty(prefs_folder) )
               {
                  // The default folder is "Elrevan" under the user's documents folder. It is
                  // recorded even if creating the folder fails.
                  string folder_path = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                  folder_path = Path.Combine( folder_path, "Elrevan" );
                  try
                  {
                     Directory.CreateDirectory(folder_path);
                  }
                  catch{}
                  reg.SetValue( "PrefsFolder", folder_path, RegistryValueKind.String );
               }
               // Any registry error, such as missing write access, is swallowed by the catch
               // below, so applying settings still carries on.
               reg.Close();
            }
         }
         catch{} //may be READ-ONLY registry, we can cope with this
      }
   }
}
