using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace Elrevan.Forms
{
	partial class ReportForm
	{
		#region /// Private data + members


		/// <summary>Clean up resources used</summary>
		protected override void Dispose(bool disposing) {
			if (disposing && components != null) components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Buttons 1 to 4 sit right to left and return OK, Cancel, Abort and Retry (1 to 4), which
		/// Show turns into positions. KeyPreview lets the form see Escape and F1.
		/// </summary>
		private void InitializeComponent() {
			this.mTextBox = new System.Windows.Forms.RichTextBox();
			this.mButton3 = new System.Windows.Forms.Button();
			this.mButton2 = new System.Windows.Forms.Button();
			this.mButton1 = new System.Windows.Forms.Button();
			this.mButton4 = new System.Windows.Forms.Button();
			this.mHelpButton = new System.Windows.Forms.Button();
			this.mIcon = new System.Windows.Forms.PictureBox();
			this.mSuppressCheckBox = new System.Windows.Forms.CheckBox();
			this.panel1 = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.mIcon)).BeginInit();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// mTextBox
			// 
			this.mTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
			this.mTextBox.BackColor = System.Drawing.SystemColors.Window;
			this.mTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.mTextBox.Location = new System.Drawing.Point(72, 8);
			this.mTextBox.Name = "mTextBox";
			this.mTextBox.ReadOnly = true;
			this.mTextBox.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
			this.mTextBox.Size = new System.Drawing.Size(464, 171);
			this.mTextBox.TabIndex = 0;
			this.mTextBox.Text = "";
			// 
			// mButton3
			// 
			this.mButton3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.mButton3.DialogResult = System.Windows.Forms.DialogResult.Abort;
			this.mButton3.Location = new System.Drawing.Point(300, 198);
			this.mButton3.Name = "mButton3";
			this.mButton3.Size = new System.Drawing.Size(75, 23);
			this.mButton3.TabIndex = 1;
			this.mButton3.Text = "3";
			this.mButton3.UseVisualStyleBackColor = true;
			// 
			// mButton2
			// 
			this.mButton2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.mButton2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.mButton2.Location = new System.Drawing.Point(380, 198);
			this.mButton2.Name = "mButton2";
			this.mButton2.Size = new System.Drawing.Size(75, 23);
			this.mButton2.TabIndex = 2;
			this.mButton2.Text = "2";
			this.mButton2.UseVisualStyleBackColor = true;
			// 
			// mButton1
			// 
			this.mButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.mButton1.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.mButton1.Location = new System.Drawing.Point(460, 198);
			this.mButton1.Name = "mButton1";
			this.mButton1.Size = new System.Drawing.Size(75, 23);
			this.mButton1.TabIndex = 3;
			this.mButton1.Text = "1";
			this.mButton1.UseVisualStyleBackColor = true;
			// 
			// mButton4
			// 
			this.mButton4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.mButton4.DialogResult = System.Windows.Forms.DialogResult.Retry;
			this.mButton4.Location = new System.Drawing.Point(221, 198);
			this.mButton4.Name = "mButton4";
			this.mButton4.Size = new System.Drawing.Size(75, 23);
			this.mButton4.TabIndex = 4;
			this.mButton4.Text = "4";
			this.mButton4.UseVisualStyleBackColor = true;
			// 
			// mHelpButton
			// 
			this.mHelpButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.mHelpButton.FlatAppearance.BorderSize = 0;
			this.mHelpButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.mHelpButton.Image = global::NorneNor.Properties.Resources.HelpIcon;
			this.mHelpButton.Location = new System.Drawing.Point(519, 168);
			this.mHelpButton.Name = "mHelpButton";
			this.mHelpButton.Size = new System.Drawing.Size(24, 23);
			this.mHelpButton.TabIndex = 5;
			this.mHelpButton.UseVisualStyleBackColor = true;
			// 
			// mIcon
			// 
			this.mIcon.Location = new System.Drawing.Point(16, 20);
			this.mIcon.Name = "mIcon";
			this.mIcon.Size = new System.Drawing.Size(48, 48);
			this.mIcon.TabIndex = 6;
			this.mIcon.TabStop = false;
			// 
			// mSuppressCheckBox
			// 
			this.mSuppressCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.mSuppressCheckBox.AutoSize = true;
			this.mSuppressCheckBox.Location = new System.Drawing.Point(9, 202);
			this.mSuppressCheckBox.Name = "mSuppressCheckBox";
			this.mSuppressCheckBox.Size = new System.Drawing.Size(162, 17);
			this.mSuppressCheckBox.TabIndex = 7;
			this.mSuppressCheckBox.Text = "Don\'t ask this question again";
			this.mSuppressCheckBox.UseVisualStyleBackColor = true;
			// 
			// panel1
			// 
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.panel1.BackColor = System.Drawing.SystemColors.Window;
			this.panel1.Controls.Add(this.mHelpButton);
			this.panel1.Controls.Add(this.mTextBox);
			this.panel1.Controls.Add(this.mIcon);
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(545, 191);
			this.panel1.TabIndex = 8;
			// 
			// ReportForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(541, 226);
			this.Controls.Add(this.mButton1);
			this.Controls.Add(this.mButton2);
			this.Controls.Add(this.mButton3);
			this.Controls.Add(this.mButton4);
			this.Controls.Add(this.mSuppressCheckBox);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ReportForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "ReportForm";
			((System.ComponentModel.ISupportInitialize)(this.mIcon)).EndInit();
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.RichTextBox mTextBox;
		private System.Windows.Forms.Button mButton3;
		private System.Windows.Forms.Button mButton2;
		private System.Windows.Forms.Button mButton1;
		private System.Windows.Forms.Button mButton4;
		private System.Windows.Forms.Button mHelpButton;
		private System.Windows.Forms.PictureBox mIcon;
		private System.Windows.Forms.CheckBox mSuppressCheckBox;
		private System.Windows.Forms.Panel panel1;

	}
}
