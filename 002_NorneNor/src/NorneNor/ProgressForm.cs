using System;
using System.Windows.Forms;


namespace NorneNor
{
    /// <summary>Form showing an animated progress bar for 0.5s
    /// 
    /// To show the form non-modally simply instantiate it and Show() it on its own; since
    /// the animated progress bar uses a timer, this ensures that the modal GUI update loop
    /// is working correctly.
    /// </summary>
    public partial class ProgressForm : Form
	{
		#region Construction/disposal

		/// <summary>
		/// Does not call InitializeComponent, so only the titled constructor builds a usable form.
		/// </summary>
		ProgressForm() { }

		/// <summary>Construct a progress form</summary>
		/// <param name="title">Optional form title</param>
		public ProgressForm(string title) {
			InitializeComponent();

			if (!String.IsNullOrEmpty(title)) Text = title;

			counter = 0;
			mProgress.Minimum = 0;
			// Twelve steps at 35 ms fill the bar in about 420 ms. Twelve more ticks then keep it
			// full before closing, nominally about 840 ms in all.
			mProgress.Maximum = 12;
			mProgress.Step = 1;
			mProgress.Value = 0;
			mProgress.Style = ProgressBarStyle.Continuous;
			mTimer = new Timer();
			mTimer.Interval = 35; // milliseconds
			// Tick arrives through the UI message loop, so subscribing after Start loses no tick.
			mTimer.Start();
			mTimer.Tick += new EventHandler(mTimer_Tick);
		}
		#endregion

		#region Private data + members

		/// <summary>
		/// Each form has its own counter and timer, so forms shown at the same time do not
		/// disturb each other.
		/// </summary>
		int counter;
		Timer mTimer;

		// Advance the progress bar until it reaches its maximum
		private void mTimer_Tick(object sender, EventArgs e) {
			if (mProgress.Value < mProgress.Maximum) { mProgress.PerformStep(); return; }

			// Then close the form after a few more ticks
			++counter;
			if (counter > 11) {
				mTimer.Stop();
				Close();
			}
		}
		#endregion
	}
}
