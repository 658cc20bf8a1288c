namespace FenlaLia
{
	partial class PrefsForm
	{
		#region /// Private data + members

		/// <summary>
		/// The rules buttons sit directly on uDocAdvancedTab, where InitControls looks for them; each
		/// Tag is the path of its section in Rules.xml under AutoDoc. Each CheckBoxPanel's check box
		/// turns the rest of its panel on and off.
		/// </summary>
		private void InitializeComponent()
		{
			this.uTitleBox = new System.Windows.Forms.PictureBox();
			this.uTabControl = new System.Windows.Forms.TabControl();
			this.uWelcomeTab = new System.Windows.Forms.TabPage();
			this.label89 = new System.Windows.Forms.Label();
			this.label90 = new System.Windows.Forms.Label();
			this.label51 = new System.Windows.Forms.Label();
			this.uQuickSetupButton1 = new System.Windows.Forms.Button();
			this.uUserGuideLink = new System.Windows.Forms.LinkLabel();
			this.linkLabel1 = new System.Windows.Forms.LinkLabel();
			this.linkLabel3 = new System.Windows.Forms.LinkLabel();
			this.uGeneralTab = new System.Windows.Forms.TabPage();
			this.label5 = new System.Windows.Forms.Label();
			this.uUserNameComboBox = new System.Windows.Forms.ComboBox();
			this.label91 = new System.Windows.Forms.Label();
			this.uLanguageComboBox = new System.Windows.Forms.ComboBox();
			this.label25 = new System.Windows.Forms.Label();
			this.uRulesSearchPathsTextBox = new System.Windows.Forms.TextBox();
			this.uStorePrefsOnPathButton = new System.Windows.Forms.Button();
			this.label22 = new System.Windows.Forms.Label();
			this.label67 = new System.Windows.Forms.Label();
			this.uMainMenuList = new System.Windows.Forms.CheckedListBox();
			this.label68 = new System.Windows.Forms.Label();
			this.uContextMenuList = new System.Windows.Forms.CheckedListBox();
			this.uFeaturesTab = new System.Windows.Forms.TabPage();
			this.label58 = new System.Windows.Forms.Label();
			this.uOutliningOnOpenDocCheckbox = new System.Windows.Forms.CheckBox();
			this.uOutliningSkipFirstLineCheckbox = new System.Windows.Forms.CheckBox();
			this.uOutliningEatBlankLineCheckbox = new System.Windows.Forms.CheckBox();
			this.uOutlineAttrOnOpenDocCheckBox = new System.Windows.Forms.CheckBox();
			this.uOutlineAttrTrimBlanksCheckBox = new System.Windows.Forms.CheckBox();
			this.label59 = new System.Windows.Forms.Label();
			this.uCbStripIndentCheckBox = new System.Windows.Forms.CheckBox();
			this.checkBoxPanel1 = new FenlaLia.CheckBoxPanel();
			this.uCbTabSizeCheckBox = new System.Windows.Forms.CheckBox();
			this.label10 = new System.Windows.Forms.Label();
			this.uCbTabSizeTextBox = new System.Windows.Forms.TextBox();
			this.label60 = new System.Windows.Forms.Label();
			this.uImAddDocCommentCheckBox = new System.Windows.Forms.CheckBox();
			this.uImSwitchTONewCodeCheckBox = new System.Windows.Forms.CheckBox();
			this.label64 = new System.Windows.Forms.Label();
			this.uColumniseMinWhitespace = new System.Windows.Forms.CheckBox();
			this.label61 = new System.Windows.Forms.Label();
			this.checkBoxPanel4 = new FenlaLia.CheckBoxPanel();
			this.label19 = new System.Windows.Forms.Label();
			this.uCpaNamingStyleCombo = new System.Windows.Forms.ComboBox();
			this.uCpaAccessMethodGroup = new FenlaLia.CheckBoxPanel();
			this.uCpaAccessMethodNameLabel = new System.Windows.Forms.Label();
			this.uCpaMethodStyleCombo = new System.Windows.Forms.ComboBox();
			this.checkBoxPanel5 = new FenlaLia.CheckBoxPanel();
			this.uCpaParameterNameLabel = new System.Windows.Forms.Label();
			this.uCpaParamStyleCombo = new System.Windows.Forms.ComboBox();
			this.uCpaMultiLineAutoProp = new System.Windows.Forms.CheckBox();
			this.uCpaUseThis = new System.Windows.Forms.CheckBox();
			this.uCpaUseLambda = new System.Windows.Forms.CheckBox();
			this.uDocGeneralTab = new System.Windows.Forms.TabPage();
			this.label41 = new System.Windows.Forms.Label();
			this.uThisNamingComboBox = new System.Windows.Forms.ComboBox();
			this.label47 = new System.Windows.Forms.Label();
			this.uAccessLevelCombo = new System.Windows.Forms.ComboBox();
			this.label48 = new System.Windows.Forms.Label();
			this.uAccessCmdsCombo = new System.Windows.Forms.ComboBox();
			this.label37 = new System.Windows.Forms.Label();
			this.uDateFormatTextBox = new System.Windows.Forms.TextBox();
			this.label38 = new System.Windows.Forms.Label();
			this.uDateCultureCombo = new System.Windows.Forms.ComboBox();
			this.uAddAuthorCheckBox = new System.Windows.Forms.CheckBox();
			this.uAddDateCheckBox = new System.Windows.Forms.CheckBox();
			this.label42 = new System.Windows.Forms.Label();
			this.uDeleteInvalidsCombo = new System.Windows.Forms.ComboBox();
			this.uDeleteIllegalBlockOption = new System.Windows.Forms.CheckBox();
			this.uRemoveExceptionsOption = new System.Windows.Forms.CheckBox();
			this.uDocAllAddFileHeaderCheckBox = new System.Windows.Forms.CheckBox();
			this.uAutoDocReplsCheckBox = new System.Windows.Forms.CheckBox();
			this.uSpecialCaseOverridesHeading = new System.Windows.Forms.Label();
			this.uDuplicateBaseDocsCheckBox = new System.Windows.Forms.CheckBox();
			this.label35 = new System.Windows.Forms.Label();
			this.uSeeAlsoForBasesCheckBox = new System.Windows.Forms.CheckBox();
			this.uSuppressForBasesCheckBox = new System.Windows.Forms.CheckBox();
			this.label36 = new System.Windows.Forms.Label();
			this.uSeeAlsoForOverridesCheckBox = new System.Windows.Forms.CheckBox();
			this.uSuppressForOverridesCheckBox = new System.Windows.Forms.CheckBox();
			this.uDocXmlOptionsGroup = new System.Windows.Forms.Panel();
			this.label92 = new System.Windows.Forms.Label();
			this.uOverrideSeeInheritComboBox = new System.Windows.Forms.ComboBox();
			this.uStyleCopCheckBox = new System.Windows.Forms.CheckBox();
			this.uDocBlockStyleTab = new System.Windows.Forms.TabPage();
			this.uCommentBlockStyleHeading = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.uCommentStyleCombo = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.uSeparatorComboBox = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.uBlankLineComboBox = new System.Windows.Forms.ComboBox();
			this.label52 = new System.Windows.Forms.Label();
			this.uSeparatorBComboBox = new System.Windows.Forms.ComboBox();
			this.checkBoxPanel6 = new FenlaLia.CheckBoxPanel();
			this.uClipSepsCheckBox = new System.Windows.Forms.CheckBox();
			this.uClipSepsField = new System.Windows.Forms.TextBox();
			this.checkBoxPanel3 = new FenlaLia.CheckBoxPanel();
			this.uBlanksAboveCheckBox = new System.Windows.Forms.CheckBox();
			this.label14 = new System.Windows.Forms.Label();
			this.uBlanksAboveTextBox = new System.Windows.Forms.TextBox();
			this.label15 = new System.Windows.Forms.Label();
			this.uBlanksBelowTextBox = new System.Windows.Forms.TextBox();
			this.label16 = new System.Windows.Forms.Label();
			this.uBlanksAfterRegionTextBox = new System.Windows.Forms.TextBox();
			this.label76 = new System.Windows.Forms.Label();
			this.uBlanksAfterScopeField = new System.Windows.Forms.TextBox();
			this.uCommentLocationLabel = new System.Windows.Forms.Label();
			this.uCommentLocationOption = new System.Windows.Forms.ComboBox();
			this.label8 = new System.Windows.Forms.Label();
			this.uSimpleOneLinersCheckBox = new System.Windows.Forms.CheckBox();
			this.uLineCommentOnSameLine = new System.Windows.Forms.CheckBox();
			this.label26 = new System.Windows.Forms.Label();
			this.uSLCPrefixComboBox = new System.Windows.Forms.ComboBox();
			this.label27 = new System.Windows.Forms.Label();
			this.uSLCSuffixComboBox = new System.Windows.Forms.ComboBox();
			this.label30 = new System.Windows.Forms.Label();
			this.uSLCMinColumnField = new System.Windows.Forms.TextBox();
			this.label53 = new System.Windows.Forms.Label();
			this.uPreviewTextBox1 = new System.Windows.Forms.TextBox();
			this.uPreviewPicture1 = new System.Windows.Forms.PictureBox();
			this.uDocBlockFormatTab = new System.Windows.Forms.TabPage();
			this.uDocEntryFormatHeading = new System.Windows.Forms.Label();
			this.label75 = new System.Windows.Forms.Label();
			this.uEntryFollowTagComboBox = new System.Windows.Forms.ComboBox();
			this.label11 = new System.Windows.Forms.Label();
			this.uEntryFollowNewlineComboBox = new System.Windows.Forms.ComboBox();
			this.label33 = new System.Windows.Forms.Label();
			this.uEntryFollowBodyComboBox = new System.Windows.Forms.ComboBox();
			this.uEntrySuppressNewlines = new System.Windows.Forms.CheckBox();
			this.label74 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.uGroupFollowTagComboBox = new System.Windows.Forms.ComboBox();
			this.label28 = new System.Windows.Forms.Label();
			this.uGroupFollowNewlineComboBox = new System.Windows.Forms.ComboBox();
			this.label34 = new System.Windows.Forms.Label();
			this.uGroupFollowBodyComboBox = new System.Windows.Forms.ComboBox();
			this.uGroupSuppressNewlines = new System.Windows.Forms.CheckBox();
			this.uAlignBlockStartColumnCheckBox = new System.Windows.Forms.CheckBox();
			this.checkBoxPanel2 = new FenlaLia.CheckBoxPanel();
			this.uWordWrapCheckBox = new System.Windows.Forms.CheckBox();
			this.uWordWrapColumnTextBox = new System.Windows.Forms.TextBox();
			this.label13 = new System.Windows.Forms.Label();
			this.uWordWrapTypeComboBox = new System.Windows.Forms.ComboBox();
			this.uBlanksBetweenEntriesCheckBox = new System.Windows.Forms.CheckBox();
			this.uDoxyJavaGroup = new System.Windows.Forms.Panel();
			this.label32 = new System.Windows.Forms.Label();
			this.uSuppressBriefTagCheckBox = new System.Windows.Forms.CheckBox();
			this.uIncludePrototypeCheckbox = new System.Windows.Forms.CheckBox();
			this.uDoxyFullClassDeclOption = new System.Windows.Forms.CheckBox();
			this.label29 = new System.Windows.Forms.Label();
			this.label31 = new System.Windows.Forms.Label();
			this.uSingleFollowTagComboBox = new System.Windows.Forms.ComboBox();
			this.label72 = new System.Windows.Forms.Label();
			this.uSingleFollowBodyComboBox = new System.Windows.Forms.ComboBox();
			this.uQuickSetupButton2 = new System.Windows.Forms.Button();
			this.label57 = new System.Windows.Forms.Label();
			this.uPreviewTextBox2 = new System.Windows.Forms.TextBox();
			this.uPreviewPicture2 = new System.Windows.Forms.PictureBox();
			this.uDocAdvancedTab = new System.Windows.Forms.TabPage();
			this.label79 = new System.Windows.Forms.Label();
			this.label82 = new System.Windows.Forms.Label();
			this.label80 = new System.Windows.Forms.Label();
			this.label81 = new System.Windows.Forms.Label();
			this.uAcronymButton = new System.Windows.Forms.Button();
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.button3 = new System.Windows.Forms.Button();
			this.button4 = new System.Windows.Forms.Button();
			this.button5 = new System.Windows.Forms.Button();
			this.button6 = new System.Windows.Forms.Button();
			this.button7 = new System.Windows.Forms.Button();
			this.uRulesGuideLink = new System.Windows.Forms.LinkLabel();
			this.linkLabel2 = new System.Windows.Forms.LinkLabel();
			this.uLiveAidsTab = new System.Windows.Forms.TabPage();
			this.label45 = new System.Windows.Forms.Label();
			this.uLiveUpdateOption = new System.Windows.Forms.CheckBox();
			this.uLiveCreateCheckBox = new System.Windows.Forms.CheckBox();
			this.uLiveTabNavOption = new System.Windows.Forms.CheckBox();
			this.uTidyPasteCheckBox = new System.Windows.Forms.CheckBox();
			this.checkBoxPanel8 = new FenlaLia.CheckBoxPanel();
			this.uConvertEnabledOption = new System.Windows.Forms.CheckBox();
			this.uConvertEntitiesOption = new System.Windows.Forms.RadioButton();
			this.uConvertSquiggliesOption = new System.Windows.Forms.RadioButton();
			this.label46 = new System.Windows.Forms.Label();
			this.checkBoxPanel7 = new FenlaLia.CheckBoxPanel();
			this.uDocBoxEnableOption = new System.Windows.Forms.CheckBox();
			this.uDefaultColourOption = new System.Windows.Forms.RadioButton();
			this.uCustomColourOption = new System.Windows.Forms.RadioButton();
			this.label94 = new System.Windows.Forms.Label();
			this.uCustomFillColour = new System.Windows.Forms.PictureBox();
			this.label93 = new System.Windows.Forms.Label();
			this.uCustomBorderColour = new System.Windows.Forms.PictureBox();
			this.uDefaultsButton = new System.Windows.Forms.Button();
			this.uSetButton = new System.Windows.Forms.Button();
			this.uApplyButton = new System.Windows.Forms.Button();
			this.uCancelButton = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.uTitleBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uPreviewPicture1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uPreviewPicture2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uCustomFillColour)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uCustomBorderColour)).BeginInit();
			this.uTabControl.SuspendLayout();
			this.uWelcomeTab.SuspendLayout();
			this.uGeneralTab.SuspendLayout();
			this.uFeaturesTab.SuspendLayout();
			this.checkBoxPanel1.SuspendLayout();
			this.checkBoxPanel4.SuspendLayout();
			this.uCpaAccessMethodGroup.SuspendLayout();
			this.checkBoxPanel5.SuspendLayout();
			this.uDocGeneralTab.SuspendLayout();
			this.uDocXmlOptionsGroup.SuspendLayout();
			this.uDocBlockStyleTab.SuspendLayout();
			this.checkBoxPanel6.SuspendLayout();
			this.checkBoxPanel3.SuspendLayout();
			this.uDocBlockFormatTab.SuspendLayout();
			this.checkBoxPanel2.SuspendLayout();
			this.uDoxyJavaGroup.SuspendLayout();
			this.uDocAdvancedTab.SuspendLayout();
			this.uLiveAidsTab.SuspendLayout();
			this.checkBoxPanel8.SuspendLayout();
			this.checkBoxPanel7.SuspendLayout();
			this.SuspendLayout();
			// 
			// uTitleBox
			// 
			this.uTitleBox.BackColor = System.Drawing.SystemColors.Window;
			this.uTitleBox.Location = new System.Drawing.Point(0, 0);
			this.uTitleBox.Size = new System.Drawing.Size(820, 40);
			this.uTitleBox.Click += new System.EventHandler(this.TitleBox_Click);
			// 
			// uTabControl
			// 
			this.uTabControl.Controls.Add(this.uWelcomeTab);
			this.uTabControl.Controls.Add(this.uGeneralTab);
			this.uTabControl.Controls.Add(this.uFeaturesTab);
			this.uTabControl.Controls.Add(this.uDocGeneralTab);
			this.uTabControl.Controls.Add(this.uDocBlockStyleTab);
			this.uTabControl.Controls.Add(this.uDocBlockFormatTab);
			this.uTabControl.Controls.Add(this.uDocAdvancedTab);
			this.uTabControl.Controls.Add(this.uLiveAidsTab);
			this.uTabControl.Location = new System.Drawing.Point(8, 46);
			this.uTabControl.Size = new System.Drawing.Size(804, 550);
			// 
			// uWelcomeTab
			// 
			this.uWelcomeTab.Controls.Add(this.label89);
			this.uWelcomeTab.Controls.Add(this.label90);
			this.uWelcomeTab.Controls.Add(this.label51);
			this.uWelcomeTab.Controls.Add(this.uQuickSetupButton1);
			this.uWelcomeTab.Controls.Add(this.uUserGuideLink);
			this.uWelcomeTab.Controls.Add(this.linkLabel1);
			this.uWelcomeTab.Controls.Add(this.linkLabel3);
			this.uWelcomeTab.Text = "Welcome";
			// 
			// label89
			// 
			this.label89.AutoSize = true;
			this.label89.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.label89.Location = new System.Drawing.Point(16, 16);
			this.label89.Text = "Welcome to the Elrevan Options";
			// 
			// label90
			// 
			this.label90.Location = new System.Drawing.Point(16, 44);
			this.label90.Size = new System.Drawing.Size(760, 44);
			this.label90.Text = "These pages set how Elrevan documents your code: choose the comment style on the Doc Block Style tab, its layout on the Doc Block Format tab and the rules on the Doc Advanced tab. Apply or Set saves your changes.";
			// 
			// label51
			// 
			this.label51.Location = new System.Drawing.Point(16, 100);
			this.label51.Size = new System.Drawing.Size(560, 30);
			this.label51.Text = "New to Elrevan? Quick Setup asks a few questions and sets up the main documentation options for you.";
			// 
			// uQuickSetupButton1
			// 
			this.uQuickSetupButton1.Location = new System.Drawing.Point(600, 100);
			this.uQuickSetupButton1.Size = new System.Drawing.Size(120, 26);
			this.uQuickSetupButton1.Text = "Quick Setup...";
			this.uQuickSetupButton1.Click += new System.EventHandler(this.QuickSetupButton_Click);
			// 
			// uUserGuideLink
			// 
			this.uUserGuideLink.AutoSize = true;
			this.uUserGuideLink.Location = new System.Drawing.Point(16, 150);
			this.uUserGuideLink.Text = "Read the user guide";
			this.uUserGuideLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.UserGuideLink_LinkClicked);
			// 
			// linkLabel1
			// 
			this.linkLabel1.AutoSize = true;
			this.linkLabel1.Location = new System.Drawing.Point(16, 174);
			this.linkLabel1.Text = "Tutorial: configuring documentation comments";
			this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.uTutorialsLink_LinkClicked);
			// 
			// linkLabel3
			// 
			this.linkLabel3.AutoSize = true;
			this.linkLabel3.Location = new System.Drawing.Point(16, 198);
			this.linkLabel3.Text = "E-mail support";
			this.linkLabel3.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.EMailSupport_LinkClicked);
			// 
			// uGeneralTab
			// 
			this.uGeneralTab.Controls.Add(this.label5);
			this.uGeneralTab.Controls.Add(this.uUserNameComboBox);
			this.uGeneralTab.Controls.Add(this.label91);
			this.uGeneralTab.Controls.Add(this.uLanguageComboBox);
			this.uGeneralTab.Controls.Add(this.label25);
			this.uGeneralTab.Controls.Add(this.uRulesSearchPathsTextBox);
			this.uGeneralTab.Controls.Add(this.uStorePrefsOnPathButton);
			this.uGeneralTab.Controls.Add(this.label22);
			this.uGeneralTab.Controls.Add(this.label67);
			this.uGeneralTab.Controls.Add(this.uMainMenuList);
			this.uGeneralTab.Controls.Add(this.label68);
			this.uGeneralTab.Controls.Add(this.uContextMenuList);
			this.uGeneralTab.Text = "General";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(16, 19);
			this.label5.Text = "User name:";
			// 
			// uUserNameComboBox
			// 
			this.uUserNameComboBox.Items.AddRange(new object[] {
			"Auto"});
			this.uUserNameComboBox.Location = new System.Drawing.Point(200, 16);
			this.uUserNameComboBox.Size = new System.Drawing.Size(240, 21);
			// 
			// label91
			// 
			this.label91.AutoSize = true;
			this.label91.Location = new System.Drawing.Point(16, 49);
			this.label91.Text = "Language:";
			// 
			// uLanguageComboBox
			// 
			this.uLanguageComboBox.Items.AddRange(new object[] {
			"English (US)",
			"English (UK)"});
			this.uLanguageComboBox.Location = new System.Drawing.Point(200, 46);
			this.uLanguageComboBox.Size = new System.Drawing.Size(240, 21);
			// 
			// label25
			// 
			this.label25.AutoSize = true;
			this.label25.Location = new System.Drawing.Point(16, 79);
			this.label25.Text = "Rules search path:";
			// 
			// uRulesSearchPathsTextBox
			// 
			this.uRulesSearchPathsTextBox.Location = new System.Drawing.Point(200, 76);
			this.uRulesSearchPathsTextBox.Size = new System.Drawing.Size(460, 20);
			// 
			// uStorePrefsOnPathButton
			// 
			this.uStorePrefsOnPathButton.Location = new System.Drawing.Point(670, 74);
			this.uStorePrefsOnPathButton.Size = new System.Drawing.Size(110, 24);
			this.uStorePrefsOnPathButton.Text = "Store on path";
			this.uStorePrefsOnPathButton.Click += new System.EventHandler(this.StorePrefsOnPathButton_Click);
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.Location = new System.Drawing.Point(200, 100);
			this.label22.Text = "Folders separated by ';', searched in order for custom rules and preferences files.";
			// 
			// label67
			// 
			this.label67.AutoSize = true;
			this.label67.Location = new System.Drawing.Point(16, 134);
			this.label67.Text = "Show in the main menu:";
			// 
			// uMainMenuList
			// 
			this.uMainMenuList.CheckOnClick = true;
			this.uMainMenuList.Location = new System.Drawing.Point(16, 152);
			this.uMainMenuList.Size = new System.Drawing.Size(370, 260);
			this.uMainMenuList.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.MenuList_ItemCheck);
			// 
			// label68
			// 
			this.label68.AutoSize = true;
			this.label68.Location = new System.Drawing.Point(404, 134);
			this.label68.Text = "Show in the context menu:";
			// 
			// uContextMenuList
			// 
			this.uContextMenuList.CheckOnClick = true;
			this.uContextMenuList.Location = new System.Drawing.Point(404, 152);
			this.uContextMenuList.Size = new System.Drawing.Size(370, 260);
			this.uContextMenuList.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.MenuList_ItemCheck);
			// 
			// uFeaturesTab
			// 
			this.uFeaturesTab.Controls.Add(this.label58);
			this.uFeaturesTab.Controls.Add(this.uOutliningOnOpenDocCheckbox);
			this.uFeaturesTab.Controls.Add(this.uOutliningSkipFirstLineCheckbox);
			this.uFeaturesTab.Controls.Add(this.uOutliningEatBlankLineCheckbox);
			this.uFeaturesTab.Controls.Add(this.uOutlineAttrOnOpenDocCheckBox);
			this.uFeaturesTab.Controls.Add(this.uOutlineAttrTrimBlanksCheckBox);
			this.uFeaturesTab.Controls.Add(this.label59);
			this.uFeaturesTab.Controls.Add(this.uCbStripIndentCheckBox);
			this.uFeaturesTab.Controls.Add(this.checkBoxPanel1);
			this.uFeaturesTab.Controls.Add(this.label60);
			this.uFeaturesTab.Controls.Add(this.uImAddDocCommentCheckBox);
			this.uFeaturesTab.Controls.Add(this.uImSwitchTONewCodeCheckBox);
			this.uFeaturesTab.Controls.Add(this.label64);
			this.uFeaturesTab.Controls.Add(this.uColumniseMinWhitespace);
			this.uFeaturesTab.Controls.Add(this.label61);
			this.uFeaturesTab.Controls.Add(this.checkBoxPanel4);
			this.uFeaturesTab.Controls.Add(this.uCpaAccessMethodGroup);
			this.uFeaturesTab.Controls.Add(this.checkBoxPanel5);
			this.uFeaturesTab.Controls.Add(this.uCpaMultiLineAutoProp);
			this.uFeaturesTab.Controls.Add(this.uCpaUseThis);
			this.uFeaturesTab.Controls.Add(this.uCpaUseLambda);
			this.uFeaturesTab.Text = "Features";
			// 
			// label58
			// 
			this.label58.AutoSize = true;
			this.label58.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.label58.Location = new System.Drawing.Point(16, 12);
			this.label58.Text = "Outlining";
			// 
			// uOutliningOnOpenDocCheckbox
			// 
			this.uOutliningOnOpenDocCheckbox.AutoSize = true;
			this.uOutliningOnOpenDocCheckbox.Location = new System.Drawing.Point(24, 32);
			this.uOutliningOnOpenDocCheckbox.Text = "Hide doc comments when a file opens";
			// 
			// uOutliningSkipFirstLineCheckbox
			// 
			this.uOutliningSkipFirstLineCheckbox.AutoSize = true;
			this.uOutliningSkipFirstLineCheckbox.Location = new System.Drawing.Point(24, 54);
			this.uOutliningSkipFirstLineCheckbox.Text = "Keep the first line of a doc comment visible";
			// 
			// uOutliningEatBlankLineCheckbox
			// 
			this.uOutliningEatBlankLineCheckbox.AutoSize = true;
			this.uOutliningEatBlankLineCheckbox.Location = new System.Drawing.Point(24, 76);
			this.uOutliningEatBlankLineCheckbox.Text = "Hide the blank line after a doc comment";
			// 
			// uOutlineAttrOnOpenDocCheckBox
			// 
			this.uOutlineAttrOnOpenDocCheckBox.AutoSize = true;
			this.uOutlineAttrOnOpenDocCheckBox.Location = new System.Drawing.Point(24, 98);
			this.uOutlineAttrOnOpenDocCheckBox.Text = "Hide attributes when a file opens";
			// 
			// uOutlineAttrTrimBlanksCheckBox
			// 
			this.uOutlineAttrTrimBlanksCheckBox.AutoSize = true;
			this.uOutlineAttrTrimBlanksCheckBox.Location = new System.Drawing.Point(24, 120);
			this.uOutlineAttrTrimBlanksCheckBox.Text = "Hide blank lines around attributes";
			// 
			// label59
			// 
			this.label59.AutoSize = true;
			this.label59.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.label59.Location = new System.Drawing.Point(16, 152);
			this.label59.Text = "Copy as Text";
			// 
			// uCbStripIndentCheckBox
			// 
			this.uCbStripIndentCheckBox.AutoSize = true;
			this.uCbStripIndentCheckBox.Location = new System.Drawing.Point(24, 172);
			this.uCbStripIndentCheckBox.Text = "Remove the common indent";
			// 
			// checkBoxPanel1
			// 
			this.checkBoxPanel1.Controls.Add(this.uCbTabSizeCheckBox);
			this.checkBoxPanel1.Controls.Add(this.label10);
			this.checkBoxPanel1.Controls.Add(this.uCbTabSizeTextBox);
			this.checkBoxPanel1.Location = new System.Drawing.Point(24, 194);
			this.checkBoxPanel1.Size = new System.Drawing.Size(360, 26);
			// 
			// uCbTabSizeCheckBox
			// 
			this.uCbTabSizeCheckBox.AutoSize = true;
			this.uCbTabSizeCheckBox.Location = new System.Drawing.Point(0, 3);
			this.uCbTabSizeCheckBox.Text = "Convert tabs to spaces";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(200, 5);
			this.label10.Text = "Tab size:";
			// 
			// uCbTabSizeTextBox
			// 
			this.uCbTabSizeTextBox.Location = new System.Drawing.Point(260, 2);
			this.uCbTabSizeTextBox.Size = new System.Drawing.Size(40, 20);
			// 
			// label60
			// 
			this.label60.AutoSize = true;
			this.label60.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.label60.Location = new System.Drawing.Point(16, 232);
			this.label60.Text = "Implement/Declare C++ method";
			// 
			// uImAddDocCommentCheckBox
			// 
			this.uImAddDocCommentCheckBox.AutoSize = true;
			this.uImAddDocCommentCheckBox.Location = new System.Drawing.Point(24, 252);
			this.uImAddDocCommentCheckBox.Text = "Add a doc comment to the new method";
			// 
			// uImSwitchTONewCodeCheckBox
			// 
			this.uImSwitchTONewCodeCheckBox.AutoSize = true;
			this.uImSwitchTONewCodeCheckBox.Location = new System.Drawing.Point(24, 274);
			this.uImSwitchTONewCodeCheckBox.Text = "Switch to the new code";
			// 
			// label64
			// 
			this.label64.AutoSize = true;
			this.label64.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.label64.Location = new System.Drawing.Point(16, 306);
			this.label64.Text = "Align code into columns";
			// 
			// uColumniseMinWhitespace
			// 
			this.uColumniseMinWhitespace.AutoSize = true;
			this.uColumniseMinWhitespace.Location = new System.Drawing.Point(24, 326);
			this.uColumniseMinWhitespace.Text = "Minimise the whitespace between columns";
			// 
			// label61
			// 
			this.label61.AutoSize = true;
			this.label61.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.label61.Location = new System.Drawing.Point(404, 12);
			this.label61.Text = "Create accessors and properties";
			// 
			// checkBoxPanel4
			// 
			this.checkBoxPanel4.Controls.Add(this.label19);
			this.checkBoxPanel4.Controls.Add(this.uCpaNamingStyleCombo);
			this.checkBoxPanel4.Location = new System.Drawing.Point(412, 32);
			this.checkBoxPanel4.Size = new System.Drawing.Size(370, 26);
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point(0, 5);
			this.label19.Text = "Member variable naming:";
			// 
			// uCpaNamingStyleCombo
			// 
			this.uCpaNamingStyleCombo.Items.AddRange(new object[] {
			"varName",
			"mVarName",
			"m_varName",
			"_varName"});
			this.uCpaNamingStyleCombo.Location = new System.Drawing.Point(170, 2);
			this.uCpaNamingStyleCombo.Size = new System.Drawing.Size(190, 21);
			// 
			// uCpaAccessMethodGroup
			// 
			this.uCpaAccessMethodGroup.Controls.Add(this.uCpaAccessMethodNameLabel);
			this.uCpaAccessMethodGroup.Controls.Add(this.uCpaMethodStyleCombo);
			this.uCpaAccessMethodGroup.Location = new System.Drawing.Point(412, 62);
			this.uCpaAccessMethodGroup.Size = new System.Drawing.Size(370, 26);
			// 
			// uCpaAccessMethodNameLabel
			// 
			this.uCpaAccessMethodNameLabel.AutoSize = true;
			this.uCpaAccessMethodNameLabel.Location = new System.Drawing.Point(0, 5);
			this.uCpaAccessMethodNameLabel.Text = "Accessor method names:";
			// 
			// uCpaMethodStyleCombo
			// 
			this.uCpaMethodStyleCombo.Items.AddRange(new object[] {
			"GetVarName,SetVarName",
			"getVarName,setVarName",
			"VarName,SetVarName"});
			this.uCpaMethodStyleCombo.Location = new System.Drawing.Point(170, 2);
			this.uCpaMethodStyleCombo.Size = new System.Drawing.Size(190, 21);
			// 
			// checkBoxPanel5
			// 
			this.checkBoxPanel5.Controls.Add(this.uCpaParameterNameLabel);
			this.checkBoxPanel5.Controls.Add(this.uCpaParamStyleCombo);
			this.checkBoxPanel5.Location = new System.Drawing.Point(412, 92);
			this.checkBoxPanel5.Size = new System.Drawing.Size(370, 26);
			// 
			// uCpaParameterNameLabel
			// 
			this.uCpaParameterNameLabel.AutoSize = true;
			this.uCpaParameterNameLabel.Location = new System.Drawing.Point(0, 5);
			this.uCpaParameterNameLabel.Text = "Setter parameter name:";
			// 
			// uCpaParamStyleCombo
			// 
			this.uCpaParamStyleCombo.Items.AddRange(new object[] {
			"varName",
			"value",
			"newVarName"});
			this.uCpaParamStyleCombo.Location = new System.Drawing.Point(170, 2);
			this.uCpaParamStyleCombo.Size = new System.Drawing.Size(190, 21);
			// 
			// uCpaMultiLineAutoProp
			// 
			this.uCpaMultiLineAutoProp.AutoSize = true;
			this.uCpaMultiLineAutoProp.Location = new System.Drawing.Point(412, 126);
			this.uCpaMultiLineAutoProp.Text = "Put auto-properties on several lines";
			// 
			// uCpaUseThis
			// 
			this.uCpaUseThis.AutoSize = true;
			this.uCpaUseThis.Location = new System.Drawing.Point(412, 148);
			this.uCpaUseThis.Text = "Use 'this' to refer to members";
			// 
			// uCpaUseLambda
			// 
			this.uCpaUseLambda.AutoSize = true;
			this.uCpaUseLambda.Location = new System.Drawing.Point(412, 170);
			this.uCpaUseLambda.Text = "Use lambda (=>) bodies for accessors";
			// 
			// uDocGeneralTab
			// 
			this.uDocGeneralTab.Controls.Add(this.label41);
			this.uDocGeneralTab.Controls.Add(this.uThisNamingComboBox);
			this.uDocGeneralTab.Controls.Add(this.label47);
			this.uDocGeneralTab.Controls.Add(this.uAccessLevelCombo);
			this.uDocGeneralTab.Controls.Add(this.label48);
			this.uDocGeneralTab.Controls.Add(this.uAccessCmdsCombo);
			this.uDocGeneralTab.Controls.Add(this.label37);
			this.uDocGeneralTab.Controls.Add(this.uDateFormatTextBox);
			this.uDocGeneralTab.Controls.Add(this.label38);
			this.uDocGeneralTab.Controls.Add(this.uDateCultureCombo);
			this.uDocGeneralTab.Controls.Add(this.uAddAuthorCheckBox);
			this.uDocGeneralTab.Controls.Add(this.uAddDateCheckBox);
			this.uDocGeneralTab.Controls.Add(this.label42);
			this.uDocGeneralTab.Controls.Add(this.uDeleteInvalidsCombo);
			this.uDocGeneralTab.Controls.Add(this.uDeleteIllegalBlockOption);
			this.uDocGeneralTab.Controls.Add(this.uRemoveExceptionsOption);
			this.uDocGeneralTab.Controls.Add(this.uDocAllAddFileHeaderCheckBox);
			this.uDocGeneralTab.Controls.Add(this.uAutoDocReplsCheckBox);
			this.uDocGeneralTab.Controls.Add(this.uSpecialCaseOverridesHeading);
			this.uDocGeneralTab.Controls.Add(this.uDuplicateBaseDocsCheckBox);
			this.uDocGeneralTab.Controls.Add(this.label35);
			this.uDocGeneralTab.Controls.Add(this.uSeeAlsoForBasesCheckBox);
			this.uDocGeneralTab.Controls.Add(this.uSuppressForBasesCheckBox);
			this.uDocGeneralTab.Controls.Add(this.label36);
			this.uDocGeneralTab.Controls.Add(this.uSeeAlsoForOverridesCheckBox);
			this.uDocGeneralTab.Controls.Add(this.uSuppressForOverridesCheckBox);
			this.uDocGeneralTab.Controls.Add(this.uDocXmlOptionsGroup);
			this.uDocGeneralTab.Text = "Doc General";
			// 
			// label41
			// 
			this.label41.AutoSize = true;
			this.label41.Location = new System.Drawing.Point(16, 19);
			this.label41.Text = "Refer to 'this' object as:";
			// 
			// uThisNamingComboBox
			// 
			this.uThisNamingComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.uThisNamingComboBox.Items.AddRange(new object[] {
			"the object",
			"this instance",
			"the class name",
			"the namespace and class name"});
			this.uThisNamingComboBox.Location = new System.Drawing.Point(200, 16);
			this.uThisNamingComboBox.Size = new System.Drawing.Size(200, 21);
			// 
			// label47
			// 
			this.label47.AutoSize = true;
			this.label47.Location = new System.Drawing.Point(16, 49);
			this.label47.Text = "Document access levels:";
			// 
			// uAccessLevelCombo
			// 
			this.uAccessLevelCombo.Items.AddRange(new object[] {
			"all",
			"public",
			"public,protected",
			"public,protected,internal"});
			this.uAccessLevelCombo.Location = new System.Drawing.Point(200, 46);
			this.uAccessLevelCombo.Size = new System.Drawing.Size(200, 21);
			// 
			// label48
			// 
			this.label48.AutoSize = true;
			this.label48.Location = new System.Drawing.Point(16, 79);
			this.label48.Text = "Access levels apply to:";
			// 
			// uAccessCmdsCombo
			// 
			this.uAccessCmdsCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.uAccessCmdsCombo.Items.AddRange(new object[] {
			"Document-all commands only",
			"all commands"});
			this.uAccessCmdsCombo.Location = new System.Drawing.Point(200, 76);
			this.uAccessCmdsCombo.Size = new System.Drawing.Size(200, 21);
			// 
			// label37
			// 
			this.label37.AutoSize = true;
			this.label37.Location = new System.Drawing.Point(16, 109);
			this.label37.Text = "Date format:";
			// 
			// uDateFormatTextBox
			// 
			this.uDateFormatTextBox.Location = new System.Drawing.Point(200, 106);
			this.uDateFormatTextBox.Size = new System.Drawing.Size(200, 20);
			// 
			// label38
			// 
			this.label38.AutoSize = true;
			this.label38.Location = new System.Drawing.Point(16, 139);
			this.label38.Text = "Date culture:";
			// 
			// uDateCultureCombo
			// 
			this.uDateCultureCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.uDateCultureCombo.Location = new System.Drawing.Point(200, 136);
			this.uDateCultureCombo.Size = new System.Drawing.Size(200, 21);
			// 
			// uAddAuthorCheckBox
			// 
			this.uAddAuthorCheckBox.AutoSize = true;
			this.uAddAuthorCheckBox.Location = new System.Drawing.Point(16, 168);
			this.uAddAuthorCheckBox.Text = "Add the author";
			// 
			// uAddDateCheckBox
			// 
			this.uAddDateCheckBox.AutoSize = true;
			this.uAddDateCheckBox.Location = new System.Drawing.Point(200, 168);
			this.uAddDateCheckBox.Text = "Add the date";
			// 
			// label42
			// 
			this.label42.AutoSize = true;
			this.label42.Location = new System.Drawing.Point(16, 199);
			this.label42.Text = "Invalid entries:";
			// 
			// uDeleteInvalidsCombo
			// 
			this.uDeleteInvalidsCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.uDeleteInvalidsCombo.Items.AddRange(new object[] {
			"Keep them",
			"Delete them immediately"});
			this.uDeleteInvalidsCombo.Location = new System.Drawing.Point(200, 196);
			this.uDeleteInvalidsCombo.Size = new System.Drawing.Size(200, 21);
			// 
			// uDeleteIllegalBlockOption
			// 
			this.uDeleteIllegalBlockOption.AutoSize = true;
			this.uDeleteIllegalBlockOption.Location = new System.Drawing.Point(16, 226);
			this.uDeleteIllegalBlockOption.Text = "Replace comment blocks that do not suit the style";
			// 
			// uRemoveExceptionsOption
			// 
			this.uRemoveExceptionsOption.AutoSize = true;
			this.uRemoveExceptionsOption.Location = new System.Drawing.Point(16, 248);
			this.uRemoveExceptionsOption.Text = "Remove exception entries that no longer apply";
			// 
			// uDocAllAddFileHeaderCheckBox
			// 
			this.uDocAllAddFileHeaderCheckBox.AutoSize = true;
			this.uDocAllAddFileHeaderCheckBox.Location = new System.Drawing.Point(16, 270);
			this.uDocAllAddFileHeaderCheckBox.Text = "Document-all adds a file header comment";
			// 
			// uAutoDocReplsCheckBox
			// 
			this.uAutoDocReplsCheckBox.AutoSize = true;
			this.uAutoDocReplsCheckBox.Location = new System.Drawing.Point(16, 292);
			this.uAutoDocReplsCheckBox.Text = "Apply the replacements to generated text";
			this.uAutoDocReplsCheckBox.CheckedChanged += new System.EventHandler(this.AutoDocReplsCheckBox_CheckedChanged);
			// 
			// uSpecialCaseOverridesHeading
			// 
			this.uSpecialCaseOverridesHeading.AutoSize = true;
			this.uSpecialCaseOverridesHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.uSpecialCaseOverridesHeading.Location = new System.Drawing.Point(420, 12);
			this.uSpecialCaseOverridesHeading.Text = "Base classes and overrides";
			// 
			// uDuplicateBaseDocsCheckBox
			// 
			this.uDuplicateBaseDocsCheckBox.AutoSize = true;
			this.uDuplicateBaseDocsCheckBox.Location = new System.Drawing.Point(428, 32);
			this.uDuplicateBaseDocsCheckBox.Text = "Copy the base class documentation";
			// 
			// label35
			// 
			this.label35.AutoSize = true;
			this.label35.Location = new System.Drawing.Point(428, 58);
			this.label35.Text = "For members of base classes:";
			// 
			// uSeeAlsoForBasesCheckBox
			// 
			this.uSeeAlsoForBasesCheckBox.AutoSize = true;
			this.uSeeAlsoForBasesCheckBox.Location = new System.Drawing.Point(436, 76);
			this.uSeeAlsoForBasesCheckBox.Text = "Add a reference to the base";
			// 
			// uSuppressForBasesCheckBox
			// 
			this.uSuppressForBasesCheckBox.AutoSize = true;
			this.uSuppressForBasesCheckBox.Location = new System.Drawing.Point(436, 98);
			this.uSuppressForBasesCheckBox.Text = "Only write a summary";
			// 
			// label36
			// 
			this.label36.AutoSize = true;
			this.label36.Location = new System.Drawing.Point(428, 126);
			this.label36.Text = "For overrides:";
			// 
			// uSeeAlsoForOverridesCheckBox
			// 
			this.uSeeAlsoForOverridesCheckBox.AutoSize = true;
			this.uSeeAlsoForOverridesCheckBox.Location = new System.Drawing.Point(436, 144);
			this.uSeeAlsoForOverridesCheckBox.Text = "Add a reference to the base";
			// 
			// uSuppressForOverridesCheckBox
			// 
			this.uSuppressForOverridesCheckBox.AutoSize = true;
			this.uSuppressForOverridesCheckBox.Location = new System.Drawing.Point(436, 166);
			this.uSuppressForOverridesCheckBox.Text = "Only write a summary";
			// 
			// uDocXmlOptionsGroup
			// 
			this.uDocXmlOptionsGroup.Controls.Add(this.label92);
			this.uDocXmlOptionsGroup.Controls.Add(this.uOverrideSeeInheritComboBox);
			this.uDocXmlOptionsGroup.Controls.Add(this.uStyleCopCheckBox);
			this.uDocXmlOptionsGroup.Location = new System.Drawing.Point(420, 196);
			this.uDocXmlOptionsGroup.Size = new System.Drawing.Size(360, 56);
			// 
			// label92
			// 
			this.label92.AutoSize = true;
			this.label92.Location = new System.Drawing.Point(8, 5);
			this.label92.Text = "DocXml: refer to the base with";
			// 
			// uOverrideSeeInheritComboBox
			// 
			this.uOverrideSeeInheritComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.uOverrideSeeInheritComboBox.Items.AddRange(new object[] {
			"seealso",
			"inheritdoc"});
			this.uOverrideSeeInheritComboBox.Location = new System.Drawing.Point(200, 2);
			this.uOverrideSeeInheritComboBox.Size = new System.Drawing.Size(120, 21);
			// 
			// uStyleCopCheckBox
			// 
			this.uStyleCopCheckBox.AutoSize = true;
			this.uStyleCopCheckBox.Location = new System.Drawing.Point(8, 32);
			this.uStyleCopCheckBox.Text = "StyleCop-compatible text";
			// 
			// uDocBlockStyleTab
			// 
			this.uDocBlockStyleTab.Controls.Add(this.uCommentBlockStyleHeading);
			this.uDocBlockStyleTab.Controls.Add(this.label1);
			this.uDocBlockStyleTab.Controls.Add(this.uCommentStyleCombo);
			this.uDocBlockStyleTab.Controls.Add(this.label4);
			this.uDocBlockStyleTab.Controls.Add(this.uSeparatorComboBox);
			this.uDocBlockStyleTab.Controls.Add(this.label3);
			this.uDocBlockStyleTab.Controls.Add(this.uBlankLineComboBox);
			this.uDocBlockStyleTab.Controls.Add(this.label52);
			this.uDocBlockStyleTab.Controls.Add(this.uSeparatorBComboBox);
			this.uDocBlockStyleTab.Controls.Add(this.checkBoxPanel6);
			this.uDocBlockStyleTab.Controls.Add(this.checkBoxPanel3);
			this.uDocBlockStyleTab.Controls.Add(this.uCommentLocationLabel);
			this.uDocBlockStyleTab.Controls.Add(this.uCommentLocationOption);
			this.uDocBlockStyleTab.Controls.Add(this.label8);
			this.uDocBlockStyleTab.Controls.Add(this.uSimpleOneLinersCheckBox);
			this.uDocBlockStyleTab.Controls.Add(this.uLineCommentOnSameLine);
			this.uDocBlockStyleTab.Controls.Add(this.label26);
			this.uDocBlockStyleTab.Controls.Add(this.uSLCPrefixComboBox);
			this.uDocBlockStyleTab.Controls.Add(this.label27);
			this.uDocBlockStyleTab.Controls.Add(this.uSLCSuffixComboBox);
			this.uDocBlockStyleTab.Controls.Add(this.label30);
			this.uDocBlockStyleTab.Controls.Add(this.uSLCMinColumnField);
			this.uDocBlockStyleTab.Controls.Add(this.label53);
			this.uDocBlockStyleTab.Controls.Add(this.uPreviewTextBox1);
			this.uDocBlockStyleTab.Controls.Add(this.uPreviewPicture1);
			this.uDocBlockStyleTab.Text = "Doc Block Style";
			// 
			// uCommentBlockStyleHeading
			// 
			this.uCommentBlockStyleHeading.AutoSize = true;
			this.uCommentBlockStyleHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.uCommentBlockStyleHeading.Location = new System.Drawing.Point(16, 12);
			this.uCommentBlockStyleHeading.Text = "Comment block style";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(16, 37);
			this.label1.Text = "Comment style:";
			// 
			// uCommentStyleCombo
			// 
			this.uCommentStyleCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.uCommentStyleCombo.Items.AddRange(new object[] {
			"DocXml",
			"Doxygen (\\ commands)",
			"JavaDoc (@ commands)",
			"JSDoc",
			"Natural"});
			this.uCommentStyleCombo.Location = new System.Drawing.Point(130, 34);
			this.uCommentStyleCombo.Size = new System.Drawing.Size(200, 21);
			this.uCommentStyleCombo.SelectedIndexChanged += new System.EventHandler(this.CommentStyleCombo_SelectedIndexChanged);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(16, 67);
			this.label4.Text = "First line:";
			// 
			// uSeparatorComboBox
			// 
			this.uSeparatorComboBox.Items.AddRange(new object[] {
			"////////////////////////////////////////////////////////////////////////////////////////////////////",
			"/**",
			"(None)"});
			this.uSeparatorComboBox.Location = new System.Drawing.Point(130, 64);
			this.uSeparatorComboBox.Size = new System.Drawing.Size(250, 21);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(16, 97);
			this.label3.Text = "Line prefix:";
			// 
			// uBlankLineComboBox
			// 
			this.uBlankLineComboBox.Items.AddRange(new object[] {
			"/// ",
			" * ",
			"// ",
			"(None)"});
			this.uBlankLineComboBox.Location = new System.Drawing.Point(130, 94);
			this.uBlankLineComboBox.Size = new System.Drawing.Size(250, 21);
			// 
			// label52
			// 
			this.label52.AutoSize = true;
			this.label52.Location = new System.Drawing.Point(16, 127);
			this.label52.Text = "Last line:";
			// 
			// uSeparatorBComboBox
			// 
			this.uSeparatorBComboBox.Items.AddRange(new object[] {
			"////////////////////////////////////////////////////////////////////////////////////////////////////",
			" */",
			"(None)"});
			this.uSeparatorBComboBox.Location = new System.Drawing.Point(130, 124);
			this.uSeparatorBComboBox.Size = new System.Drawing.Size(250, 21);
			// 
			// checkBoxPanel6
			// 
			this.checkBoxPanel6.Controls.Add(this.uClipSepsCheckBox);
			this.checkBoxPanel6.Controls.Add(this.uClipSepsField);
			this.checkBoxPanel6.Location = new System.Drawing.Point(16, 154);
			this.checkBoxPanel6.Size = new System.Drawing.Size(370, 26);
			// 
			// uClipSepsCheckBox
			// 
			this.uClipSepsCheckBox.AutoSize = true;
			this.uClipSepsCheckBox.Location = new System.Drawing.Point(0, 3);
			this.uClipSepsCheckBox.Text = "Clip separator lines at column";
			// 
			// uClipSepsField
			// 
			this.uClipSepsField.Location = new System.Drawing.Point(200, 2);
			this.uClipSepsField.Size = new System.Drawing.Size(40, 20);
			// 
			// checkBoxPanel3
			// 
			this.checkBoxPanel3.Controls.Add(this.uBlanksAboveCheckBox);
			this.checkBoxPanel3.Controls.Add(this.label14);
			this.checkBoxPanel3.Controls.Add(this.uBlanksAboveTextBox);
			this.checkBoxPanel3.Controls.Add(this.label15);
			this.checkBoxPanel3.Controls.Add(this.uBlanksBelowTextBox);
			this.checkBoxPanel3.Controls.Add(this.label16);
			this.checkBoxPanel3.Controls.Add(this.uBlanksAfterRegionTextBox);
			this.checkBoxPanel3.Controls.Add(this.label76);
			this.checkBoxPanel3.Controls.Add(this.uBlanksAfterScopeField);
			this.checkBoxPanel3.Location = new System.Drawing.Point(404, 12);
			this.checkBoxPanel3.Size = new System.Drawing.Size(380, 80);
			// 
			// uBlanksAboveCheckBox
			// 
			this.uBlanksAboveCheckBox.AutoSize = true;
			this.uBlanksAboveCheckBox.Location = new System.Drawing.Point(0, 0);
			this.uBlanksAboveCheckBox.Text = "Blank lines around doc comments";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(16, 29);
			this.label14.Text = "Above:";
			// 
			// uBlanksAboveTextBox
			// 
			this.uBlanksAboveTextBox.Location = new System.Drawing.Point(130, 26);
			this.uBlanksAboveTextBox.Size = new System.Drawing.Size(30, 20);
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(190, 29);
			this.label15.Text = "Below:";
			// 
			// uBlanksBelowTextBox
			// 
			this.uBlanksBelowTextBox.Location = new System.Drawing.Point(310, 26);
			this.uBlanksBelowTextBox.Size = new System.Drawing.Size(30, 20);
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(16, 57);
			this.label16.Text = "After #region:";
			// 
			// uBlanksAfterRegionTextBox
			// 
			this.uBlanksAfterRegionTextBox.Location = new System.Drawing.Point(130, 54);
			this.uBlanksAfterRegionTextBox.Size = new System.Drawing.Size(30, 20);
			// 
			// label76
			// 
			this.label76.AutoSize = true;
			this.label76.Location = new System.Drawing.Point(190, 57);
			this.label76.Text = "After a scope's {:";
			// 
			// uBlanksAfterScopeField
			// 
			this.uBlanksAfterScopeField.Location = new System.Drawing.Point(310, 54);
			this.uBlanksAfterScopeField.Size = new System.Drawing.Size(30, 20);
			// 
			// uCommentLocationLabel
			// 
			this.uCommentLocationLabel.AutoSize = true;
			this.uCommentLocationLabel.Location = new System.Drawing.Point(404, 109);
			this.uCommentLocationLabel.Text = "Place comments:";
			// 
			// uCommentLocationOption
			// 
			this.uCommentLocationOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.uCommentLocationOption.Items.AddRange(new object[] {
			"Above the declaration",
			"Below the declaration",
			"Inside the scope"});
			this.uCommentLocationOption.Location = new System.Drawing.Point(534, 106);
			this.uCommentLocationOption.Size = new System.Drawing.Size(240, 21);
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.label8.Location = new System.Drawing.Point(404, 140);
			this.label8.Text = "Single-line comments";
			// 
			// uSimpleOneLinersCheckBox
			// 
			this.uSimpleOneLinersCheckBox.AutoSize = true;
			this.uSimpleOneLinersCheckBox.Location = new System.Drawing.Point(412, 160);
			this.uSimpleOneLinersCheckBox.Text = "Use a simple format for one-line comments";
			// 
			// uLineCommentOnSameLine
			// 
			this.uLineCommentOnSameLine.AutoSize = true;
			this.uLineCommentOnSameLine.Location = new System.Drawing.Point(412, 182);
			this.uLineCommentOnSameLine.Text = "Put them on the same line as the code";
			// 
			// label26
			// 
			this.label26.AutoSize = true;
			this.label26.Location = new System.Drawing.Point(412, 211);
			this.label26.Text = "Prefix:";
			// 
			// uSLCPrefixComboBox
			// 
			this.uSLCPrefixComboBox.Items.AddRange(new object[] {
			"///< ",
			"//!< ",
			"/**< "});
			this.uSLCPrefixComboBox.Location = new System.Drawing.Point(470, 208);
			this.uSLCPrefixComboBox.Size = new System.Drawing.Size(80, 21);
			// 
			// label27
			// 
			this.label27.AutoSize = true;
			this.label27.Location = new System.Drawing.Point(580, 211);
			this.label27.Text = "Suffix:";
			// 
			// uSLCSuffixComboBox
			// 
			this.uSLCSuffixComboBox.Items.AddRange(new object[] {
			"(None)",
			" */"});
			this.uSLCSuffixComboBox.Location = new System.Drawing.Point(640, 208);
			this.uSLCSuffixComboBox.Size = new System.Drawing.Size(80, 21);
			// 
			// label30
			// 
			this.label30.AutoSize = true;
			this.label30.Location = new System.Drawing.Point(412, 241);
			this.label30.Text = "At or after column:";
			// 
			// uSLCMinColumnField
			// 
			this.uSLCMinColumnField.Location = new System.Drawing.Point(534, 238);
			this.uSLCMinColumnField.Size = new System.Drawing.Size(40, 20);
			// 
			// label53
			// 
			this.label53.AutoSize = true;
			this.label53.Location = new System.Drawing.Point(16, 272);
			this.label53.Text = "Preview:";
			// 
			// uPreviewTextBox1
			// 
			this.uPreviewTextBox1.Font = new System.Drawing.Font("Courier New", 8.25F);
			this.uPreviewTextBox1.Location = new System.Drawing.Point(16, 290);
			this.uPreviewTextBox1.Multiline = true;
			this.uPreviewTextBox1.ReadOnly = true;
			this.uPreviewTextBox1.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.uPreviewTextBox1.Size = new System.Drawing.Size(720, 210);
			this.uPreviewTextBox1.WordWrap = false;
			// 
			// uPreviewPicture1
			// 
			this.uPreviewPicture1.Location = new System.Drawing.Point(744, 290);
			this.uPreviewPicture1.Size = new System.Drawing.Size(32, 32);
			// 
			// uDocBlockFormatTab
			// 
			this.uDocBlockFormatTab.Controls.Add(this.uDocEntryFormatHeading);
			this.uDocBlockFormatTab.Controls.Add(this.label75);
			this.uDocBlockFormatTab.Controls.Add(this.uEntryFollowTagComboBox);
			this.uDocBlockFormatTab.Controls.Add(this.label11);
			this.uDocBlockFormatTab.Controls.Add(this.uEntryFollowNewlineComboBox);
			this.uDocBlockFormatTab.Controls.Add(this.label33);
			this.uDocBlockFormatTab.Controls.Add(this.uEntryFollowBodyComboBox);
			this.uDocBlockFormatTab.Controls.Add(this.uEntrySuppressNewlines);
			this.uDocBlockFormatTab.Controls.Add(this.label74);
			this.uDocBlockFormatTab.Controls.Add(this.label7);
			this.uDocBlockFormatTab.Controls.Add(this.uGroupFollowTagComboBox);
			this.uDocBlockFormatTab.Controls.Add(this.label28);
			this.uDocBlockFormatTab.Controls.Add(this.uGroupFollowNewlineComboBox);
			this.uDocBlockFormatTab.Controls.Add(this.label34);
			this.uDocBlockFormatTab.Controls.Add(this.uGroupFollowBodyComboBox);
			this.uDocBlockFormatTab.Controls.Add(this.uGroupSuppressNewlines);
			this.uDocBlockFormatTab.Controls.Add(this.uAlignBlockStartColumnCheckBox);
			this.uDocBlockFormatTab.Controls.Add(this.checkBoxPanel2);
			this.uDocBlockFormatTab.Controls.Add(this.uBlanksBetweenEntriesCheckBox);
			this.uDocBlockFormatTab.Controls.Add(this.uDoxyJavaGroup);
			this.uDocBlockFormatTab.Controls.Add(this.label29);
			this.uDocBlockFormatTab.Controls.Add(this.label31);
			this.uDocBlockFormatTab.Controls.Add(this.uSingleFollowTagComboBox);
			this.uDocBlockFormatTab.Controls.Add(this.label72);
			this.uDocBlockFormatTab.Controls.Add(this.uSingleFollowBodyComboBox);
			this.uDocBlockFormatTab.Controls.Add(this.uQuickSetupButton2);
			this.uDocBlockFormatTab.Controls.Add(this.label57);
			this.uDocBlockFormatTab.Controls.Add(this.uPreviewTextBox2);
			this.uDocBlockFormatTab.Controls.Add(this.uPreviewPicture2);
			this.uDocBlockFormatTab.Text = "Doc Block Format";
			// 
			// uDocEntryFormatHeading
			// 
			this.uDocEntryFormatHeading.AutoSize = true;
			this.uDocEntryFormatHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.uDocEntryFormatHeading.Location = new System.Drawing.Point(16, 12);
			this.uDocEntryFormatHeading.Text = "Entries (summary, remarks...)";
			// 
			// label75
			// 
			this.label75.AutoSize = true;
			this.label75.Location = new System.Drawing.Point(24, 35);
			this.label75.Text = "Follow the tag with:";
			// 
			// uEntryFollowTagComboBox
			// 
			this.uEntryFollowTagComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.uEntryFollowTagComboBox.Location = new System.Drawing.Point(170, 32);
			this.uEntryFollowTagComboBox.Size = new System.Drawing.Size(230, 21);
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(24, 62);
			this.label11.Text = "On following lines:";
			// 
			// uEntryFollowNewlineComboBox
			// 
			this.uEntryFollowNewlineComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.uEntryFollowNewlineComboBox.Location = new System.Drawing.Point(170, 59);
			this.uEntryFollowNewlineComboBox.Size = new System.Drawing.Size(230, 21);
			// 
			// label33
			// 
			this.label33.AutoSize = true;
			this.label33.Location = new System.Drawing.Point(24, 89);
			this.label33.Text = "Follow the text with:";
			// 
			// uEntryFollowBodyComboBox
			// 
			this.uEntryFollowBodyComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.uEntryFollowBodyComboBox.Location = new System.Drawing.Point(170, 86);
			this.uEntryFollowBodyComboBox.Size = new System.Drawing.Size(230, 21);
			// 
			// uEntrySuppressNewlines
			// 
			this.uEntrySuppressNewlines.AutoSize = true;
			this.uEntrySuppressNewlines.Location = new System.Drawing.Point(24, 112);
			this.uEntrySuppressNewlines.Text = "Keep single-line entries on one line";
			// 
			// label74
			// 
			this.label74.AutoSize = true;
			this.label74.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.label74.Location = new System.Drawing.Point(16, 140);
			this.label74.Text = "Groups (param...)";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(24, 163);
			this.label7.Text = "Follow the tag with:";
			// 
			// uGroupFollowTagComboBox
			// 
			this.uGroupFollowTagComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.uGroupFollowTagComboBox.Location = new System.Drawing.Point(170, 160);
			this.uGroupFollowTagComboBox.Size = new System.Drawing.Size(230, 21);
			// 
			// label28
			// 
			this.label28.AutoSize = true;
			this.label28.Location = new System.Drawing.Point(24, 190);
			this.label28.Text = "On following lines:";
			// 
			// uGroupFollowNewlineComboBox
			// 
			this.uGroupFollowNewlineComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.uGroupFollowNewlineComboBox.Location = new System.Drawing.Point(170, 187);
			this.uGroupFollowNewlineComboBox.Size = new System.Drawing.Size(230, 21);
			// 
			// label34
			// 
			this.label34.AutoSize = true;
			this.label34.Location = new System.Drawing.Point(24, 217);
			this.label34.Text = "Follow the text with:";
			// 
			// uGroupFollowBodyComboBox
			// 
			this.uGroupFollowBodyComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.uGroupFollowBodyComboBox.Location = new System.Drawing.Point(170, 214);
			this.uGroupFollowBodyComboBox.Size = new System.Drawing.Size(230, 21);
			// 
			// uGroupSuppressNewlines
			// 
			this.uGroupSuppressNewlines.AutoSize = true;
			this.uGroupSuppressNewlines.Location = new System.Drawing.Point(24, 240);
			this.uGroupSuppressNewlines.Text = "Keep single-line entries on one line";
			// 
			// uAlignBlockStartColumnCheckBox
			// 
			this.uAlignBlockStartColumnCheckBox.AutoSize = true;
			this.uAlignBlockStartColumnCheckBox.Location = new System.Drawing.Point(24, 262);
			this.uAlignBlockStartColumnCheckBox.Text = "Align the text of the group's entries";
			// 
			// checkBoxPanel2
			// 
			this.checkBoxPanel2.Controls.Add(this.uWordWrapCheckBox);
			this.checkBoxPanel2.Controls.Add(this.uWordWrapColumnTextBox);
			this.checkBoxPanel2.Controls.Add(this.label13);
			this.checkBoxPanel2.Controls.Add(this.uWordWrapTypeComboBox);
			this.checkBoxPanel2.Location = new System.Drawing.Point(420, 12);
			this.checkBoxPanel2.Size = new System.Drawing.Size(360, 54);
			// 
			// uWordWrapCheckBox
			// 
			this.uWordWrapCheckBox.AutoSize = true;
			this.uWordWrapCheckBox.Location = new System.Drawing.Point(0, 3);
			this.uWordWrapCheckBox.Text = "Word wrap at column";
			// 
			// uWordWrapColumnTextBox
			// 
			this.uWordWrapColumnTextBox.Location = new System.Drawing.Point(150, 2);
			this.uWordWrapColumnTextBox.Size = new System.Drawing.Size(40, 20);
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(16, 32);
			this.label13.Text = "Measure the column:";
			// 
			// uWordWrapTypeComboBox
			// 
			this.uWordWrapTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.uWordWrapTypeComboBox.Items.AddRange(new object[] {
			"relative to the comment start",
			"at an absolute column"});
			this.uWordWrapTypeComboBox.Location = new System.Drawing.Point(150, 29);
			this.uWordWrapTypeComboBox.Size = new System.Drawing.Size(200, 21);
			// 
			// uBlanksBetweenEntriesCheckBox
			// 
			this.uBlanksBetweenEntriesCheckBox.AutoSize = true;
			this.uBlanksBetweenEntriesCheckBox.Location = new System.Drawing.Point(420, 74);
			this.uBlanksBetweenEntriesCheckBox.Text = "Blank line between entries";
			// 
			// uDoxyJavaGroup
			// 
			this.uDoxyJavaGroup.Controls.Add(this.label32);
			this.uDoxyJavaGroup.Controls.Add(this.uSuppressBriefTagCheckBox);
			this.uDoxyJavaGroup.Controls.Add(this.uIncludePrototypeCheckbox);
			this.uDoxyJavaGroup.Controls.Add(this.uDoxyFullClassDeclOption);
			this.uDoxyJavaGroup.Location = new System.Drawing.Point(420, 100);
			this.uDoxyJavaGroup.Size = new System.Drawing.Size(360, 88);
			// 
			// label32
			// 
			this.label32.AutoSize = true;
			this.label32.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.label32.Location = new System.Drawing.Point(0, 0);
			this.label32.Text = "Doxygen and JavaDoc";
			// 
			// uSuppressBriefTagCheckBox
			// 
			this.uSuppressBriefTagCheckBox.AutoSize = true;
			this.uSuppressBriefTagCheckBox.Location = new System.Drawing.Point(8, 20);
			this.uSuppressBriefTagCheckBox.Text = "Leave out the brief tag";
			this.uSuppressBriefTagCheckBox.CheckedChanged += new System.EventHandler(this.SuppressBriefTagCheckBox_CheckedChanged);
			// 
			// uIncludePrototypeCheckbox
			// 
			this.uIncludePrototypeCheckbox.AutoSize = true;
			this.uIncludePrototypeCheckbox.Location = new System.Drawing.Point(8, 42);
			this.uIncludePrototypeCheckbox.Text = "Include the prototype";
			this.uIncludePrototypeCheckbox.CheckedChanged += new System.EventHandler(this.IncludePrototypeCheckbox_CheckedChanged);
			// 
			// uDoxyFullClassDeclOption
			// 
			this.uDoxyFullClassDeclOption.AutoSize = true;
			this.uDoxyFullClassDeclOption.Location = new System.Drawing.Point(8, 64);
			this.uDoxyFullClassDeclOption.Text = "Use the full class declaration";
			// 
			// label29
			// 
			this.label29.AutoSize = true;
			this.label29.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.label29.Location = new System.Drawing.Point(420, 198);
			this.label29.Text = "Entries kept on one line";
			// 
			// label31
			// 
			this.label31.AutoSize = true;
			this.label31.Location = new System.Drawing.Point(428, 221);
			this.label31.Text = "Follow the tag with:";
			// 
			// uSingleFollowTagComboBox
			// 
			this.uSingleFollowTagComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.uSingleFollowTagComboBox.Location = new System.Drawing.Point(570, 218);
			this.uSingleFollowTagComboBox.Size = new System.Drawing.Size(210, 21);
			// 
			// label72
			// 
			this.label72.AutoSize = true;
			this.label72.Location = new System.Drawing.Point(428, 248);
			this.label72.Text = "Follow the text with:";
			// 
			// uSingleFollowBodyComboBox
			// 
			this.uSingleFollowBodyComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.uSingleFollowBodyComboBox.Location = new System.Drawing.Point(570, 245);
			this.uSingleFollowBodyComboBox.Size = new System.Drawing.Size(210, 21);
			// 
			// uQuickSetupButton2
			// 
			this.uQuickSetupButton2.Location = new System.Drawing.Point(660, 274);
			this.uQuickSetupButton2.Size = new System.Drawing.Size(120, 24);
			this.uQuickSetupButton2.Text = "Quick Setup...";
			this.uQuickSetupButton2.Click += new System.EventHandler(this.QuickSetupButton_Click);
			// 
			// label57
			// 
			this.label57.AutoSize = true;
			this.label57.Location = new System.Drawing.Point(16, 300);
			this.label57.Text = "Preview:";
			// 
			// uPreviewTextBox2
			// 
			this.uPreviewTextBox2.Font = new System.Drawing.Font("Courier New", 8.25F);
			this.uPreviewTextBox2.Location = new System.Drawing.Point(16, 318);
			this.uPreviewTextBox2.Multiline = true;
			this.uPreviewTextBox2.ReadOnly = true;
			this.uPreviewTextBox2.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.uPreviewTextBox2.Size = new System.Drawing.Size(720, 182);
			this.uPreviewTextBox2.WordWrap = false;
			// 
			// uPreviewPicture2
			// 
			this.uPreviewPicture2.Location = new System.Drawing.Point(744, 318);
			this.uPreviewPicture2.Size = new System.Drawing.Size(32, 32);
			// 
			// uDocAdvancedTab
			// 
			this.uDocAdvancedTab.Controls.Add(this.label79);
			this.uDocAdvancedTab.Controls.Add(this.label82);
			this.uDocAdvancedTab.Controls.Add(this.label80);
			this.uDocAdvancedTab.Controls.Add(this.label81);
			this.uDocAdvancedTab.Controls.Add(this.uAcronymButton);
			this.uDocAdvancedTab.Controls.Add(this.button1);
			this.uDocAdvancedTab.Controls.Add(this.button2);
			this.uDocAdvancedTab.Controls.Add(this.button3);
			this.uDocAdvancedTab.Controls.Add(this.button4);
			this.uDocAdvancedTab.Controls.Add(this.button5);
			this.uDocAdvancedTab.Controls.Add(this.button6);
			this.uDocAdvancedTab.Controls.Add(this.button7);
			this.uDocAdvancedTab.Controls.Add(this.uRulesGuideLink);
			this.uDocAdvancedTab.Controls.Add(this.linkLabel2);
			this.uDocAdvancedTab.Text = "Doc Advanced";
			// 
			// label79
			// 
			this.label79.Location = new System.Drawing.Point(16, 12);
			this.label79.Size = new System.Drawing.Size(760, 30);
			this.label79.Text = "Each button exports its part of the rules to a custom file in the last folder of the rules search path (General tab) and opens it for editing. A green button already has its custom file.";
			// 
			// label82
			// 
			this.label82.AutoSize = true;
			this.label82.Location = new System.Drawing.Point(16, 56);
			this.label82.Text = "Word lists for generated text:";
			// 
			// label80
			// 
			this.label80.AutoSize = true;
			this.label80.Location = new System.Drawing.Point(16, 178);
			this.label80.Text = "Comment block templates:";
			// 
			// label81
			// 
			this.label81.AutoSize = true;
			this.label81.Location = new System.Drawing.Point(16, 302);
			this.label81.Text = "Word rules:";
			// 
			// uAcronymButton
			// 
			this.uAcronymButton.Location = new System.Drawing.Point(24, 74);
			this.uAcronymButton.Size = new System.Drawing.Size(200, 24);
			this.uAcronymButton.Tag = "Lists\\Replacement";
			this.uAcronymButton.Text = "Replacements...";
			this.uAcronymButton.Click += new System.EventHandler(this.RulesButton_Click);
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(24, 104);
			this.button1.Size = new System.Drawing.Size(200, 24);
			this.button1.Tag = "Lists\\Splittable";
			this.button1.Text = "Non-splittable terms...";
			this.button1.Click += new System.EventHandler(this.RulesButton_Click);
			// 
			// button2
			// 
			this.button2.Location = new System.Drawing.Point(24, 134);
			this.button2.Size = new System.Drawing.Size(200, 24);
			this.button2.Tag = "Lists\\UserVariables";
			this.button2.Text = "User variables...";
			this.button2.Click += new System.EventHandler(this.RulesButton_Click);
			// 
			// button3
			// 
			this.button3.Location = new System.Drawing.Point(24, 198);
			this.button3.Size = new System.Drawing.Size(200, 24);
			this.button3.Tag = "Templates\\DocXmlTemplates";
			this.button3.Text = "DocXml block templates...";
			this.button3.Click += new System.EventHandler(this.RulesButton_Click);
			// 
			// button4
			// 
			this.button4.Location = new System.Drawing.Point(24, 228);
			this.button4.Size = new System.Drawing.Size(200, 24);
			this.button4.Tag = "Templates\\DoxygenTemplates";
			this.button4.Text = "Doxygen block templates...";
			this.button4.Click += new System.EventHandler(this.RulesButton_Click);
			// 
			// button5
			// 
			this.button5.Location = new System.Drawing.Point(24, 258);
			this.button5.Size = new System.Drawing.Size(200, 24);
			this.button5.Tag = "Templates\\NaturalTemplates";
			this.button5.Text = "Natural block templates...";
			this.button5.Click += new System.EventHandler(this.RulesButton_Click);
			// 
			// button6
			// 
			this.button6.Location = new System.Drawing.Point(24, 322);
			this.button6.Size = new System.Drawing.Size(200, 24);
			this.button6.Tag = "Words\\Prefixes";
			this.button6.Text = "Prefixes...";
			this.button6.Click += new System.EventHandler(this.RulesButton_Click);
			// 
			// button7
			// 
			this.button7.Location = new System.Drawing.Point(24, 352);
			this.button7.Size = new System.Drawing.Size(200, 24);
			this.button7.Tag = "Words\\WordExpansions";
			this.button7.Text = "Word expansions...";
			this.button7.Click += new System.EventHandler(this.RulesButton_Click);
			// 
			// uRulesGuideLink
			// 
			this.uRulesGuideLink.AutoSize = true;
			this.uRulesGuideLink.Location = new System.Drawing.Point(16, 400);
			this.uRulesGuideLink.Text = "Rules guide";
			this.uRulesGuideLink.Click += new System.EventHandler(this.RulesGuideLink_Click);
			// 
			// linkLabel2
			// 
			this.linkLabel2.AutoSize = true;
			this.linkLabel2.Location = new System.Drawing.Point(16, 424);
			this.linkLabel2.Text = "Pre-processing guide";
			this.linkLabel2.Click += new System.EventHandler(this.PreprocessGuideLink_Click);
			// 
			// uLiveAidsTab
			// 
			this.uLiveAidsTab.Controls.Add(this.label45);
			this.uLiveAidsTab.Controls.Add(this.uLiveUpdateOption);
			this.uLiveAidsTab.Controls.Add(this.uLiveCreateCheckBox);
			this.uLiveAidsTab.Controls.Add(this.uLiveTabNavOption);
			this.uLiveAidsTab.Controls.Add(this.uTidyPasteCheckBox);
			this.uLiveAidsTab.Controls.Add(this.checkBoxPanel8);
			this.uLiveAidsTab.Controls.Add(this.label46);
			this.uLiveAidsTab.Controls.Add(this.checkBoxPanel7);
			this.uLiveAidsTab.Text = "Live Aids";
			// 
			// label45
			// 
			this.label45.AutoSize = true;
			this.label45.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.label45.Location = new System.Drawing.Point(16, 12);
			this.label45.Text = "Live documentation aids";
			// 
			// uLiveUpdateOption
			// 
			this.uLiveUpdateOption.AutoSize = true;
			this.uLiveUpdateOption.Location = new System.Drawing.Point(24, 34);
			this.uLiveUpdateOption.Text = "Update doc comments as you edit the code";
			// 
			// uLiveCreateCheckBox
			// 
			this.uLiveCreateCheckBox.AutoSize = true;
			this.uLiveCreateCheckBox.Location = new System.Drawing.Point(24, 56);
			this.uLiveCreateCheckBox.Text = "Create a doc comment when you type the comment prefix";
			// 
			// uLiveTabNavOption
			// 
			this.uLiveTabNavOption.AutoSize = true;
			this.uLiveTabNavOption.Location = new System.Drawing.Point(24, 78);
			this.uLiveTabNavOption.Text = "Use Tab to move between comment entries";
			// 
			// uTidyPasteCheckBox
			// 
			this.uTidyPasteCheckBox.AutoSize = true;
			this.uTidyPasteCheckBox.Location = new System.Drawing.Point(24, 100);
			this.uTidyPasteCheckBox.Text = "Tidy doc comments when pasting";
			// 
			// checkBoxPanel8
			// 
			this.checkBoxPanel8.Controls.Add(this.uConvertEnabledOption);
			this.checkBoxPanel8.Controls.Add(this.uConvertEntitiesOption);
			this.checkBoxPanel8.Controls.Add(this.uConvertSquiggliesOption);
			this.checkBoxPanel8.Location = new System.Drawing.Point(24, 128);
			this.checkBoxPanel8.Size = new System.Drawing.Size(400, 70);
			// 
			// uConvertEnabledOption
			// 
			this.uConvertEnabledOption.AutoSize = true;
			this.uConvertEnabledOption.Location = new System.Drawing.Point(0, 0);
			this.uConvertEnabledOption.Text = "Convert characters as you type in comments:";
			// 
			// uConvertEntitiesOption
			// 
			this.uConvertEntitiesOption.AutoSize = true;
			this.uConvertEntitiesOption.Location = new System.Drawing.Point(16, 22);
			this.uConvertEntitiesOption.Text = "into XML entities";
			// 
			// uConvertSquiggliesOption
			// 
			this.uConvertSquiggliesOption.AutoSize = true;
			this.uConvertSquiggliesOption.Location = new System.Drawing.Point(16, 44);
			this.uConvertSquiggliesOption.Text = "<> into {} (e.g. List{T})";
			// 
			// label46
			// 
			this.label46.AutoSize = true;
			this.label46.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.label46.Location = new System.Drawing.Point(16, 212);
			this.label46.Text = "Doc box";
			// 
			// checkBoxPanel7
			// 
			this.checkBoxPanel7.Controls.Add(this.uDocBoxEnableOption);
			this.checkBoxPanel7.Controls.Add(this.uDefaultColourOption);
			this.checkBoxPanel7.Controls.Add(this.uCustomColourOption);
			this.checkBoxPanel7.Controls.Add(this.label94);
			this.checkBoxPanel7.Controls.Add(this.uCustomFillColour);
			this.checkBoxPanel7.Controls.Add(this.label93);
			this.checkBoxPanel7.Controls.Add(this.uCustomBorderColour);
			this.checkBoxPanel7.Location = new System.Drawing.Point(24, 234);
			this.checkBoxPanel7.Size = new System.Drawing.Size(400, 74);
			// 
			// uDocBoxEnableOption
			// 
			this.uDocBoxEnableOption.AutoSize = true;
			this.uDocBoxEnableOption.Location = new System.Drawing.Point(0, 0);
			this.uDocBoxEnableOption.Text = "Show doc comments in a doc box";
			// 
			// uDefaultColourOption
			// 
			this.uDefaultColourOption.AutoSize = true;
			this.uDefaultColourOption.Location = new System.Drawing.Point(16, 24);
			this.uDefaultColourOption.Text = "Default colours";
			// 
			// uCustomColourOption
			// 
			this.uCustomColourOption.AutoSize = true;
			this.uCustomColourOption.Location = new System.Drawing.Point(16, 48);
			this.uCustomColourOption.Text = "Custom colours:";
			// 
			// label94
			// 
			this.label94.AutoSize = true;
			this.label94.Location = new System.Drawing.Point(140, 51);
			this.label94.Text = "Fill:";
			// 
			// uCustomFillColour
			// 
			this.uCustomFillColour.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.uCustomFillColour.Location = new System.Drawing.Point(180, 48);
			this.uCustomFillColour.Size = new System.Drawing.Size(24, 20);
			this.uCustomFillColour.Click += new System.EventHandler(this.CustomFillColour_Click);
			// 
			// label93
			// 
			this.label93.AutoSize = true;
			this.label93.Location = new System.Drawing.Point(230, 51);
			this.label93.Text = "Border:";
			// 
			// uCustomBorderColour
			// 
			this.uCustomBorderColour.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.uCustomBorderColour.Location = new System.Drawing.Point(290, 48);
			this.uCustomBorderColour.Size = new System.Drawing.Size(24, 20);
			this.uCustomBorderColour.Click += new System.EventHandler(this.CustomBorderColour_Click);
			// 
			// uDefaultsButton
			// 
			this.uDefaultsButton.Location = new System.Drawing.Point(8, 604);
			this.uDefaultsButton.Size = new System.Drawing.Size(100, 26);
			this.uDefaultsButton.Text = "Defaults...";
			this.uDefaultsButton.Click += new System.EventHandler(this.DefaultsButton_Click);
			// 
			// uSetButton
			// 
			this.uSetButton.Location = new System.Drawing.Point(552, 604);
			this.uSetButton.Size = new System.Drawing.Size(80, 26);
			this.uSetButton.Text = "Set";
			this.uSetButton.Click += new System.EventHandler(this.SetButton_Click);
			// 
			// uApplyButton
			// 
			this.uApplyButton.Location = new System.Drawing.Point(642, 604);
			this.uApplyButton.Size = new System.Drawing.Size(80, 26);
			this.uApplyButton.Text = "Apply";
			this.uApplyButton.Click += new System.EventHandler(this.ApplyButton_Click);
			// 
			// uCancelButton
			// 
			this.uCancelButton.Location = new System.Drawing.Point(732, 604);
			this.uCancelButton.Size = new System.Drawing.Size(80, 26);
			this.uCancelButton.Text = "Cancel";
			this.uCancelButton.Click += new System.EventHandler(this.CancelButton_Click);
			// 
			// PrefsForm
			// 
			this.ClientSize = new System.Drawing.Size(820, 640);
			this.Controls.Add(this.uTitleBox);
			this.Controls.Add(this.uTabControl);
			this.Controls.Add(this.uDefaultsButton);
			this.Controls.Add(this.uSetButton);
			this.Controls.Add(this.uApplyButton);
			this.Controls.Add(this.uCancelButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Elrevan Options";
			((System.ComponentModel.ISupportInitialize)(this.uTitleBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uPreviewPicture1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uPreviewPicture2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uCustomFillColour)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uCustomBorderColour)).EndInit();
			this.uTabControl.ResumeLayout(false);
			this.uWelcomeTab.ResumeLayout(false);
			this.uWelcomeTab.PerformLayout();
			this.uGeneralTab.ResumeLayout(false);
			this.uGeneralTab.PerformLayout();
			this.uFeaturesTab.ResumeLayout(false);
			this.uFeaturesTab.PerformLayout();
			this.checkBoxPanel1.ResumeLayout(false);
			this.checkBoxPanel1.PerformLayout();
			this.checkBoxPanel4.ResumeLayout(false);
			this.checkBoxPanel4.PerformLayout();
			this.uCpaAccessMethodGroup.ResumeLayout(false);
			this.uCpaAccessMethodGroup.PerformLayout();
			this.checkBoxPanel5.ResumeLayout(false);
			this.checkBoxPanel5.PerformLayout();
			this.uDocGeneralTab.ResumeLayout(false);
			this.uDocGeneralTab.PerformLayout();
			this.uDocXmlOptionsGroup.ResumeLayout(false);
			this.uDocXmlOptionsGroup.PerformLayout();
			this.uDocBlockStyleTab.ResumeLayout(false);
			this.uDocBlockStyleTab.PerformLayout();
			this.checkBoxPanel6.ResumeLayout(false);
			this.checkBoxPanel6.PerformLayout();
			this.checkBoxPanel3.ResumeLayout(false);
			this.checkBoxPanel3.PerformLayout();
			this.uDocBlockFormatTab.ResumeLayout(false);
			this.uDocBlockFormatTab.PerformLayout();
			this.checkBoxPanel2.ResumeLayout(false);
			this.checkBoxPanel2.PerformLayout();
			this.uDoxyJavaGroup.ResumeLayout(false);
			this.uDoxyJavaGroup.PerformLayout();
			this.uDocAdvancedTab.ResumeLayout(false);
			this.uDocAdvancedTab.PerformLayout();
			this.uLiveAidsTab.ResumeLayout(false);
			this.uLiveAidsTab.PerformLayout();
			this.checkBoxPanel8.ResumeLayout(false);
			this.checkBoxPanel8.PerformLayout();
			this.checkBoxPanel7.ResumeLayout(false);
			this.checkBoxPanel7.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
