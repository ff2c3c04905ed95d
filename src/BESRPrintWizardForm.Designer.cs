using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FIBUGUI
{
	partial class BESRPrintWizardForm
	{
		private Gui.Wizard.WizardPage PropertyWizardPage;
		private Gui.Wizard.WizardPage FinishWizardPage;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BESRPrintWizardForm));
			this.besrPrintWizard = new Gui.Wizard.Wizard();
			this.FinishWizardPage = new Gui.Wizard.WizardPage();
			this.panel1 = new System.Windows.Forms.Panel();
			this.label4 = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.label5 = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.printHintLabel = new System.Windows.Forms.Label();
			this.printHintTitleLabel = new System.Windows.Forms.Label();
			this.totalPrintCountTextBox = new System.Windows.Forms.TextBox();
			this.totalPrintCountLabel = new System.Windows.Forms.Label();
			this.branchCountTextBox = new System.Windows.Forms.TextBox();
			this.branchCountLabel = new System.Windows.Forms.Label();
			this.copyCountLabel = new System.Windows.Forms.Label();
			this.copyCountTextBox = new System.Windows.Forms.TextBox();
			this.PropertyWizardPage = new Gui.Wizard.WizardPage();
			this.header1 = new System.Windows.Forms.Panel();
			this.lblDescriptionHeader1 = new System.Windows.Forms.Label();
			this.picIcon = new System.Windows.Forms.PictureBox();
			this.lblTitleHeader1 = new System.Windows.Forms.Label();
			this.pnl3dDark = new System.Windows.Forms.Panel();
			this.esrTypeRadioButton2 = new System.Windows.Forms.RadioButton();
			this.esrTypeRadioButton1 = new System.Windows.Forms.RadioButton();
			this.esrTypeLabel = new System.Windows.Forms.Label();
			this.esrAmountTextBox = new System.Windows.Forms.TextBox();
			this.esrAmountLabel = new System.Windows.Forms.Label();
			this.BranchesWizardPage = new Gui.Wizard.WizardPage();
			this.panel3 = new System.Windows.Forms.Panel();
			this.label6 = new System.Windows.Forms.Label();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.label7 = new System.Windows.Forms.Label();
			this.panel4 = new System.Windows.Forms.Panel();
			this.selectAllBranchesCheckBox = new System.Windows.Forms.CheckBox();
			this.branchTreeView = new System.Windows.Forms.TreeView();
			this.branchesLabel = new System.Windows.Forms.Label();
			this.StartWizardPage = new Gui.Wizard.WizardPage();
			this.StartInfoContainer = new Gui.Wizard.InfoContainer();
			this.lblPageTitle = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.besrPrintWizard.SuspendLayout();
			this.FinishWizardPage.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.PropertyWizardPage.SuspendLayout();
			this.header1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
			this.BranchesWizardPage.SuspendLayout();
			this.panel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			this.StartWizardPage.SuspendLayout();
			this.StartInfoContainer.SuspendLayout();
			this.SuspendLayout();
			// 
			// besrPrintWizard
			// 
			this.besrPrintWizard.AccessibleDescription = null;
			this.besrPrintWizard.AccessibleName = null;
			resources.ApplyResources(this.besrPrintWizard, "besrPrintWizard");
			this.besrPrintWizard.BackColor = System.Drawing.Color.White;
			this.besrPrintWizard.BackgroundImage = null;
			this.besrPrintWizard.Controls.Add(this.BranchesWizardPage);
			this.besrPrintWizard.Controls.Add(this.PropertyWizardPage);
			this.besrPrintWizard.Controls.Add(this.FinishWizardPage);
			this.besrPrintWizard.Controls.Add(this.StartWizardPage);
			this.besrPrintWizard.Name = "besrPrintWizard";
			this.besrPrintWizard.Pages.AddRange(new Gui.Wizard.WizardPage[] {
            this.StartWizardPage,
            this.BranchesWizardPage,
            this.PropertyWizardPage,
            this.FinishWizardPage});
			this.besrPrintWizard.Load += new System.EventHandler(this.besrPrintWizard_Load);
			// 
			// FinishWizardPage
			// 
			this.FinishWizardPage.AccessibleDescription = null;
			this.FinishWizardPage.AccessibleName = null;
			resources.ApplyResources(this.FinishWizardPage, "FinishWizardPage");
			this.FinishWizardPage.BackgroundImage = null;
			this.FinishWizardPage.Controls.Add(this.panel1);
			this.FinishWizardPage.Controls.Add(this.printHintLabel);
			this.FinishWizardPage.Controls.Add(this.printHintTitleLabel);
			this.FinishWizardPage.Controls.Add(this.totalPrintCountTextBox);
			this.FinishWizardPage.Controls.Add(this.totalPrintCountLabel);
			this.FinishWizardPage.Controls.Add(this.branchCountTextBox);
			this.FinishWizardPage.Controls.Add(this.branchCountLabel);
			this.FinishWizardPage.Controls.Add(this.copyCountLabel);
			this.FinishWizardPage.Controls.Add(this.copyCountTextBox);
			this.FinishWizardPage.Font = null;
			this.FinishWizardPage.IsFinishPage = true;
			this.FinishWizardPage.Name = "FinishWizardPage";
			this.FinishWizardPage.CloseFromNext += new Gui.Wizard.PageEventHandler(this.FinishWizardPage_CloseFromNext);
			this.FinishWizardPage.ShowFromNext += new System.EventHandler(this.FinishWizardPage_ShowFromNext);
			// 
			// panel1
			// 
			this.panel1.AccessibleDescription = null;
			this.panel1.AccessibleName = null;
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.BackgroundImage = null;
			this.panel1.Controls.Add(this.label4);
			this.panel1.Controls.Add(this.pictureBox1);
			this.panel1.Controls.Add(this.label5);
			this.panel1.Controls.Add(this.panel2);
			this.panel1.Font = null;
			this.panel1.Name = "panel1";
			// 
			// label4
			// 
			this.label4.AccessibleDescription = null;
			this.label4.AccessibleName = null;
			resources.ApplyResources(this.label4, "label4");
			this.label4.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label4.Font = null;
			this.label4.Name = "label4";
			// 
			// pictureBox1
			// 
			this.pictureBox1.AccessibleDescription = null;
			this.pictureBox1.AccessibleName = null;
			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.BackgroundImage = null;
			this.pictureBox1.Font = null;
			this.pictureBox1.ImageLocation = null;
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			// 
			// label5
			// 
			this.label5.AccessibleDescription = null;
			this.label5.AccessibleName = null;
			resources.ApplyResources(this.label5, "label5");
			this.label5.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label5.Name = "label5";
			// 
			// panel2
			// 
			this.panel2.AccessibleDescription = null;
			this.panel2.AccessibleName = null;
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panel2.BackgroundImage = null;
			this.panel2.Font = null;
			this.panel2.Name = "panel2";
			// 
			// printHintLabel
			// 
			this.printHintLabel.AccessibleDescription = null;
			this.printHintLabel.AccessibleName = null;
			resources.ApplyResources(this.printHintLabel, "printHintLabel");
			this.printHintLabel.Name = "printHintLabel";
			// 
			// printHintTitleLabel
			// 
			this.printHintTitleLabel.AccessibleDescription = null;
			this.printHintTitleLabel.AccessibleName = null;
			resources.ApplyResources(this.printHintTitleLabel, "printHintTitleLabel");
			this.printHintTitleLabel.Name = "printHintTitleLabel";
			// 
			// totalPrintCountTextBox
			// 
			this.totalPrintCountTextBox.AccessibleDescription = null;
			this.totalPrintCountTextBox.AccessibleName = null;
			resources.ApplyResources(this.totalPrintCountTextBox, "totalPrintCountTextBox");
			this.totalPrintCountTextBox.BackgroundImage = null;
			this.totalPrintCountTextBox.Font = null;
			this.totalPrintCountTextBox.Name = "totalPrintCountTextBox";
			// 
			// totalPrintCountLabel
			// 
			this.totalPrintCountLabel.AccessibleDescription = null;
			this.totalPrintCountLabel.AccessibleName = null;
			resources.ApplyResources(this.totalPrintCountLabel, "totalPrintCountLabel");
			this.totalPrintCountLabel.Font = null;
			this.totalPrintCountLabel.Name = "totalPrintCountLabel";
			// 
			// branchCountTextBox
			// 
			this.branchCountTextBox.AccessibleDescription = null;
			this.branchCountTextBox.AccessibleName = null;
			resources.ApplyResources(this.branchCountTextBox, "branchCountTextBox");
			this.branchCountTextBox.BackgroundImage = null;
			this.branchCountTextBox.Font = null;
			this.branchCountTextBox.Name = "branchCountTextBox";
			// 
			// branchCountLabel
			// 
			this.branchCountLabel.AccessibleDescription = null;
			this.branchCountLabel.AccessibleName = null;
			resources.ApplyResources(this.branchCountLabel, "branchCountLabel");
			this.branchCountLabel.Font = null;
			this.branchCountLabel.Name = "branchCountLabel";
			// 
			// copyCountLabel
			// 
			this.copyCountLabel.AccessibleDescription = null;
			this.copyCountLabel.AccessibleName = null;
			resources.ApplyResources(this.copyCountLabel, "copyCountLabel");
			this.copyCountLabel.Font = null;
			this.copyCountLabel.Name = "copyCountLabel";
			// 
			// copyCountTextBox
			// 
			this.copyCountTextBox.AccessibleDescription = null;
			this.copyCountTextBox.AccessibleName = null;
			resources.ApplyResources(this.copyCountTextBox, "copyCountTextBox");
			this.copyCountTextBox.BackgroundImage = null;
			this.copyCountTextBox.Font = null;
			this.copyCountTextBox.Name = "copyCountTextBox";
			this.copyCountTextBox.TextChanged += new System.EventHandler(this.copyCountTextBox_TextChanged);
			// 
			// PropertyWizardPage
			// 
			this.PropertyWizardPage.AccessibleDescription = null;
			this.PropertyWizardPage.AccessibleName = null;
			resources.ApplyResources(this.PropertyWizardPage, "PropertyWizardPage");
			this.PropertyWizardPage.BackgroundImage = null;
			this.PropertyWizardPage.Controls.Add(this.header1);
			this.PropertyWizardPage.Controls.Add(this.esrTypeRadioButton2);
			this.PropertyWizardPage.Controls.Add(this.esrTypeRadioButton1);
			this.PropertyWizardPage.Controls.Add(this.esrTypeLabel);
			this.PropertyWizardPage.Controls.Add(this.esrAmountTextBox);
			this.PropertyWizardPage.Controls.Add(this.esrAmountLabel);
			this.PropertyWizardPage.Font = null;
			this.PropertyWizardPage.IsFinishPage = false;
			this.PropertyWizardPage.Name = "PropertyWizardPage";
			this.PropertyWizardPage.ShowFromBack += new System.EventHandler(this.PropertyWizardPage_ShowFromBack);
			this.PropertyWizardPage.ShowFromNext += new System.EventHandler(this.PropertyWizardPage_ShowFromNext);
			// 
			// header1
			// 
			this.header1.AccessibleDescription = null;
			this.header1.AccessibleName = null;
			resources.ApplyResources(this.header1, "header1");
			this.header1.BackgroundImage = null;
			this.header1.Controls.Add(this.lblDescriptionHeader1);
			this.header1.Controls.Add(this.picIcon);
			this.header1.Controls.Add(this.lblTitleHeader1);
			this.header1.Controls.Add(this.pnl3dDark);
			this.header1.Font = null;
			this.header1.Name = "header1";
			// 
			// lblDescriptionHeader1
			// 
			this.lblDescriptionHeader1.AccessibleDescription = null;
			this.lblDescriptionHeader1.AccessibleName = null;
			resources.ApplyResources(this.lblDescriptionHeader1, "lblDescriptionHeader1");
			this.lblDescriptionHeader1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblDescriptionHeader1.Font = null;
			this.lblDescriptionHeader1.Name = "lblDescriptionHeader1";
			// 
			// picIcon
			// 
			this.picIcon.AccessibleDescription = null;
			this.picIcon.AccessibleName = null;
			resources.ApplyResources(this.picIcon, "picIcon");
			this.picIcon.BackgroundImage = null;
			this.picIcon.Font = null;
			this.picIcon.ImageLocation = null;
			this.picIcon.Name = "picIcon";
			this.picIcon.TabStop = false;
			// 
			// lblTitleHeader1
			// 
			this.lblTitleHeader1.AccessibleDescription = null;
			this.lblTitleHeader1.AccessibleName = null;
			resources.ApplyResources(this.lblTitleHeader1, "lblTitleHeader1");
			this.lblTitleHeader1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblTitleHeader1.Name = "lblTitleHeader1";
			// 
			// pnl3dDark
			// 
			this.pnl3dDark.AccessibleDescription = null;
			this.pnl3dDark.AccessibleName = null;
			resources.ApplyResources(this.pnl3dDark, "pnl3dDark");
			this.pnl3dDark.BackColor = System.Drawing.SystemColors.ControlDark;
			this.pnl3dDark.BackgroundImage = null;
			this.pnl3dDark.Font = null;
			this.pnl3dDark.Name = "pnl3dDark";
			// 
			// esrTypeRadioButton2
			// 
			this.esrTypeRadioButton2.AccessibleDescription = null;
			this.esrTypeRadioButton2.AccessibleName = null;
			resources.ApplyResources(this.esrTypeRadioButton2, "esrTypeRadioButton2");
			this.esrTypeRadioButton2.BackgroundImage = null;
			this.esrTypeRadioButton2.Font = null;
			this.esrTypeRadioButton2.Name = "esrTypeRadioButton2";
			this.esrTypeRadioButton2.UseVisualStyleBackColor = true;
			this.esrTypeRadioButton2.CheckedChanged += new System.EventHandler(this.esrTypeRadioButton_CheckedChanged);
			// 
			// esrTypeRadioButton1
			// 
			this.esrTypeRadioButton1.AccessibleDescription = null;
			this.esrTypeRadioButton1.AccessibleName = null;
			resources.ApplyResources(this.esrTypeRadioButton1, "esrTypeRadioButton1");
			this.esrTypeRadioButton1.BackgroundImage = null;
			this.esrTypeRadioButton1.Checked = true;
			this.esrTypeRadioButton1.Font = null;
			this.esrTypeRadioButton1.Name = "esrTypeRadioButton1";
			this.esrTypeRadioButton1.TabStop = true;
			this.esrTypeRadioButton1.UseVisualStyleBackColor = true;
			this.esrTypeRadioButton1.CheckedChanged += new System.EventHandler(this.esrTypeRadioButton_CheckedChanged);
			// 
			// esrTypeLabel
			// 
			this.esrTypeLabel.AccessibleDescription = null;
			this.esrTypeLabel.AccessibleName = null;
			resources.ApplyResources(this.esrTypeLabel, "esrTypeLabel");
			this.esrTypeLabel.Font = null;
			this.esrTypeLabel.Name = "esrTypeLabel";
			// 
			// esrAmountTextBox
			// 
			this.esrAmountTextBox.AccessibleDescription = null;
			this.esrAmountTextBox.AccessibleName = null;
			resources.ApplyResources(this.esrAmountTextBox, "esrAmountTextBox");
			this.esrAmountTextBox.BackgroundImage = null;
			this.esrAmountTextBox.Font = null;
			this.esrAmountTextBox.Name = "esrAmountTextBox";
			this.esrAmountTextBox.TextChanged += new System.EventHandler(this.esrAmountTextBox_TextChanged);
			// 
			// esrAmountLabel
			// 
			this.esrAmountLabel.AccessibleDescription = null;
			this.esrAmountLabel.AccessibleName = null;
			resources.ApplyResources(this.esrAmountLabel, "esrAmountLabel");
			this.esrAmountLabel.Font = null;
			this.esrAmountLabel.Name = "esrAmountLabel";
			// 
			// BranchesWizardPage
			// 
			this.BranchesWizardPage.AccessibleDescription = null;
			this.BranchesWizardPage.AccessibleName = null;
			resources.ApplyResources(this.BranchesWizardPage, "BranchesWizardPage");
			this.BranchesWizardPage.BackgroundImage = null;
			this.BranchesWizardPage.Controls.Add(this.panel3);
			this.BranchesWizardPage.Controls.Add(this.selectAllBranchesCheckBox);
			this.BranchesWizardPage.Controls.Add(this.branchTreeView);
			this.BranchesWizardPage.Controls.Add(this.branchesLabel);
			this.BranchesWizardPage.Font = null;
			this.BranchesWizardPage.IsFinishPage = false;
			this.BranchesWizardPage.Name = "BranchesWizardPage";
			this.BranchesWizardPage.ShowFromBack += new System.EventHandler(this.BranchesWizardPage_ShowFromBack);
			this.BranchesWizardPage.ShowFromNext += new System.EventHandler(this.BranchesWizardPage_ShowFromNext);
			// 
			// panel3
			// 
			this.panel3.AccessibleDescription = null;
			this.panel3.AccessibleName = null;
			resources.ApplyResources(this.panel3, "panel3");
			this.panel3.BackgroundImage = null;
			this.panel3.Controls.Add(this.label6);
			this.panel3.Controls.Add(this.pictureBox2);
			this.panel3.Controls.Add(this.label7);
			this.panel3.Controls.Add(this.panel4);
			this.panel3.Font = null;
			this.panel3.Name = "panel3";
			// 
			// label6
			// 
			this.label6.AccessibleDescription = null;
			this.label6.AccessibleName = null;
			resources.ApplyResources(this.label6, "label6");
			this.label6.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label6.Font = null;
			this.label6.Name = "label6";
			// 
			// pictureBox2
			// 
			this.pictureBox2.AccessibleDescription = null;
			this.pictureBox2.AccessibleName = null;
			resources.ApplyResources(this.pictureBox2, "pictureBox2");
			this.pictureBox2.BackgroundImage = null;
			this.pictureBox2.Font = null;
			this.pictureBox2.ImageLocation = null;
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.TabStop = false;
			// 
			// label7
			// 
			this.label7.AccessibleDescription = null;
			this.label7.AccessibleName = null;
			resources.ApplyResources(this.label7, "label7");
			this.label7.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label7.Name = "label7";
			// 
			// panel4
			// 
			this.panel4.AccessibleDescription = null;
			this.panel4.AccessibleName = null;
			resources.ApplyResources(this.panel4, "panel4");
			this.panel4.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panel4.BackgroundImage = null;
			this.panel4.Font = null;
			this.panel4.Name = "panel4";
			// 
			// selectAllBranchesCheckBox
			// 
			this.selectAllBranchesCheckBox.AccessibleDescription = null;
			this.selectAllBranchesCheckBox.AccessibleName = null;
			resources.ApplyResources(this.selectAllBranchesCheckBox, "selectAllBranchesCheckBox");
			this.selectAllBranchesCheckBox.BackgroundImage = null;
			this.selectAllBranchesCheckBox.Font = null;
			this.selectAllBranchesCheckBox.Name = "selectAllBranchesCheckBox";
			this.selectAllBranchesCheckBox.CheckedChanged += new System.EventHandler(this.selectAllBranchesCheckBox_CheckedChanged);
			// 
			// branchTreeView
			// 
			this.branchTreeView.AccessibleDescription = null;
			this.branchTreeView.AccessibleName = null;
			resources.ApplyResources(this.branchTreeView, "branchTreeView");
			this.branchTreeView.BackgroundImage = null;
			this.branchTreeView.CheckBoxes = true;
			this.branchTreeView.Font = null;
			this.branchTreeView.Name = "branchTreeView";
			this.branchTreeView.ShowRootLines = false;
			this.branchTreeView.Sorted = true;
			this.branchTreeView.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.branchTreeView_AfterCheck);
			// 
			// branchesLabel
			// 
			this.branchesLabel.AccessibleDescription = null;
			this.branchesLabel.AccessibleName = null;
			resources.ApplyResources(this.branchesLabel, "branchesLabel");
			this.branchesLabel.Font = null;
			this.branchesLabel.Name = "branchesLabel";
			// 
			// StartWizardPage
			// 
			this.StartWizardPage.AccessibleDescription = null;
			this.StartWizardPage.AccessibleName = null;
			resources.ApplyResources(this.StartWizardPage, "StartWizardPage");
			this.StartWizardPage.BackgroundImage = null;
			this.StartWizardPage.Controls.Add(this.StartInfoContainer);
			this.StartWizardPage.Font = null;
			this.StartWizardPage.IsFinishPage = false;
			this.StartWizardPage.Name = "StartWizardPage";
			// 
			// StartInfoContainer
			// 
			this.StartInfoContainer.AccessibleDescription = null;
			this.StartInfoContainer.AccessibleName = null;
			resources.ApplyResources(this.StartInfoContainer, "StartInfoContainer");
			this.StartInfoContainer.BackColor = System.Drawing.Color.White;
			this.StartInfoContainer.Controls.Add(this.lblPageTitle);
			this.StartInfoContainer.Controls.Add(this.label3);
			this.StartInfoContainer.Controls.Add(this.label2);
			this.StartInfoContainer.Controls.Add(this.label1);
			this.StartInfoContainer.Font = null;
			this.StartInfoContainer.Image = ((System.Drawing.Image)(resources.GetObject("StartInfoContainer.Image")));
			this.StartInfoContainer.Name = "StartInfoContainer";
			this.StartInfoContainer.PageTitle = "";
			// 
			// lblPageTitle
			// 
			this.lblPageTitle.AccessibleDescription = null;
			this.lblPageTitle.AccessibleName = null;
			resources.ApplyResources(this.lblPageTitle, "lblPageTitle");
			this.lblPageTitle.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblPageTitle.Name = "lblPageTitle";
			// 
			// label3
			// 
			this.label3.AccessibleDescription = null;
			this.label3.AccessibleName = null;
			resources.ApplyResources(this.label3, "label3");
			this.label3.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label3.Font = null;
			this.label3.Name = "label3";
			// 
			// label2
			// 
			this.label2.AccessibleDescription = null;
			this.label2.AccessibleName = null;
			resources.ApplyResources(this.label2, "label2");
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Font = null;
			this.label2.Name = "label2";
			// 
			// label1
			// 
			this.label1.AccessibleDescription = null;
			this.label1.AccessibleName = null;
			resources.ApplyResources(this.label1, "label1");
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Font = null;
			this.label1.Name = "label1";
			// 
			// BESRPrintWizardForm
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.Controls.Add(this.besrPrintWizard);
			this.Font = null;
			this.Name = "BESRPrintWizardForm";
			this.besrPrintWizard.ResumeLayout(false);
			this.FinishWizardPage.ResumeLayout(false);
			this.FinishWizardPage.PerformLayout();
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.PropertyWizardPage.ResumeLayout(false);
			this.PropertyWizardPage.PerformLayout();
			this.header1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
			this.BranchesWizardPage.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			this.StartWizardPage.ResumeLayout(false);
			this.StartInfoContainer.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		private Gui.Wizard.Wizard besrPrintWizard;
		private Gui.Wizard.WizardPage BranchesWizardPage;
		private Label branchesLabel;
		private TreeView branchTreeView;
		private CheckBox selectAllBranchesCheckBox;
		private Gui.Wizard.WizardPage StartWizardPage;
		private Gui.Wizard.InfoContainer StartInfoContainer;
		private Label label1;
		private Label label2;
		private Label label3;
		private Label esrTypeLabel;
		private TextBox esrAmountTextBox;
		private Label esrAmountLabel;
		private RadioButton esrTypeRadioButton2;
		private RadioButton esrTypeRadioButton1;
		private TextBox copyCountTextBox;
		private Label copyCountLabel;
		private Label branchCountLabel;
		private TextBox branchCountTextBox;
		private TextBox totalPrintCountTextBox;
		private Label totalPrintCountLabel;
		private Label printHintLabel;
		private Label printHintTitleLabel;
		private Label lblPageTitle;
		private Panel header1;
		private Label lblDescriptionHeader1;
		private PictureBox picIcon;
		private Label lblTitleHeader1;
		private Panel pnl3dDark;
		private Panel panel1;
		private Label label4;
		private PictureBox pictureBox1;
		private Label label5;
		private Panel panel2;
		private Panel panel3;
		private Label label6;
		private PictureBox pictureBox2;
		private Label label7;
		private Panel panel4;
	}
}
