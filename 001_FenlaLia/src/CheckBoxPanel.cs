/*
 * A panel that takes the first CheckBox added to it as its switch and keeps the Enabled state of
 * each other child equal to that box's Checked state. It does this again after every later
 * addition and every change of the box.
 */
using System;
using System.Windows.Forms;

namespace FenlaLia
{
    /// <summary>
    /// A panel whose first check box turns the panel's other controls on and off.
    /// </summary>
    public class CheckBoxPanel : Panel
    {
        private CheckBox mCheckBox;

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            // Only the first check box is bound. Any later check box counts as an ordinary child.
            if (mCheckBox == null && e.Control is CheckBox)
            {
                mCheckBox = (CheckBox)e.Control;
                mCheckBox.CheckedChanged += CheckBox_CheckedChanged;
            }
            // If no check box has arrived yet, this does nothing.
            UpdateControls();
        }

        private void CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        private void UpdateControls()
        {
            if (mCheckBox == null)
                return;
            foreach (Control c in Controls)
            {
                if (c != mCheckBox)
                    c.Enabled = mCheckBox.Checked;
            }
        }
    }
}
