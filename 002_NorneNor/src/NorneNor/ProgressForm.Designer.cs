using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace NorneNor
{
	partial class ProgressForm
	{
		#region /// Private data + members

		/// <summary>Clean up resources used</summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// No control box, and equal minimum and maximum sizes keep the window at 500x127.
		/// </summary>
		private void InitializeComponent()
		{
            this.mProgress = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // mProgress
            // 
            this.mProgress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mProgress.Location = new System.Drawing.Point(21, 27);
            this.mProgress.Margin = new System.Windows.Forms.Padding(4);
            this.mProgress.Name = "mProgress";
            this.mProgress.Size = new System.Drawing.Size(436, 22);
            this.mProgress.TabIndex = 0;
            this.mProgress.UseWaitCursor = true;
            // 
            // ProgressForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(482, 80);
            this.ControlBox = false;
            this.Controls.Add(this.mProgress);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximumSize = new System.Drawing.Size(500, 127);
            this.MinimumSize = new System.Drawing.Size(500, 127);
            this.Name = "ProgressForm";
            this.Opacity = 0.8D;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = " Installing Elrevan Pro Documentation...";
            this.TopMost = true;
            this.UseWaitCursor = true;
            this.ResumeLayout(false);

		}
		#endregion

		private System.ComponentModel.IContainer components;
		private ProgressBar mProgress;
	}
}
