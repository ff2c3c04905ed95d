namespace FIBUGUI.GUI.Misc
{
	partial class SHA1FileForm
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.label1 = new System.Windows.Forms.Label();
			this.fileNameTextBox = new System.Windows.Forms.TextBox();
			this.fileChooseButton = new FIBUGUI.CustomControls.AppButton();
			this.label2 = new System.Windows.Forms.Label();
			this.sha1TextBox = new System.Windows.Forms.TextBox();
			this.closeButton = new FIBUGUI.CustomControls.AppButton();
			this.SuspendLayout();
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.FileName = "openFileDialog1";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 25);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(52, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Filename:";
			// 
			// fileNameTextBox
			// 
			this.fileNameTextBox.Location = new System.Drawing.Point(71, 25);
			this.fileNameTextBox.Name = "fileNameTextBox";
			this.fileNameTextBox.ReadOnly = true;
			this.fileNameTextBox.Size = new System.Drawing.Size(388, 20);
			this.fileNameTextBox.TabIndex = 1;
			// 
			// fileChooseButton
			// 
			this.fileChooseButton.Location = new System.Drawing.Point(466, 21);
			this.fileChooseButton.Name = "fileChooseButton";
			this.fileChooseButton.Size = new System.Drawing.Size(44, 23);
			this.fileChooseButton.TabIndex = 2;
			this.fileChooseButton.Text = "...";
			this.fileChooseButton.UseVisualStyleBackColor = true;
			this.fileChooseButton.Click += new System.EventHandler(this.fileChooseButton_Click);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(26, 65);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(38, 13);
			this.label2.TabIndex = 3;
			this.label2.Text = "SHA1:";
			// 
			// sha1TextBox
			// 
			this.sha1TextBox.Location = new System.Drawing.Point(71, 65);
			this.sha1TextBox.Name = "sha1TextBox";
			this.sha1TextBox.ReadOnly = true;
			this.sha1TextBox.Size = new System.Drawing.Size(388, 20);
			this.sha1TextBox.TabIndex = 4;
			// 
			// closeButton
			// 
			this.closeButton.Location = new System.Drawing.Point(222, 103);
			this.closeButton.Name = "closeButton";
			this.closeButton.Size = new System.Drawing.Size(75, 23);
			this.closeButton.TabIndex = 5;
			this.closeButton.Text = "Close";
			this.closeButton.UseVisualStyleBackColor = true;
			// 
			// SHA1FileForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.closeButton;
			this.ClientSize = new System.Drawing.Size(545, 151);
			this.Controls.Add(this.closeButton);
			this.Controls.Add(this.sha1TextBox);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.fileChooseButton);
			this.Controls.Add(this.fileNameTextBox);
			this.Controls.Add(this.label1);
			this.Name = "SHA1FileForm";
			this.Text = "SHA1FileForm";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox fileNameTextBox;
		private FIBUGUI.CustomControls.AppButton fileChooseButton;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox sha1TextBox;
		private FIBUGUI.CustomControls.AppButton closeButton;
	}
}
