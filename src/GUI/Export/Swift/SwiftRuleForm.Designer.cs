namespace FIBUGUI.GUI.Export.Swift
{
    partial class SwiftRuleForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SwiftRuleForm));
            Janus.Windows.GridEX.GridEXLayout filterGridEX_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.debitCreditSplitContainer = new System.Windows.Forms.SplitContainer();
            this.elementsDebit = new FIBUGUI.GUI.UserControls.RuleForm.ElementsUserControl();
            this.elementsCredit = new FIBUGUI.GUI.UserControls.RuleForm.ElementsUserControl();
            this.dataSet = new System.Data.DataSet();
            this.filterTable = new System.Data.DataTable();
            this.propertyColumn = new System.Data.DataColumn();
            this.operatorColumn = new System.Data.DataColumn();
            this.valueColumn = new System.Data.DataColumn();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.priorityIntegerUpDown = new Janus.Windows.GridEX.EditControls.IntegerUpDown();
            this.bookingTextContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.bookingTextSetDefaultContextMenuStrip = new FIBUGUI.CustomControls.AppMenuItem();
            this.bookingTextInsertToolStripMenuItem = new FIBUGUI.CustomControls.AppMenuItem();
            this.labelDescriptionPage2 = new System.Windows.Forms.Label();
            this.labelTitlePage2 = new System.Windows.Forms.Label();
            this.gridExContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.deleteToolStripMenuItem = new FIBUGUI.CustomControls.AppMenuItem();
            this.ruleWizard = new Gui.Wizard.Wizard();
            this.GeneralWizardPage = new Gui.Wizard.WizardPage();
            this.invisibleCheckBox = new System.Windows.Forms.CheckBox();
            this.invisibleLabel = new System.Windows.Forms.Label();
            this.docIdTemplateComboBox = new Janus.Windows.EditControls.UIComboBox();
            this.docRefTemplateLabel = new System.Windows.Forms.Label();
            this.copyButton = new System.Windows.Forms.PictureBox();
            this.debitorRulePanel = new System.Windows.Forms.Panel();
            this.multiInvoiceCheckBox = new System.Windows.Forms.CheckBox();
            this.multiInvoiceLabel = new System.Windows.Forms.Label();
            this.invoiceTemplateComboBox = new Janus.Windows.EditControls.UIComboBox();
            this.invoiceTemplateLabel = new System.Windows.Forms.Label();
            this.ruleTypeComboBox = new Janus.Windows.EditControls.UIComboBox();
            this.ruleTypeLabel = new System.Windows.Forms.Label();
            this.priorityLabel = new System.Windows.Forms.Label();
            this.ignoreBookingCheckBox = new System.Windows.Forms.CheckBox();
            this.inverseAmountCheckBox = new System.Windows.Forms.CheckBox();
            this.bookingTextTextBox = new System.Windows.Forms.TextBox();
            this.ignoreLabel = new System.Windows.Forms.Label();
            this.inverseAmountLabel = new System.Windows.Forms.Label();
            this.help2PictureBox = new System.Windows.Forms.PictureBox();
            this.bookingRuleNameTextBox = new System.Windows.Forms.TextBox();
            this.voucherNumberLabel = new System.Windows.Forms.Label();
            this.bookingTextLabel = new System.Windows.Forms.Label();
            this.nameLabel = new System.Windows.Forms.Label();
            this.panelHeaderPage2 = new FIBUGUI.CustomControls.AppPanel();
            this.label4 = new System.Windows.Forms.Label();
            this.labelTitlePage3 = new System.Windows.Forms.Label();
            this.voucherNumberTextBox = new FIBUGUI.CustomControls.VoucherNumberControl();
            this.DebitCreditWizardPage = new Gui.Wizard.WizardPage();
            this.panelHeaderPage3 = new FIBUGUI.CustomControls.AppPanel();
            this.labelDescriptionPage3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.DetailRuleWizardPage = new Gui.Wizard.WizardPage();
            this.pictureBoxRegExHelp = new System.Windows.Forms.PictureBox();
            this.panelHeaderPage4 = new FIBUGUI.CustomControls.AppPanel();
            this.labelDescriptionPage4 = new System.Windows.Forms.Label();
            this.labelTitlePage4 = new System.Windows.Forms.Label();
            this.operatorComboBox = new Janus.Windows.EditControls.UIComboBox();
            this.settingComboBox = new Janus.Windows.EditControls.UIComboBox();
            this.addButton = new FIBUGUI.CustomControls.AppButton();
            this.valueTextBox = new System.Windows.Forms.TextBox();
            this.filterGridEX = new Janus.Windows.GridEX.GridEX();
            this.StartWizardPage = new Gui.Wizard.WizardPage();
            this.StartInfoContainer = new Gui.Wizard.InfoContainer();
            this.label3 = new System.Windows.Forms.Label();
            this.lblPageTitle = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cmdDelete1 = new Janus.Windows.UI.CommandBars.UICommand("cmdDelete");
            ((System.ComponentModel.ISupportInitialize)(this.debitCreditSplitContainer)).BeginInit();
            this.debitCreditSplitContainer.Panel1.SuspendLayout();
            this.debitCreditSplitContainer.Panel2.SuspendLayout();
            this.debitCreditSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterTable)).BeginInit();
            this.bookingTextContextMenuStrip.SuspendLayout();
            this.gridExContextMenuStrip.SuspendLayout();
            this.ruleWizard.SuspendLayout();
            this.GeneralWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.copyButton)).BeginInit();
            this.debitorRulePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.help2PictureBox)).BeginInit();
            this.panelHeaderPage2.SuspendLayout();
            this.DebitCreditWizardPage.SuspendLayout();
            this.panelHeaderPage3.SuspendLayout();
            this.DetailRuleWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRegExHelp)).BeginInit();
            this.panelHeaderPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.filterGridEX)).BeginInit();
            this.StartWizardPage.SuspendLayout();
            this.StartInfoContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // debitCreditSplitContainer
            // 
            resources.ApplyResources(this.debitCreditSplitContainer, "debitCreditSplitContainer");
            this.debitCreditSplitContainer.BackColor = System.Drawing.Color.Transparent;
            this.debitCreditSplitContainer.Name = "debitCreditSplitContainer";
            // 
            // debitCreditSplitContainer.Panel1
            // 
            this.debitCreditSplitContainer.Panel1.Controls.Add(this.elementsDebit);
            // 
            // debitCreditSplitContainer.Panel2
            // 
            this.debitCreditSplitContainer.Panel2.Controls.Add(this.elementsCredit);
            this.debitCreditSplitContainer.TabStop = false;
            // 
            // elementsDebit
            // 
            this.elementsDebit.BackColor = System.Drawing.Color.Transparent;
            this.elementsDebit.DCFlag = FIBUExport.Configuration.DCFlagType.DEBIT;
            resources.ApplyResources(this.elementsDebit, "elementsDebit");
            this.elementsDebit.Name = "elementsDebit";
            this.elementsDebit.TransformationType = FIBUExport.Configuration.TransformationType.Swift;
            this.elementsDebit.ValidateAll = true;
            this.elementsDebit.OnInputChanged += new System.EventHandler(this.validateDebitCreditWizardPage);
            // 
            // elementsCredit
            // 
            this.elementsCredit.BackColor = System.Drawing.Color.Transparent;
            this.elementsCredit.DCFlag = FIBUExport.Configuration.DCFlagType.CREDIT;
            resources.ApplyResources(this.elementsCredit, "elementsCredit");
            this.elementsCredit.Name = "elementsCredit";
            this.elementsCredit.TransformationType = FIBUExport.Configuration.TransformationType.Swift;
            this.elementsCredit.ValidateAll = true;
            this.elementsCredit.OnInputChanged += new System.EventHandler(this.validateDebitCreditWizardPage);
            // 
            // dataSet
            // 
            this.dataSet.DataSetName = "NewDataSet";
            this.dataSet.Locale = new System.Globalization.CultureInfo("de-CH");
            this.dataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.filterTable});
            // 
            // filterTable
            // 
            this.filterTable.Columns.AddRange(new System.Data.DataColumn[] {
            this.propertyColumn,
            this.operatorColumn,
            this.valueColumn});
            this.filterTable.TableName = "filterTable";
            // 
            // propertyColumn
            // 
            this.propertyColumn.AllowDBNull = false;
            this.propertyColumn.ColumnName = "Eigenschaft";
            // 
            // operatorColumn
            // 
            this.operatorColumn.AllowDBNull = false;
            this.operatorColumn.ColumnName = "Operator";
            this.operatorColumn.DataType = typeof(object);
            // 
            // valueColumn
            // 
            this.valueColumn.AllowDBNull = false;
            this.valueColumn.ColumnName = "Wert";
            // 
            // priorityIntegerUpDown
            // 
            resources.ApplyResources(this.priorityIntegerUpDown, "priorityIntegerUpDown");
            this.priorityIntegerUpDown.Maximum = 999;
            this.priorityIntegerUpDown.Name = "priorityIntegerUpDown";
            this.priorityIntegerUpDown.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
            this.toolTip1.SetToolTip(this.priorityIntegerUpDown, resources.GetString("priorityIntegerUpDown.ToolTip"));
            this.priorityIntegerUpDown.Value = 999;
            // 
            // bookingTextContextMenuStrip
            // 
            this.bookingTextContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bookingTextSetDefaultContextMenuStrip,
            this.bookingTextInsertToolStripMenuItem});
            this.bookingTextContextMenuStrip.Name = "contextMenuStrip";
            resources.ApplyResources(this.bookingTextContextMenuStrip, "bookingTextContextMenuStrip");
            // 
            // bookingTextSetDefaultContextMenuStrip
            // 
            this.bookingTextSetDefaultContextMenuStrip.Name = "bookingTextSetDefaultContextMenuStrip";
            resources.ApplyResources(this.bookingTextSetDefaultContextMenuStrip, "bookingTextSetDefaultContextMenuStrip");
            this.bookingTextSetDefaultContextMenuStrip.Click += new System.EventHandler(this.bookingTextSetDefaultContextMenuStrip_Click);
            // 
            // bookingTextInsertToolStripMenuItem
            // 
            this.bookingTextInsertToolStripMenuItem.Name = "bookingTextInsertToolStripMenuItem";
            resources.ApplyResources(this.bookingTextInsertToolStripMenuItem, "bookingTextInsertToolStripMenuItem");
            this.bookingTextInsertToolStripMenuItem.Click += new System.EventHandler(this.bookingTextInsertToolStripMenuItem_Click);
            // 
            // labelDescriptionPage2
            // 
            resources.ApplyResources(this.labelDescriptionPage2, "labelDescriptionPage2");
            this.labelDescriptionPage2.Name = "labelDescriptionPage2";
            // 
            // labelTitlePage2
            // 
            resources.ApplyResources(this.labelTitlePage2, "labelTitlePage2");
            this.labelTitlePage2.Name = "labelTitlePage2";
            // 
            // gridExContextMenuStrip
            // 
            this.gridExContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteToolStripMenuItem});
            this.gridExContextMenuStrip.Name = "gridExContextMenuStrip";
            resources.ApplyResources(this.gridExContextMenuStrip, "gridExContextMenuStrip");
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Image = global::FIBUGUI.Properties.Resources.delete2;
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            resources.ApplyResources(this.deleteToolStripMenuItem, "deleteToolStripMenuItem");
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // ruleWizard
            // 
            this.ruleWizard.BackColor = System.Drawing.Color.White;
            this.ruleWizard.Controls.Add(this.GeneralWizardPage);
            this.ruleWizard.Controls.Add(this.DebitCreditWizardPage);
            this.ruleWizard.Controls.Add(this.DetailRuleWizardPage);
            this.ruleWizard.Controls.Add(this.StartWizardPage);
            resources.ApplyResources(this.ruleWizard, "ruleWizard");
            this.ruleWizard.Name = "ruleWizard";
            this.ruleWizard.Pages.AddRange(new Gui.Wizard.WizardPage[] {
            this.StartWizardPage,
            this.GeneralWizardPage,
            this.DebitCreditWizardPage,
            this.DetailRuleWizardPage});
            // 
            // GeneralWizardPage
            // 
            this.GeneralWizardPage.BackColor = System.Drawing.Color.Transparent;
            this.GeneralWizardPage.Controls.Add(this.invisibleCheckBox);
            this.GeneralWizardPage.Controls.Add(this.invisibleLabel);
            this.GeneralWizardPage.Controls.Add(this.docIdTemplateComboBox);
            this.GeneralWizardPage.Controls.Add(this.docRefTemplateLabel);
            this.GeneralWizardPage.Controls.Add(this.copyButton);
            this.GeneralWizardPage.Controls.Add(this.debitorRulePanel);
            this.GeneralWizardPage.Controls.Add(this.ruleTypeComboBox);
            this.GeneralWizardPage.Controls.Add(this.ruleTypeLabel);
            this.GeneralWizardPage.Controls.Add(this.priorityLabel);
            this.GeneralWizardPage.Controls.Add(this.ignoreBookingCheckBox);
            this.GeneralWizardPage.Controls.Add(this.inverseAmountCheckBox);
            this.GeneralWizardPage.Controls.Add(this.bookingTextTextBox);
            this.GeneralWizardPage.Controls.Add(this.ignoreLabel);
            this.GeneralWizardPage.Controls.Add(this.priorityIntegerUpDown);
            this.GeneralWizardPage.Controls.Add(this.inverseAmountLabel);
            this.GeneralWizardPage.Controls.Add(this.help2PictureBox);
            this.GeneralWizardPage.Controls.Add(this.bookingRuleNameTextBox);
            this.GeneralWizardPage.Controls.Add(this.voucherNumberLabel);
            this.GeneralWizardPage.Controls.Add(this.bookingTextLabel);
            this.GeneralWizardPage.Controls.Add(this.nameLabel);
            this.GeneralWizardPage.Controls.Add(this.panelHeaderPage2);
            this.GeneralWizardPage.Controls.Add(this.voucherNumberTextBox);
            resources.ApplyResources(this.GeneralWizardPage, "GeneralWizardPage");
            this.GeneralWizardPage.IsFinishPage = false;
            this.GeneralWizardPage.Name = "GeneralWizardPage";
            this.GeneralWizardPage.ShowFromNext += new System.EventHandler(this.GeneralWizardPage_ShowFromNext);
            // 
            // invisibleCheckBox
            // 
            resources.ApplyResources(this.invisibleCheckBox, "invisibleCheckBox");
            this.invisibleCheckBox.Name = "invisibleCheckBox";
            // 
            // invisibleLabel
            // 
            resources.ApplyResources(this.invisibleLabel, "invisibleLabel");
            this.invisibleLabel.Name = "invisibleLabel";
            // 
            // docIdTemplateComboBox
            // 
            this.docIdTemplateComboBox.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            resources.ApplyResources(this.docIdTemplateComboBox, "docIdTemplateComboBox");
            this.docIdTemplateComboBox.Name = "docIdTemplateComboBox";
            // 
            // docRefTemplateLabel
            // 
            resources.ApplyResources(this.docRefTemplateLabel, "docRefTemplateLabel");
            this.docRefTemplateLabel.Name = "docRefTemplateLabel";
            // 
            // copyButton
            // 
            this.copyButton.Image = global::FIBUGUI.Properties.Resources.copy;
            resources.ApplyResources(this.copyButton, "copyButton");
            this.copyButton.Name = "copyButton";
            this.copyButton.TabStop = false;
            this.copyButton.Click += new System.EventHandler(this.copyButton_Click);
            // 
            // debitorRulePanel
            // 
            this.debitorRulePanel.Controls.Add(this.multiInvoiceCheckBox);
            this.debitorRulePanel.Controls.Add(this.multiInvoiceLabel);
            this.debitorRulePanel.Controls.Add(this.invoiceTemplateComboBox);
            this.debitorRulePanel.Controls.Add(this.invoiceTemplateLabel);
            resources.ApplyResources(this.debitorRulePanel, "debitorRulePanel");
            this.debitorRulePanel.Name = "debitorRulePanel";
            // 
            // multiInvoiceCheckBox
            // 
            resources.ApplyResources(this.multiInvoiceCheckBox, "multiInvoiceCheckBox");
            this.multiInvoiceCheckBox.Name = "multiInvoiceCheckBox";
            // 
            // multiInvoiceLabel
            // 
            resources.ApplyResources(this.multiInvoiceLabel, "multiInvoiceLabel");
            this.multiInvoiceLabel.Name = "multiInvoiceLabel";
            // 
            // invoiceTemplateComboBox
            // 
            this.invoiceTemplateComboBox.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            resources.ApplyResources(this.invoiceTemplateComboBox, "invoiceTemplateComboBox");
            this.invoiceTemplateComboBox.Name = "invoiceTemplateComboBox";
            this.invoiceTemplateComboBox.SelectedIndexChanged += new System.EventHandler(this.validateGeneralWizardPage);
            // 
            // invoiceTemplateLabel
            // 
            resources.ApplyResources(this.invoiceTemplateLabel, "invoiceTemplateLabel");
            this.invoiceTemplateLabel.Name = "invoiceTemplateLabel";
            // 
            // ruleTypeComboBox
            // 
            this.ruleTypeComboBox.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            resources.ApplyResources(this.ruleTypeComboBox, "ruleTypeComboBox");
            this.ruleTypeComboBox.Name = "ruleTypeComboBox";
            this.ruleTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.ruleTypeComboBox_SelectedIndexChanged);
            // 
            // ruleTypeLabel
            // 
            resources.ApplyResources(this.ruleTypeLabel, "ruleTypeLabel");
            this.ruleTypeLabel.Name = "ruleTypeLabel";
            // 
            // priorityLabel
            // 
            resources.ApplyResources(this.priorityLabel, "priorityLabel");
            this.priorityLabel.Name = "priorityLabel";
            // 
            // ignoreBookingCheckBox
            // 
            resources.ApplyResources(this.ignoreBookingCheckBox, "ignoreBookingCheckBox");
            this.ignoreBookingCheckBox.Name = "ignoreBookingCheckBox";
            this.ignoreBookingCheckBox.CheckedChanged += new System.EventHandler(this.ignoreBookingCheckBox_CheckedChanged);
            // 
            // inverseAmountCheckBox
            // 
            this.inverseAmountCheckBox.Checked = true;
            this.inverseAmountCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.inverseAmountCheckBox, "inverseAmountCheckBox");
            this.inverseAmountCheckBox.Name = "inverseAmountCheckBox";
            // 
            // bookingTextTextBox
            // 
            this.bookingTextTextBox.ContextMenuStrip = this.bookingTextContextMenuStrip;
            resources.ApplyResources(this.bookingTextTextBox, "bookingTextTextBox");
            this.bookingTextTextBox.Name = "bookingTextTextBox";
            this.bookingTextTextBox.TextChanged += new System.EventHandler(this.validateGeneralWizardPage);
            // 
            // ignoreLabel
            // 
            resources.ApplyResources(this.ignoreLabel, "ignoreLabel");
            this.ignoreLabel.Name = "ignoreLabel";
            // 
            // inverseAmountLabel
            // 
            resources.ApplyResources(this.inverseAmountLabel, "inverseAmountLabel");
            this.inverseAmountLabel.Name = "inverseAmountLabel";
            // 
            // help2PictureBox
            // 
            this.help2PictureBox.Image = global::FIBUGUI.Properties.Resources.help;
            resources.ApplyResources(this.help2PictureBox, "help2PictureBox");
            this.help2PictureBox.Name = "help2PictureBox";
            this.help2PictureBox.TabStop = false;
            this.help2PictureBox.Click += new System.EventHandler(this.helpPictureBox_Click);
            // 
            // bookingRuleNameTextBox
            // 
            resources.ApplyResources(this.bookingRuleNameTextBox, "bookingRuleNameTextBox");
            this.bookingRuleNameTextBox.Name = "bookingRuleNameTextBox";
            this.bookingRuleNameTextBox.TextChanged += new System.EventHandler(this.validateGeneralWizardPage);
            // 
            // voucherNumberLabel
            // 
            resources.ApplyResources(this.voucherNumberLabel, "voucherNumberLabel");
            this.voucherNumberLabel.Name = "voucherNumberLabel";
            // 
            // bookingTextLabel
            // 
            resources.ApplyResources(this.bookingTextLabel, "bookingTextLabel");
            this.bookingTextLabel.Name = "bookingTextLabel";
            // 
            // nameLabel
            // 
            resources.ApplyResources(this.nameLabel, "nameLabel");
            this.nameLabel.Name = "nameLabel";
            // 
            // panelHeaderPage2
            // 
            this.panelHeaderPage2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(155)))), ((int)(((byte)(0)))));
            this.panelHeaderPage2.Controls.Add(this.label4);
            this.panelHeaderPage2.Controls.Add(this.labelTitlePage3);
            resources.ApplyResources(this.panelHeaderPage2, "panelHeaderPage2");
            this.panelHeaderPage2.ForeColor = System.Drawing.Color.White;
            this.panelHeaderPage2.Name = "panelHeaderPage2";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // labelTitlePage3
            // 
            resources.ApplyResources(this.labelTitlePage3, "labelTitlePage3");
            this.labelTitlePage3.Name = "labelTitlePage3";
            // 
            // voucherNumberTextBox
            // 
            this.voucherNumberTextBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.voucherNumberTextBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.voucherNumberTextBox.AutoValidationEnabled = true;
            this.voucherNumberTextBox.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.voucherNumberTextBox, "voucherNumberTextBox");
            this.voucherNumberTextBox.Name = "voucherNumberTextBox";
            this.voucherNumberTextBox.TextChanged += new System.EventHandler(this.validateGeneralWizardPage);
            // 
            // DebitCreditWizardPage
            // 
            this.DebitCreditWizardPage.Controls.Add(this.panelHeaderPage3);
            this.DebitCreditWizardPage.Controls.Add(this.debitCreditSplitContainer);
            resources.ApplyResources(this.DebitCreditWizardPage, "DebitCreditWizardPage");
            this.DebitCreditWizardPage.IsFinishPage = false;
            this.DebitCreditWizardPage.Name = "DebitCreditWizardPage";
            this.DebitCreditWizardPage.ShowFromNext += new System.EventHandler(this.DebitCreditWizardPage_ShowFromNext);
            // 
            // panelHeaderPage3
            // 
            this.panelHeaderPage3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(155)))), ((int)(((byte)(0)))));
            this.panelHeaderPage3.Controls.Add(this.labelDescriptionPage3);
            this.panelHeaderPage3.Controls.Add(this.label5);
            resources.ApplyResources(this.panelHeaderPage3, "panelHeaderPage3");
            this.panelHeaderPage3.ForeColor = System.Drawing.Color.White;
            this.panelHeaderPage3.Name = "panelHeaderPage3";
            // 
            // labelDescriptionPage3
            // 
            resources.ApplyResources(this.labelDescriptionPage3, "labelDescriptionPage3");
            this.labelDescriptionPage3.Name = "labelDescriptionPage3";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // DetailRuleWizardPage
            // 
            this.DetailRuleWizardPage.BackColor = System.Drawing.Color.Transparent;
            this.DetailRuleWizardPage.Controls.Add(this.pictureBoxRegExHelp);
            this.DetailRuleWizardPage.Controls.Add(this.panelHeaderPage4);
            this.DetailRuleWizardPage.Controls.Add(this.operatorComboBox);
            this.DetailRuleWizardPage.Controls.Add(this.settingComboBox);
            this.DetailRuleWizardPage.Controls.Add(this.addButton);
            this.DetailRuleWizardPage.Controls.Add(this.valueTextBox);
            this.DetailRuleWizardPage.Controls.Add(this.filterGridEX);
            resources.ApplyResources(this.DetailRuleWizardPage, "DetailRuleWizardPage");
            this.DetailRuleWizardPage.IsFinishPage = false;
            this.DetailRuleWizardPage.Name = "DetailRuleWizardPage";
            this.DetailRuleWizardPage.CloseFromNext += new Gui.Wizard.PageEventHandler(this.DetailRuleWizardPage_CloseFromNext);
            this.DetailRuleWizardPage.ShowFromNext += new System.EventHandler(this.DetailRuleWizardPage_ShowFromNext);
            // 
            // pictureBoxRegExHelp
            // 
            this.pictureBoxRegExHelp.BackColor = System.Drawing.Color.White;
            this.pictureBoxRegExHelp.Image = global::FIBUGUI.Properties.Resources.help;
            resources.ApplyResources(this.pictureBoxRegExHelp, "pictureBoxRegExHelp");
            this.pictureBoxRegExHelp.Name = "pictureBoxRegExHelp";
            this.pictureBoxRegExHelp.TabStop = false;
            this.pictureBoxRegExHelp.Click += new System.EventHandler(this.pictureBoxRegExHelp_Click);
            // 
            // panelHeaderPage4
            // 
            this.panelHeaderPage4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(155)))), ((int)(((byte)(0)))));
            this.panelHeaderPage4.Controls.Add(this.labelDescriptionPage4);
            this.panelHeaderPage4.Controls.Add(this.labelTitlePage4);
            resources.ApplyResources(this.panelHeaderPage4, "panelHeaderPage4");
            this.panelHeaderPage4.ForeColor = System.Drawing.Color.White;
            this.panelHeaderPage4.Name = "panelHeaderPage4";
            // 
            // labelDescriptionPage4
            // 
            resources.ApplyResources(this.labelDescriptionPage4, "labelDescriptionPage4");
            this.labelDescriptionPage4.Name = "labelDescriptionPage4";
            // 
            // labelTitlePage4
            // 
            resources.ApplyResources(this.labelTitlePage4, "labelTitlePage4");
            this.labelTitlePage4.Name = "labelTitlePage4";
            // 
            // operatorComboBox
            // 
            this.operatorComboBox.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            resources.ApplyResources(this.operatorComboBox, "operatorComboBox");
            this.operatorComboBox.Name = "operatorComboBox";
            this.operatorComboBox.SelectedIndexChanged += new System.EventHandler(this.operatorComboBox_SelectedIndexChanged);
            // 
            // settingComboBox
            // 
            this.settingComboBox.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            resources.ApplyResources(this.settingComboBox, "settingComboBox");
            this.settingComboBox.Name = "settingComboBox";
            this.settingComboBox.SelectedIndexChanged += new System.EventHandler(this.validateFilter);
            // 
            // addButton
            // 
            this.addButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(155)))), ((int)(((byte)(0)))));
            this.addButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(235)))), ((int)(((byte)(205)))));
            resources.ApplyResources(this.addButton, "addButton");
            this.addButton.Image = global::FIBUGUI.Properties.Resources.add2;
            this.addButton.Name = "addButton";
            this.addButton.UseVisualStyleBackColor = true;
            this.addButton.Click += new System.EventHandler(this.addButton_Click);
            // 
            // valueTextBox
            // 
            resources.ApplyResources(this.valueTextBox, "valueTextBox");
            this.valueTextBox.Name = "valueTextBox";
            this.valueTextBox.TextChanged += new System.EventHandler(this.validateFilter);
            this.valueTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.valueTextBox_KeyDown);
            // 
            // filterGridEX
            // 
            resources.ApplyResources(this.filterGridEX, "filterGridEX");
            this.filterGridEX.ColumnAutoResize = true;
            this.filterGridEX.ContextMenuStrip = this.gridExContextMenuStrip;
            this.filterGridEX.DataMember = "filterTable";
            this.filterGridEX.DataSource = this.dataSet;
            resources.ApplyResources(filterGridEX_DesignTimeLayout, "filterGridEX_DesignTimeLayout");
            this.filterGridEX.DesignTimeLayout = filterGridEX_DesignTimeLayout;
            this.filterGridEX.GroupByBoxVisible = false;
            this.filterGridEX.Name = "filterGridEX";
            // 
            // StartWizardPage
            // 
            this.StartWizardPage.Controls.Add(this.StartInfoContainer);
            resources.ApplyResources(this.StartWizardPage, "StartWizardPage");
            this.StartWizardPage.IsFinishPage = false;
            this.StartWizardPage.Name = "StartWizardPage";
            this.StartWizardPage.ShowFromNext += new System.EventHandler(this.StartWizardPage_ShowFromNext);
            // 
            // StartInfoContainer
            // 
            this.StartInfoContainer.BackColor = System.Drawing.Color.White;
            this.StartInfoContainer.Controls.Add(this.label3);
            this.StartInfoContainer.Controls.Add(this.lblPageTitle);
            this.StartInfoContainer.Controls.Add(this.label2);
            this.StartInfoContainer.Controls.Add(this.label1);
            resources.ApplyResources(this.StartInfoContainer, "StartInfoContainer");
            this.StartInfoContainer.Image = global::FIBUGUI.Properties.Resources.WizardStartImage2;
            this.StartInfoContainer.Name = "StartInfoContainer";
            this.StartInfoContainer.PageTitle = "";
            // 
            // label3
            // 
            this.label3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // lblPageTitle
            // 
            resources.ApplyResources(this.lblPageTitle, "lblPageTitle");
            this.lblPageTitle.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblPageTitle.Name = "lblPageTitle";
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // cmdDelete1
            // 
            resources.ApplyResources(this.cmdDelete1, "cmdDelete1");
            this.cmdDelete1.Name = "cmdDelete1";
            // 
            // SwiftRuleForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.ruleWizard);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SwiftRuleForm";
            this.ShowInTaskbar = false;
            this.debitCreditSplitContainer.Panel1.ResumeLayout(false);
            this.debitCreditSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.debitCreditSplitContainer)).EndInit();
            this.debitCreditSplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterTable)).EndInit();
            this.bookingTextContextMenuStrip.ResumeLayout(false);
            this.gridExContextMenuStrip.ResumeLayout(false);
            this.ruleWizard.ResumeLayout(false);
            this.GeneralWizardPage.ResumeLayout(false);
            this.GeneralWizardPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.copyButton)).EndInit();
            this.debitorRulePanel.ResumeLayout(false);
            this.debitorRulePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.help2PictureBox)).EndInit();
            this.panelHeaderPage2.ResumeLayout(false);
            this.panelHeaderPage2.PerformLayout();
            this.DebitCreditWizardPage.ResumeLayout(false);
            this.panelHeaderPage3.ResumeLayout(false);
            this.panelHeaderPage3.PerformLayout();
            this.DetailRuleWizardPage.ResumeLayout(false);
            this.DetailRuleWizardPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRegExHelp)).EndInit();
            this.panelHeaderPage4.ResumeLayout(false);
            this.panelHeaderPage4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.filterGridEX)).EndInit();
            this.StartWizardPage.ResumeLayout(false);
            this.StartInfoContainer.ResumeLayout(false);
            this.StartInfoContainer.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Data.DataSet dataSet;
        private System.Data.DataTable filterTable;
        private System.Data.DataColumn propertyColumn;
        private System.Data.DataColumn operatorColumn;
        private System.Data.DataColumn valueColumn;
        private Janus.Windows.UI.CommandBars.UICommand cmdDelete1;
        private System.Windows.Forms.ToolTip toolTip1;
        private Gui.Wizard.WizardPage DetailRuleWizardPage;
        private Janus.Windows.EditControls.UIComboBox operatorComboBox;
        private Janus.Windows.EditControls.UIComboBox settingComboBox;
        private CustomControls.AppButton addButton;
        private System.Windows.Forms.TextBox valueTextBox;
        private Janus.Windows.GridEX.GridEX filterGridEX;
        private Gui.Wizard.WizardPage DebitCreditWizardPage;
        private System.Windows.Forms.SplitContainer debitCreditSplitContainer;
        private Gui.Wizard.WizardPage StartWizardPage;
        private Gui.Wizard.InfoContainer StartInfoContainer;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private Gui.Wizard.WizardPage GeneralWizardPage;
        private Gui.Wizard.Wizard ruleWizard;
        private CustomControls.AppPanel panelHeaderPage2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label labelTitlePage3;
        private System.Windows.Forms.Label labelDescriptionPage2;
        private System.Windows.Forms.Label labelTitlePage2;
        private System.Windows.Forms.Label priorityLabel;
        private System.Windows.Forms.CheckBox ignoreBookingCheckBox;
        private System.Windows.Forms.CheckBox inverseAmountCheckBox;
        private System.Windows.Forms.TextBox bookingTextTextBox;
        private System.Windows.Forms.Label ignoreLabel;
        private Janus.Windows.GridEX.EditControls.IntegerUpDown priorityIntegerUpDown;
        private System.Windows.Forms.Label inverseAmountLabel;
        private System.Windows.Forms.PictureBox help2PictureBox;
        private System.Windows.Forms.TextBox bookingRuleNameTextBox;
        private System.Windows.Forms.Label voucherNumberLabel;
        private System.Windows.Forms.Label bookingTextLabel;
        private System.Windows.Forms.Label nameLabel;
        private CustomControls.AppPanel panelHeaderPage3;
        private System.Windows.Forms.Label labelDescriptionPage3;
        private System.Windows.Forms.Label label5;
        private CustomControls.AppPanel panelHeaderPage4;
        private System.Windows.Forms.Label labelDescriptionPage4;
        private System.Windows.Forms.Label labelTitlePage4;
        private System.Windows.Forms.ContextMenuStrip bookingTextContextMenuStrip;
        private CustomControls.AppMenuItem bookingTextSetDefaultContextMenuStrip;
        private CustomControls.AppMenuItem bookingTextInsertToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip gridExContextMenuStrip;
        private CustomControls.AppMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.Label lblPageTitle;
        private System.Windows.Forms.PictureBox pictureBoxRegExHelp;
        private CustomControls.VoucherNumberControl voucherNumberTextBox;
        private System.Windows.Forms.Label ruleTypeLabel;
        private Janus.Windows.EditControls.UIComboBox ruleTypeComboBox;
        private Janus.Windows.EditControls.UIComboBox invoiceTemplateComboBox;
        private System.Windows.Forms.Label invoiceTemplateLabel;
        private System.Windows.Forms.Panel debitorRulePanel;
        private System.Windows.Forms.CheckBox multiInvoiceCheckBox;
        private System.Windows.Forms.Label multiInvoiceLabel;
        private GUI.UserControls.RuleForm.ElementsUserControl elementsDebit;
        private GUI.UserControls.RuleForm.ElementsUserControl elementsCredit;
        private System.Windows.Forms.PictureBox copyButton;
        private System.Windows.Forms.CheckBox invisibleCheckBox;
        private System.Windows.Forms.Label invisibleLabel;
        private Janus.Windows.EditControls.UIComboBox docIdTemplateComboBox;
        private System.Windows.Forms.Label docRefTemplateLabel;
    }
}
