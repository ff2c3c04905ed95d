namespace FIBUGUI.GUI.UserControls.RuleForm {
    partial class ElementUserControl {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.pictureBoxDebitElement = new System.Windows.Forms.PictureBox();
            this.elementTextBox = new System.Windows.Forms.TextBox();
            this.labelElement = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDebitElement)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBoxDebitElement
            // 
            this.pictureBoxDebitElement.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxDebitElement.Image = global::FIBUGUI.Properties.Resources.help;
            this.pictureBoxDebitElement.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBoxDebitElement.Location = new System.Drawing.Point(263, 4);
            this.pictureBoxDebitElement.Name = "pictureBoxDebitElement";
            this.pictureBoxDebitElement.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxDebitElement.TabIndex = 114;
            this.pictureBoxDebitElement.TabStop = false;
            this.pictureBoxDebitElement.Click += new System.EventHandler(this.pictureBoxDebitElement_Click);
            // 
            // elementTextBox
            // 
            this.elementTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.elementTextBox.Cursor = System.Windows.Forms.Cursors.Default;
            this.elementTextBox.Location = new System.Drawing.Point(117, 0);
            this.elementTextBox.MaxLength = 15;
            this.elementTextBox.Name = "elementTextBox";
            this.elementTextBox.Size = new System.Drawing.Size(140, 20);
            this.elementTextBox.TabIndex = 113;
            this.elementTextBox.TextChanged += new System.EventHandler(this.elementTextBox_TextChanged);
            // 
            // labelElement
            // 
            this.labelElement.AutoSize = true;
            this.labelElement.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelElement.Location = new System.Drawing.Point(0, 3);
            this.labelElement.Name = "labelElement";
            this.labelElement.Size = new System.Drawing.Size(55, 13);
            this.labelElement.TabIndex = 112;
            this.labelElement.Text = "Element X";
            // 
            // ElementUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.pictureBoxDebitElement);
            this.Controls.Add(this.elementTextBox);
            this.Controls.Add(this.labelElement);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ElementUserControl";
            this.Size = new System.Drawing.Size(282, 26);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDebitElement)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.PictureBox pictureBoxDebitElement;
        private System.Windows.Forms.TextBox elementTextBox;
        private System.Windows.Forms.Label labelElement;
    }
}
