namespace AllaTra
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// Base of the wizard's pages. The wizard calls PanelActivated when the page shows and
	/// PanelDeactivated when it is left, so each page reads what the one before it wrote.
	/// </summary>
	public class WizardPanel : UserControl
	{
		public virtual void PanelActivated(WizardForm wiz)
		{
		}

		public virtual void PanelDeactivated(WizardForm wiz)
		{
		}

		/// <summary>
		/// Highlights the example label that holds the changed button in its Tag while that button
		/// is checked. The labels may sit in a child panel, so the search goes down through them.
		/// </summary>
		protected void button_CheckedChanged(object sender, EventArgs e)
		{
			this.ShowChosen(this, sender as RadioButton);
		}

		private void ShowChosen(Control parent, RadioButton button)
		{
			foreach (Control control in parent.Controls)
			{
				if (control.Tag == button)
				{
					control.BackColor = button.Checked ? SystemColors.Info : SystemColors.Window;
				}
				this.ShowChosen(control, button);
			}
		}

		protected void SelectButton(RadioButton button, RichLabel example)
		{
			button.Checked = true;
		}
	}
}
