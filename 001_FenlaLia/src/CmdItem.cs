namespace FenlaLia
{
    /// <summary>
    /// An entry of the show-in-menu lists: a command, shown by its UI text, whose menu
    /// preference (Menus/menuId + cmdName) says whether the menu holds it.
    /// </summary>
    public class CmdItem
    {
        private readonly string mPrefName;
        private readonly string mUiText;
        private readonly bool mDefaultState;

        public CmdItem(string menuId, string cmdName, string uiText, bool defaultState)
        {
            mPrefName = menuId + cmdName;
            mUiText = uiText;
            mDefaultState = defaultState;
        }

        public bool IsChecked
        {
            get { return PrefsForm.GetPrefBool("Menus", mPrefName, mDefaultState); }
            set { PrefsForm.SetPref("Menus", mPrefName, value ? "true" : "false"); }
        }

        public override string ToString()
        {
            return mUiText;
        }
    }
}
