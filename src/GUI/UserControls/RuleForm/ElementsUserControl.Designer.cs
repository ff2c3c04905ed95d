namespace FIBUGUI.GUI.UserControls.RuleForm {
    partial class ElementsUserControl {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ElementsUserControl));
            this.labelTitle = new System.Windows.Forms.Label();
            this.labelElement1 = new System.Windows.Forms.Label();
            this.labelVAT = new System.Windows.Forms.Label();
            this.vatInclusiveCheckBox = new System.Windows.Forms.CheckBox();
            this.elementsPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.addElementButton = new FIBUGUI.CustomControls.AppButton();
            this.vatTextBox = new FIBUGUI.CustomControls.VATCodeControl();
            this.element1TextBox = new FIBUGUI.CustomControls.AccountControl();
            this.pictureBoxAccount = new System.Windows.Forms.PictureBox();
            this.elementsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAccount)).BeginInit();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            resources.ApplyResources(this.labelTitle, "labelTitle");
            this.labelTitle.Name = "labelTitle";
            // 
            // labelElement1
            // 
            resources.ApplyResources(this.labelElement1, "labelElement1");
            this.labelElement1.Name = "labelElement1";
            // 
            // labelVAT
            // 
            resources.ApplyResources(this.labelVAT, "labelVAT");
            this.labelVAT.Name = "labelVAT";
            // 
            // vatInclusiveCheckBox
            // 
            resources.ApplyResources(this.vatInclusiveCheckBox, "vatInclusiveCheckBox");
            this.vatInclusiveCheckBox.Checked = true;
            this.vatInclusiveCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.vatInclusiveCheckBox.Name = "vatInclusiveCheckBox";
            this.vatInclusiveCheckBox.UseVisualStyleBackColor = true;
            // 
            // elementsPanel
            // 
            resources.ApplyResources(this.elementsPanel, "elementsPanel");
            this.elementsPanel.Controls.Add(this.addElementButton);
            this.elementsPanel.Name = "elementsPanel";
            // 
            // addElementButton
            // 
            this.addElementButton.FlatAppearance.BorderColor = global::FIBUGUI.Classes.AppColor.ButtonBorderColor;
            this.addElementButton.FlatAppearance.MouseOverBackColor = global::FIBUGUI.Classes.AppColor.MouseOverBackColor;
            resources.ApplyResources(this.addElementButton, "addElementButton");
            this.addElementButton.Image = global::FIBUGUI.Properties.Resources.add2;
            this.addElementButton.Name = "addElementButton";
            this.addElementButton.UseVisualStyleBackColor = true;
            this.addElementButton.Click += new System.EventHandler(this.addElementButton_Click);
            // 
            // vatTextBox
            // 
            this.vatTextBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.vatTextBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.vatTextBox.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.vatTextBox, "vatTextBox");
            this.vatTextBox.Name = "vatTextBox";
            this.vatTextBox.TextChanged += new System.EventHandler(this.AnyInputTextChanged);
            // 
            // element1TextBox
            // 
            this.element1TextBox.Account = null;
            this.element1TextBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.element1TextBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.element1TextBox.AutoValidationEnabled = true;
            this.element1TextBox.BackColor = System.Drawing.Color.MistyRose;
            this.element1TextBox.Currency = "CHF";
            this.element1TextBox.IsMandatory = true;
            resources.ApplyResources(this.element1TextBox, "element1TextBox");
            this.element1TextBox.MultiCurrencies = true;
            this.element1TextBox.Name = "element1TextBox";
            this.element1TextBox.TextChanged += new System.EventHandler(this.AnyInputTextChanged);
            // 
            // pictureBoxAccount
            // 
            this.pictureBoxAccount.Image = global::FIBUGUI.Properties.Resources.help;
            resources.ApplyResources(this.pictureBoxAccount, "pictureBoxAccount");
            this.pictureBoxAccount.Name = "pictureBoxAccount";
            this.pictureBoxAccount.TabStop = false;
            this.pictureBoxAccount.Click += new System.EventHandler(this.helpPictureBox_Click);
            // 
            // ElementsUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.pictureBoxAccount);
            this.Controls.Add(this.elementsPanel);
            this.Controls.Add(this.vatInclusiveCheckBox);
            this.Controls.Add(this.vatTextBox);
            this.Controls.Add(this.element1TextBox);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.labelElement1);
            this.Controls.Add(this.labelVAT);
            this.Name = "ElementsUserControl";
            this.elementsPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAccount)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
