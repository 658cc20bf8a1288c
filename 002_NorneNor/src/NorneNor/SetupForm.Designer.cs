using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace NorneNor
{
	partial class SetupForm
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
		/// The location box stretches with the window; the buttons keep to its bottom right.
		/// </summary>
		private void InitializeComponent()
		{
            this.mLocationLabel = new System.Windows.Forms.Label();
            this.mLocationTextBox = new System.Windows.Forms.TextBox();
            this.mInstallButton = new System.Windows.Forms.Button();
            this.mUninstallButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // mLocationLabel
            // 
            this.mLocationLabel.AutoSize = true;
            this.mLocationLabel.Location = new System.Drawing.Point(12, 15);
            this.mLocationLabel.Name = "mLocationLabel";
            this.mLocationLabel.Size = new System.Drawing.Size(88, 13);
            this.mLocationLabel.TabIndex = 0;
            this.mLocationLabel.Text = "Install location:";
            // 
            // mLocationTextBox
            // 
            this.mLocationTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mLocationTextBox.Location = new System.Drawing.Point(12, 34);
            this.mLocationTextBox.Name = "mLocationTextBox";
            this.mLocationTextBox.Size = new System.Drawing.Size(458, 20);
            this.mLocationTextBox.TabIndex = 1;
            // 
            // mInstallButton
            // 
            this.mInstallButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mInstallButton.Location = new System.Drawing.Point(314, 72);
            this.mInstallButton.Name = "mInstallButton";
            this.mInstallButton.Size = new System.Drawing.Size(75, 23);
            this.mInstallButton.TabIndex = 2;
            this.mInstallButton.Text = "&Install";
            this.mInstallButton.UseVisualStyleBackColor = true;
            this.mInstallButton.Click += new System.EventHandler(this.mInstallButton_Click);
            // 
            // mUninstallButton
            // 
            this.mUninstallButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mUninstallButton.Location = new System.Drawing.Point(395, 72);
            this.mUninstallButton.Name = "mUninstallButton";
            this.mUninstallButton.Size = new System.Drawing.Size(75, 23);
            this.mUninstallButton.TabIndex = 3;
            this.mUninstallButton.Text = "&Uninstall";
            this.mUninstallButton.UseVisualStyleBackColor = true;
            this.mUninstallButton.Click += new System.EventHandler(this.mUninstallButton_Click);
            // 
            // SetupForm
            // 
            this.AcceptButton = this.mInstallButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(482, 107);
            this.Controls.Add(this.mLocationLabel);
            this.Controls.Add(this.mLocationTextBox);
            this.Controls.Add(this.mInstallButton);
            this.Controls.Add(this.mUninstallButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetupForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Elrevan Pro Documentation Setup";
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		private System.ComponentModel.IContainer components;
		private Label mLocationLabel;
		private TextBox mLocationTextBox;
		private Button mInstallButton;
		private Button mUninstallButton;
	}
}
