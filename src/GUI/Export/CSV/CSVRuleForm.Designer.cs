using FIBUGUI.GUI.Configuration;

namespace FIBUGUI.GUI.Export.CSV
{
    partial class CSVRuleForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CSVRuleForm));
            Janus.Windows.GridEX.GridEXLayout gridEXFilter_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.dataSet = new System.Data.DataSet();
            this.csvFilters = new System.Data.DataTable();
            this.fieldName = new System.Data.DataColumn();
            this.fieldGuid = new System.Data.DataColumn();
            this.operatorName = new System.Data.DataColumn();
            this.operatorGuid = new System.Data.DataColumn();
            this.filterValue = new System.Data.DataColumn();
            this.bookingTextContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.bookingTextSetDefaultContextMenuStrip = new FIBUGUI.CustomControls.AppMenuItem();
            this.bookingTextInsertToolStripMenuItem = new FIBUGUI.CustomControls.AppMenuItem();
            this.gridEXContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.editToolStripMenuItem = new FIBUGUI.CustomControls.AppMenuItem();
            this.deleteToolStripMenuItem = new FIBUGUI.CustomControls.AppMenuItem();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.buttonCancel = new FIBUGUI.CustomControls.AppButton();
            this.buttonAdd = new FIBUGUI.CustomControls.AppButton();
            this.itemLabelContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.wizardCSVRule = new Gui.Wizard.Wizard();
            this.page3Filter = new Gui.Wizard.WizardPage();
            this.pictureBoxRegExHelp = new System.Windows.Forms.PictureBox();
            this.panelHeaderPage3 = new FIBUGUI.CustomControls.AppPanel();
            this.labelDescriptionPage3 = new System.Windows.Forms.Label();
            this.labelTitlePage3 = new System.Windows.Forms.Label();
            this.comboBoxOperators = new Janus.Windows.EditControls.UIComboBox();
            this.comboBoxFields = new Janus.Windows.EditControls.UIComboBox();
            this.textBoxFilter = new System.Windows.Forms.TextBox();
            this.gridEXFilter = new Janus.Windows.GridEX.GridEX();
            this.groupBoxDataFieldAllocation = new System.Windows.Forms.GroupBox();
            this.labelKeyAmount = new System.Windows.Forms.Label();
            this.comboBoxAmountKeyCurrFields = new Janus.Windows.EditControls.UIComboBox();
            this.comboBoxBookingDateFields = new Janus.Windows.EditControls.UIComboBox();
            this.comboBoxAmountFields = new Janus.Windows.EditControls.UIComboBox();
            this.labelBookingDate = new System.Windows.Forms.Label();
            this.labelAmount = new System.Windows.Forms.Label();
            this.labelExample = new System.Windows.Forms.Label();
            this.page2General = new Gui.Wizard.WizardPage();
            this.consolidateCheckBox = new System.Windows.Forms.CheckBox();
            this.consolidateLabel = new System.Windows.Forms.Label();
            this.invisibleCheckBox = new System.Windows.Forms.CheckBox();
            this.invisibleLabel = new System.Windows.Forms.Label();
            this.copyButton = new System.Windows.Forms.PictureBox();
            this.checkBoxMultiBookingAllowed = new System.Windows.Forms.CheckBox();
            this.labelMultiBookingAllowed = new System.Windows.Forms.Label();
            this.pictureBoxVoucherNumber = new System.Windows.Forms.PictureBox();
            this.integerUpDownPriority = new Janus.Windows.GridEX.EditControls.IntegerUpDown();
            this.labelCSVImport = new System.Windows.Forms.Label();
            this.comboBoxCSVImport = new Janus.Windows.EditControls.UIComboBox();
            this.labelPriority = new System.Windows.Forms.Label();
            this.checkBoxInvert = new System.Windows.Forms.CheckBox();
            this.checkBoxIgnore = new System.Windows.Forms.CheckBox();
            this.sourceCurrencyComboBox = new Janus.Windows.EditControls.UIComboBox();
            this.labelIgnore = new System.Windows.Forms.Label();
            this.labelNumberRange = new System.Windows.Forms.Label();
            this.labelCurrency = new System.Windows.Forms.Label();
            this.labelInvert = new System.Windows.Forms.Label();
            this.textBoxBookingText = new System.Windows.Forms.TextBox();
            this.labelBookingText = new System.Windows.Forms.Label();
            this.groupBoxElements = new System.Windows.Forms.GroupBox();
            this.elementsCredit = new FIBUGUI.GUI.UserControls.RuleForm.ElementsUserControl();
            this.elementsDebit = new FIBUGUI.GUI.UserControls.RuleForm.ElementsUserControl();
            this.textBoxRuleName = new System.Windows.Forms.TextBox();
            this.labelRuleName = new System.Windows.Forms.Label();
            this.pictureBoxBookingText = new System.Windows.Forms.PictureBox();
            this.voucherNumberTextBox = new FIBUGUI.CustomControls.VoucherNumberControl();
            this.panelHeaderPage2 = new FIBUGUI.CustomControls.AppPanel();
            this.labelDescriptionPage2 = new System.Windows.Forms.Label();
            this.labelTitlePage2 = new System.Windows.Forms.Label();
            this.page1Start = new Gui.Wizard.WizardPage();
            this.infoPage1 = new Gui.Wizard.InfoPage();
            this.lblPageTitle = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.page4End = new Gui.Wizard.WizardPage();
            this.panelHeaderPage4 = new FIBUGUI.CustomControls.AppPanel();
            this.labelDescriptionPage4 = new System.Windows.Forms.Label();
            this.labelTitlePage4 = new System.Windows.Forms.Label();
            this.htmlOverview = new HTMLBoxControl();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.csvFilters)).BeginInit();
            this.bookingTextContextMenuStrip.SuspendLayout();
            this.gridEXContextMenuStrip.SuspendLayout();
            this.wizardCSVRule.SuspendLayout();
            this.page3Filter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRegExHelp)).BeginInit();
            this.panelHeaderPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridEXFilter)).BeginInit();
            this.groupBoxDataFieldAllocation.SuspendLayout();
            this.page2General.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.copyButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxVoucherNumber)).BeginInit();
            this.groupBoxElements.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBookingText)).BeginInit();
            this.panelHeaderPage2.SuspendLayout();
            this.page1Start.SuspendLayout();
            this.infoPage1.SuspendLayout();
            this.page4End.SuspendLayout();
            this.panelHeaderPage4.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataSet
            // 
            this.dataSet.DataSetName = "NewDataSet";
            this.dataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.csvFilters});
            // 
            // csvFilters
            // 
            this.csvFilters.Columns.AddRange(new System.Data.DataColumn[] {
            this.fieldName,
            this.fieldGuid,
            this.operatorName,
            this.operatorGuid,
            this.filterValue});
            this.csvFilters.TableName = "CSVFilters";
            // 
            // fieldName
            // 
            this.fieldName.ColumnName = "Feld";
            // 
            // fieldGuid
            // 
            this.fieldGuid.ColumnName = "FieldGuid";
            // 
            // operatorName
            // 
            this.operatorName.ColumnName = "Operator";
            // 
            // operatorGuid
            // 
            this.operatorGuid.ColumnName = "OperatorGuid";
            // 
            // filterValue
            // 
            this.filterValue.ColumnName = "Filter";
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
            // gridEXContextMenuStrip
            // 
            this.gridEXContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editToolStripMenuItem,
            this.deleteToolStripMenuItem});
            this.gridEXContextMenuStrip.Name = "gridEXContextMenuStrip";
            resources.ApplyResources(this.gridEXContextMenuStrip, "gridEXContextMenuStrip");
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.Image = global::FIBUGUI.Properties.Resources.edit_16;
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            resources.ApplyResources(this.editToolStripMenuItem, "editToolStripMenuItem");
            this.editToolStripMenuItem.Click += new System.EventHandler(this.editToolStripMenuItem_Click);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Image = global::FIBUGUI.Properties.Resources.delete2;
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            resources.ApplyResources(this.deleteToolStripMenuItem, "deleteToolStripMenuItem");
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.FlatAppearance.BorderColor = System.Drawing.Color.RoyalBlue;
            this.buttonCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightBlue;
            this.buttonCancel.Image = global::FIBUGUI.Properties.Resources.undo_16;
            this.buttonCancel.Name = "buttonCancel";
            this.toolTip.SetToolTip(this.buttonCancel, resources.GetString("buttonCancel.ToolTip"));
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonAdd
            // 
            resources.ApplyResources(this.buttonAdd, "buttonAdd");
            this.buttonAdd.FlatAppearance.BorderColor = System.Drawing.Color.RoyalBlue;
            this.buttonAdd.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightBlue;
            this.buttonAdd.Image = global::FIBUGUI.Properties.Resources.add2;
            this.buttonAdd.Name = "buttonAdd";
            this.toolTip.SetToolTip(this.buttonAdd, resources.GetString("buttonAdd.ToolTip"));
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // itemLabelContextMenuStrip
            // 
            this.itemLabelContextMenuStrip.Name = "itemLabelContextMenuStrip";
            resources.ApplyResources(this.itemLabelContextMenuStrip, "itemLabelContextMenuStrip");
            // 
            // wizardCSVRule
            // 
            this.wizardCSVRule.BackColor = System.Drawing.Color.Transparent;
            this.wizardCSVRule.BackgroundImage = global::FIBUGUI.Properties.Resources.BackgroundImage2;
            resources.ApplyResources(this.wizardCSVRule, "wizardCSVRule");
            this.wizardCSVRule.Controls.Add(this.page1Start);
            this.wizardCSVRule.Controls.Add(this.page2General);
            this.wizardCSVRule.Controls.Add(this.page3Filter);
            this.wizardCSVRule.Controls.Add(this.page4End);
            this.wizardCSVRule.Name = "wizardCSVRule";
            this.wizardCSVRule.Pages.AddRange(new Gui.Wizard.WizardPage[] {
            this.page1Start,
            this.page2General,
            this.page3Filter,
            this.page4End});
            // 
            // page3Filter
            // 
            this.page3Filter.Controls.Add(this.pictureBoxRegExHelp);
            this.page3Filter.Controls.Add(this.buttonCancel);
            this.page3Filter.Controls.Add(this.panelHeaderPage3);
            this.page3Filter.Controls.Add(this.comboBoxOperators);
            this.page3Filter.Controls.Add(this.comboBoxFields);
            this.page3Filter.Controls.Add(this.textBoxFilter);
            this.page3Filter.Controls.Add(this.gridEXFilter);
            this.page3Filter.Controls.Add(this.groupBoxDataFieldAllocation);
            this.page3Filter.Controls.Add(this.buttonAdd);
            this.page3Filter.Controls.Add(this.labelExample);
            resources.ApplyResources(this.page3Filter, "page3Filter");
            this.page3Filter.IsFinishPage = false;
            this.page3Filter.Name = "page3Filter";
            this.page3Filter.ShowFromNext += new System.EventHandler(this.page3Filter_ShowFromNext);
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
            // panelHeaderPage3
            // 
            this.panelHeaderPage3.BackColor = System.Drawing.Color.RoyalBlue;
            this.panelHeaderPage3.Controls.Add(this.labelDescriptionPage3);
            this.panelHeaderPage3.Controls.Add(this.labelTitlePage3);
            resources.ApplyResources(this.panelHeaderPage3, "panelHeaderPage3");
            this.panelHeaderPage3.ForeColor = System.Drawing.Color.AliceBlue;
            this.panelHeaderPage3.Name = "panelHeaderPage3";
            // 
            // labelDescriptionPage3
            // 
            resources.ApplyResources(this.labelDescriptionPage3, "labelDescriptionPage3");
            this.labelDescriptionPage3.Name = "labelDescriptionPage3";
            // 
            // labelTitlePage3
            // 
            resources.ApplyResources(this.labelTitlePage3, "labelTitlePage3");
            this.labelTitlePage3.Name = "labelTitlePage3";
            // 
            // comboBoxOperators
            // 
            this.comboBoxOperators.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            resources.ApplyResources(this.comboBoxOperators, "comboBoxOperators");
            this.comboBoxOperators.Name = "comboBoxOperators";
            this.comboBoxOperators.Sorted = true;
            this.comboBoxOperators.SelectedIndexChanged += new System.EventHandler(this.comboBoxOperators_SelectedIndexChanged);
            // 
            // comboBoxFields
            // 
            this.comboBoxFields.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            resources.ApplyResources(this.comboBoxFields, "comboBoxFields");
            this.comboBoxFields.Name = "comboBoxFields";
            this.comboBoxFields.Sorted = true;
            this.comboBoxFields.SelectedIndexChanged += new System.EventHandler(this.comboBoxFields_SelectedIndexChanged);
            // 
            // textBoxFilter
            // 
            resources.ApplyResources(this.textBoxFilter, "textBoxFilter");
            this.textBoxFilter.Name = "textBoxFilter";
            this.textBoxFilter.TextChanged += new System.EventHandler(this.ValidatePage3NewFilter);
            // 
            // gridEXFilter
            // 
            this.gridEXFilter.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            resources.ApplyResources(this.gridEXFilter, "gridEXFilter");
            this.gridEXFilter.ColumnAutoResize = true;
            this.gridEXFilter.ColumnSetHeaders = Janus.Windows.GridEX.InheritableBoolean.False;
            this.gridEXFilter.ContextMenuStrip = this.gridEXContextMenuStrip;
            this.gridEXFilter.DataMember = "CSVFilters";
            this.gridEXFilter.DataSource = this.dataSet;
            resources.ApplyResources(gridEXFilter_DesignTimeLayout, "gridEXFilter_DesignTimeLayout");
            this.gridEXFilter.DesignTimeLayout = gridEXFilter_DesignTimeLayout;
            this.gridEXFilter.GroupByBoxVisible = false;
            this.gridEXFilter.Name = "gridEXFilter";
            // 
            // groupBoxDataFieldAllocation
            // 
            this.groupBoxDataFieldAllocation.Controls.Add(this.labelKeyAmount);
            this.groupBoxDataFieldAllocation.Controls.Add(this.comboBoxAmountKeyCurrFields);
            this.groupBoxDataFieldAllocation.Controls.Add(this.comboBoxBookingDateFields);
            this.groupBoxDataFieldAllocation.Controls.Add(this.comboBoxAmountFields);
            this.groupBoxDataFieldAllocation.Controls.Add(this.labelBookingDate);
            this.groupBoxDataFieldAllocation.Controls.Add(this.labelAmount);
            resources.ApplyResources(this.groupBoxDataFieldAllocation, "groupBoxDataFieldAllocation");
            this.groupBoxDataFieldAllocation.Name = "groupBoxDataFieldAllocation";
            this.groupBoxDataFieldAllocation.TabStop = false;
            // 
            // labelKeyAmount
            // 
            resources.ApplyResources(this.labelKeyAmount, "labelKeyAmount");
            this.labelKeyAmount.Name = "labelKeyAmount";
            // 
            // comboBoxAmountKeyCurrFields
            // 
            this.comboBoxAmountKeyCurrFields.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            resources.ApplyResources(this.comboBoxAmountKeyCurrFields, "comboBoxAmountKeyCurrFields");
            this.comboBoxAmountKeyCurrFields.Name = "comboBoxAmountKeyCurrFields";
            this.comboBoxAmountKeyCurrFields.Sorted = true;
            // 
            // comboBoxBookingDateFields
            // 
            this.comboBoxBookingDateFields.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            resources.ApplyResources(this.comboBoxBookingDateFields, "comboBoxBookingDateFields");
            this.comboBoxBookingDateFields.Name = "comboBoxBookingDateFields";
            this.comboBoxBookingDateFields.Sorted = true;
            this.comboBoxBookingDateFields.SelectedIndexChanged += new System.EventHandler(this.ValidatePage3Filter);
            // 
            // comboBoxAmountFields
            // 
            this.comboBoxAmountFields.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            resources.ApplyResources(this.comboBoxAmountFields, "comboBoxAmountFields");
            this.comboBoxAmountFields.Name = "comboBoxAmountFields";
            this.comboBoxAmountFields.Sorted = true;
            this.comboBoxAmountFields.SelectedIndexChanged += new System.EventHandler(this.ValidatePage3Filter);
            // 
            // labelBookingDate
            // 
            resources.ApplyResources(this.labelBookingDate, "labelBookingDate");
            this.labelBookingDate.Name = "labelBookingDate";
            // 
            // labelAmount
            // 
            resources.ApplyResources(this.labelAmount, "labelAmount");
            this.labelAmount.Name = "labelAmount";
            // 
            // labelExample
            // 
            resources.ApplyResources(this.labelExample, "labelExample");
            this.labelExample.Name = "labelExample";
            // 
            // page2General
            // 
            this.page2General.BackColor = System.Drawing.Color.Transparent;
            this.page2General.Controls.Add(this.consolidateCheckBox);
            this.page2General.Controls.Add(this.consolidateLabel);
            this.page2General.Controls.Add(this.invisibleCheckBox);
            this.page2General.Controls.Add(this.invisibleLabel);
            this.page2General.Controls.Add(this.copyButton);
            this.page2General.Controls.Add(this.checkBoxMultiBookingAllowed);
            this.page2General.Controls.Add(this.labelMultiBookingAllowed);
            this.page2General.Controls.Add(this.pictureBoxVoucherNumber);
            this.page2General.Controls.Add(this.integerUpDownPriority);
            this.page2General.Controls.Add(this.labelCSVImport);
            this.page2General.Controls.Add(this.comboBoxCSVImport);
            this.page2General.Controls.Add(this.labelPriority);
            this.page2General.Controls.Add(this.checkBoxInvert);
            this.page2General.Controls.Add(this.checkBoxIgnore);
            this.page2General.Controls.Add(this.sourceCurrencyComboBox);
            this.page2General.Controls.Add(this.labelIgnore);
            this.page2General.Controls.Add(this.labelNumberRange);
            this.page2General.Controls.Add(this.labelCurrency);
            this.page2General.Controls.Add(this.labelInvert);
            this.page2General.Controls.Add(this.textBoxBookingText);
            this.page2General.Controls.Add(this.labelBookingText);
            this.page2General.Controls.Add(this.groupBoxElements);
            this.page2General.Controls.Add(this.textBoxRuleName);
            this.page2General.Controls.Add(this.labelRuleName);
            this.page2General.Controls.Add(this.pictureBoxBookingText);
            this.page2General.Controls.Add(this.voucherNumberTextBox);
            this.page2General.Controls.Add(this.panelHeaderPage2);
            resources.ApplyResources(this.page2General, "page2General");
            this.page2General.IsFinishPage = false;
            this.page2General.Name = "page2General";
            this.page2General.ShowFromNext += new System.EventHandler(this.page2General_ShowFromNext);
            // 
            // consolidateCheckBox
            // 
            resources.ApplyResources(this.consolidateCheckBox, "consolidateCheckBox");
            this.consolidateCheckBox.Name = "consolidateCheckBox";
            this.consolidateCheckBox.UseVisualStyleBackColor = true;
            // 
            // consolidateLabel
            // 
            resources.ApplyResources(this.consolidateLabel, "consolidateLabel");
            this.consolidateLabel.Name = "consolidateLabel";
            // 
            // invisibleCheckBox
            // 
            resources.ApplyResources(this.invisibleCheckBox, "invisibleCheckBox");
            this.invisibleCheckBox.Name = "invisibleCheckBox";
            this.invisibleCheckBox.UseVisualStyleBackColor = true;
            // 
            // invisibleLabel
            // 
            resources.ApplyResources(this.invisibleLabel, "invisibleLabel");
            this.invisibleLabel.Name = "invisibleLabel";
            // 
            // copyButton
            // 
            this.copyButton.Image = global::FIBUGUI.Properties.Resources.copy;
            resources.ApplyResources(this.copyButton, "copyButton");
            this.copyButton.Name = "copyButton";
            this.copyButton.TabStop = false;
            this.copyButton.Click += new System.EventHandler(this.copyButton_Click);
            // 
            // checkBoxMultiBookingAllowed
            // 
            resources.ApplyResources(this.checkBoxMultiBookingAllowed, "checkBoxMultiBookingAllowed");
            this.checkBoxMultiBookingAllowed.Name = "checkBoxMultiBookingAllowed";
            this.checkBoxMultiBookingAllowed.UseVisualStyleBackColor = true;
            // 
            // labelMultiBookingAllowed
            // 
            resources.ApplyResources(this.labelMultiBookingAllowed, "labelMultiBookingAllowed");
            this.labelMultiBookingAllowed.Name = "labelMultiBookingAllowed";
            // 
            // pictureBoxVoucherNumber
            // 
            this.pictureBoxVoucherNumber.Image = global::FIBUGUI.Properties.Resources.help;
            resources.ApplyResources(this.pictureBoxVoucherNumber, "pictureBoxVoucherNumber");
            this.pictureBoxVoucherNumber.Name = "pictureBoxVoucherNumber";
            this.pictureBoxVoucherNumber.TabStop = false;
            this.pictureBoxVoucherNumber.Click += new System.EventHandler(this.pictureBoxBookingText_Click);
            // 
            // integerUpDownPriority
            // 
            resources.ApplyResources(this.integerUpDownPriority, "integerUpDownPriority");
            this.integerUpDownPriority.Maximum = 999;
            this.integerUpDownPriority.Minimum = 1;
            this.integerUpDownPriority.Name = "integerUpDownPriority";
            this.integerUpDownPriority.Value = 999;
            // 
            // labelCSVImport
            // 
            resources.ApplyResources(this.labelCSVImport, "labelCSVImport");
            this.labelCSVImport.Name = "labelCSVImport";
            // 
            // comboBoxCSVImport
            // 
            this.comboBoxCSVImport.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            resources.ApplyResources(this.comboBoxCSVImport, "comboBoxCSVImport");
            this.comboBoxCSVImport.Name = "comboBoxCSVImport";
            this.comboBoxCSVImport.ReadOnly = true;
            this.comboBoxCSVImport.Sorted = true;
            this.comboBoxCSVImport.SelectedIndexChanged += new System.EventHandler(this.comboBoxCSVImport_SelectedIndexChanged);
            // 
            // labelPriority
            // 
            resources.ApplyResources(this.labelPriority, "labelPriority");
            this.labelPriority.Name = "labelPriority";
            // 
            // checkBoxInvert
            // 
            resources.ApplyResources(this.checkBoxInvert, "checkBoxInvert");
            this.checkBoxInvert.Name = "checkBoxInvert";
            this.checkBoxInvert.UseVisualStyleBackColor = true;
            // 
            // checkBoxIgnore
            // 
            resources.ApplyResources(this.checkBoxIgnore, "checkBoxIgnore");
            this.checkBoxIgnore.Name = "checkBoxIgnore";
            this.checkBoxIgnore.UseVisualStyleBackColor = true;
            this.checkBoxIgnore.CheckedChanged += new System.EventHandler(this.checkBoxIgnore_CheckedChanged);
            // 
            // sourceCurrencyComboBox
            // 
            this.sourceCurrencyComboBox.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            resources.ApplyResources(this.sourceCurrencyComboBox, "sourceCurrencyComboBox");
            this.sourceCurrencyComboBox.Name = "sourceCurrencyComboBox";
            // 
            // labelIgnore
            // 
            resources.ApplyResources(this.labelIgnore, "labelIgnore");
            this.labelIgnore.Name = "labelIgnore";
            // 
            // labelNumberRange
            // 
            resources.ApplyResources(this.labelNumberRange, "labelNumberRange");
            this.labelNumberRange.Name = "labelNumberRange";
            // 
            // labelCurrency
            // 
            resources.ApplyResources(this.labelCurrency, "labelCurrency");
            this.labelCurrency.Name = "labelCurrency";
            // 
            // labelInvert
            // 
            resources.ApplyResources(this.labelInvert, "labelInvert");
            this.labelInvert.Name = "labelInvert";
            // 
            // textBoxBookingText
            // 
            this.textBoxBookingText.ContextMenuStrip = this.bookingTextContextMenuStrip;
            resources.ApplyResources(this.textBoxBookingText, "textBoxBookingText");
            this.textBoxBookingText.Name = "textBoxBookingText";
            this.textBoxBookingText.TextChanged += new System.EventHandler(this.page2General_TextChanged);
            // 
            // labelBookingText
            // 
            resources.ApplyResources(this.labelBookingText, "labelBookingText");
            this.labelBookingText.Name = "labelBookingText";
            // 
            // groupBoxElements
            // 
            resources.ApplyResources(this.groupBoxElements, "groupBoxElements");
            this.groupBoxElements.Controls.Add(this.elementsCredit);
            this.groupBoxElements.Controls.Add(this.elementsDebit);
            this.groupBoxElements.Name = "groupBoxElements";
            this.groupBoxElements.TabStop = false;
            // 
            // elementsCredit
            // 
            resources.ApplyResources(this.elementsCredit, "elementsCredit");
            this.elementsCredit.BackColor = System.Drawing.Color.Transparent;
            this.elementsCredit.DCFlag = FIBUExport.Configuration.DCFlagType.CREDIT;
            this.elementsCredit.Name = "elementsCredit";
            this.elementsCredit.TransformationType = FIBUExport.Configuration.TransformationType.CSV;
            this.elementsCredit.ValidateAll = false;
            this.elementsCredit.OnInputChanged += new System.EventHandler(this.ValidatePage2General);
            // 
            // elementsDebit
            // 
            resources.ApplyResources(this.elementsDebit, "elementsDebit");
            this.elementsDebit.BackColor = System.Drawing.Color.Transparent;
            this.elementsDebit.DCFlag = FIBUExport.Configuration.DCFlagType.DEBIT;
            this.elementsDebit.Name = "elementsDebit";
            this.elementsDebit.TransformationType = FIBUExport.Configuration.TransformationType.CSV;
            this.elementsDebit.ValidateAll = false;
            this.elementsDebit.OnInputChanged += new System.EventHandler(this.ValidatePage2General);
            // 
            // textBoxRuleName
            // 
            resources.ApplyResources(this.textBoxRuleName, "textBoxRuleName");
            this.textBoxRuleName.Name = "textBoxRuleName";
            this.textBoxRuleName.TextChanged += new System.EventHandler(this.page2General_TextChanged);
            // 
            // labelRuleName
            // 
            resources.ApplyResources(this.labelRuleName, "labelRuleName");
            this.labelRuleName.Name = "labelRuleName";
            // 
            // pictureBoxBookingText
            // 
            this.pictureBoxBookingText.Image = global::FIBUGUI.Properties.Resources.help;
            resources.ApplyResources(this.pictureBoxBookingText, "pictureBoxBookingText");
            this.pictureBoxBookingText.Name = "pictureBoxBookingText";
            this.pictureBoxBookingText.TabStop = false;
            this.pictureBoxBookingText.Click += new System.EventHandler(this.pictureBoxBookingText_Click);
            // 
            // voucherNumberTextBox
            // 
            this.voucherNumberTextBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.voucherNumberTextBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.voucherNumberTextBox.AutoValidationEnabled = true;
            this.voucherNumberTextBox.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.voucherNumberTextBox, "voucherNumberTextBox");
            this.voucherNumberTextBox.Name = "voucherNumberTextBox";
            this.voucherNumberTextBox.TextChanged += new System.EventHandler(this.page2General_TextChanged);
            // 
            // panelHeaderPage2
            // 
            this.panelHeaderPage2.BackColor = System.Drawing.Color.RoyalBlue;
            this.panelHeaderPage2.Controls.Add(this.labelDescriptionPage2);
            this.panelHeaderPage2.Controls.Add(this.labelTitlePage2);
            resources.ApplyResources(this.panelHeaderPage2, "panelHeaderPage2");
            this.panelHeaderPage2.ForeColor = System.Drawing.Color.AliceBlue;
            this.panelHeaderPage2.Name = "panelHeaderPage2";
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
            // page1Start
            // 
            this.page1Start.Controls.Add(this.infoPage1);
            resources.ApplyResources(this.page1Start, "page1Start");
            this.page1Start.IsFinishPage = false;
            this.page1Start.Name = "page1Start";
            // 
            // infoPage1
            // 
            this.infoPage1.BackColor = System.Drawing.Color.White;
            this.infoPage1.Controls.Add(this.lblPageTitle);
            this.infoPage1.Controls.Add(this.lblDescription);
            resources.ApplyResources(this.infoPage1, "infoPage1");
            this.infoPage1.Image = global::FIBUGUI.Properties.Resources.WizardStartImage2;
            this.infoPage1.Name = "infoPage1";
            this.infoPage1.PageText = "";
            this.infoPage1.PageTitle = "";
            // 
            // lblPageTitle
            // 
            resources.ApplyResources(this.lblPageTitle, "lblPageTitle");
            this.lblPageTitle.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblPageTitle.Name = "lblPageTitle";
            // 
            // lblDescription
            // 
            resources.ApplyResources(this.lblDescription, "lblDescription");
            this.lblDescription.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblDescription.Name = "lblDescription";
            // 
            // page4End
            // 
            this.page4End.Controls.Add(this.panelHeaderPage4);
            this.page4End.Controls.Add(this.htmlOverview);
            resources.ApplyResources(this.page4End, "page4End");
            this.page4End.IsFinishPage = false;
            this.page4End.Name = "page4End";
            this.page4End.CloseFromNext += new Gui.Wizard.PageEventHandler(this.page4End_CloseFromNext);
            this.page4End.ShowFromNext += new System.EventHandler(this.page4End_ShowFromNext);
            // 
            // panelHeaderPage4
            // 
            this.panelHeaderPage4.BackColor = System.Drawing.Color.RoyalBlue;
            this.panelHeaderPage4.ContextMenuStrip = this.itemLabelContextMenuStrip;
            this.panelHeaderPage4.Controls.Add(this.labelDescriptionPage4);
            this.panelHeaderPage4.Controls.Add(this.labelTitlePage4);
            resources.ApplyResources(this.panelHeaderPage4, "panelHeaderPage4");
            this.panelHeaderPage4.ForeColor = System.Drawing.Color.AliceBlue;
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
            // htmlOverview
            // 
            resources.ApplyResources(this.htmlOverview, "htmlOverview");
            this.htmlOverview.Name = "htmlOverview";
            // 
            // CSVRuleForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.wizardCSVRule);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CSVRuleForm";
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.csvFilters)).EndInit();
            this.bookingTextContextMenuStrip.ResumeLayout(false);
            this.gridEXContextMenuStrip.ResumeLayout(false);
            this.wizardCSVRule.ResumeLayout(false);
            this.page3Filter.ResumeLayout(false);
            this.page3Filter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRegExHelp)).EndInit();
            this.panelHeaderPage3.ResumeLayout(false);
            this.panelHeaderPage3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridEXFilter)).EndInit();
            this.groupBoxDataFieldAllocation.ResumeLayout(false);
            this.groupBoxDataFieldAllocation.PerformLayout();
            this.page2General.ResumeLayout(false);
            this.page2General.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.copyButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxVoucherNumber)).EndInit();
            this.groupBoxElements.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBookingText)).EndInit();
            this.panelHeaderPage2.ResumeLayout(false);
            this.panelHeaderPage2.PerformLayout();
            this.page1Start.ResumeLayout(false);
            this.infoPage1.ResumeLayout(false);
            this.page4End.ResumeLayout(false);
            this.panelHeaderPage4.ResumeLayout(false);
            this.panelHeaderPage4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Gui.Wizard.Wizard wizardCSVRule;
        private Gui.Wizard.WizardPage page2General;
        private Gui.Wizard.WizardPage page1Start;
        private Gui.Wizard.WizardPage page3Filter;
        private Gui.Wizard.WizardPage page4End;
        private Gui.Wizard.InfoPage infoPage1;
        private System.Windows.Forms.Label labelRuleName;
        private System.Windows.Forms.GroupBox groupBoxElements;
        private System.Windows.Forms.Label labelPriority;
        private System.Windows.Forms.CheckBox checkBoxInvert;
        private System.Windows.Forms.CheckBox checkBoxIgnore;
        private Janus.Windows.EditControls.UIComboBox sourceCurrencyComboBox;
        private System.Windows.Forms.Label labelIgnore;
        private System.Windows.Forms.Label labelNumberRange;
        private System.Windows.Forms.Label labelCurrency;
        private System.Windows.Forms.Label labelInvert;
        private System.Windows.Forms.TextBox textBoxBookingText;
        private System.Windows.Forms.Label labelBookingText;
        private System.Windows.Forms.PictureBox pictureBoxBookingText;
        private System.Windows.Forms.GroupBox groupBoxDataFieldAllocation;
        private System.Windows.Forms.Label labelBookingDate;
        private System.Windows.Forms.Label labelAmount;
        private System.Windows.Forms.Label labelCSVImport;
        private Janus.Windows.EditControls.UIComboBox comboBoxCSVImport;
        private Janus.Windows.EditControls.UIComboBox comboBoxBookingDateFields;
        private Janus.Windows.EditControls.UIComboBox comboBoxAmountFields;
        private Janus.Windows.GridEX.EditControls.IntegerUpDown integerUpDownPriority;
        private Janus.Windows.GridEX.GridEX gridEXFilter;
        private Janus.Windows.EditControls.UIComboBox comboBoxOperators;
        private Janus.Windows.EditControls.UIComboBox comboBoxFields;
        private System.Windows.Forms.TextBox textBoxFilter;
        private System.Data.DataSet dataSet;
        private System.Data.DataTable csvFilters;
        private FIBUGUI.CustomControls.AppButton buttonAdd;
        private System.Data.DataColumn fieldName;
        private System.Data.DataColumn fieldGuid;
        private System.Data.DataColumn operatorName;
        private System.Data.DataColumn operatorGuid;
        private System.Data.DataColumn filterValue;
        private HTMLBoxControl htmlOverview;
        private FIBUGUI.CustomControls.AppPanel panelHeaderPage2;
        private System.Windows.Forms.Label labelDescriptionPage2;
        private System.Windows.Forms.Label labelTitlePage2;
        private FIBUGUI.CustomControls.AppPanel panelHeaderPage3;
        private System.Windows.Forms.Label labelDescriptionPage3;
        private System.Windows.Forms.Label labelTitlePage3;
        private FIBUGUI.CustomControls.AppPanel panelHeaderPage4;
        private System.Windows.Forms.Label labelDescriptionPage4;
        private System.Windows.Forms.Label labelTitlePage4;
        private System.Windows.Forms.Label labelExample;
        private System.Windows.Forms.ContextMenuStrip bookingTextContextMenuStrip;
        private FIBUGUI.CustomControls.AppMenuItem bookingTextSetDefaultContextMenuStrip;
        private FIBUGUI.CustomControls.AppMenuItem bookingTextInsertToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip gridEXContextMenuStrip;
        private FIBUGUI.CustomControls.AppMenuItem editToolStripMenuItem;
        private FIBUGUI.CustomControls.AppMenuItem deleteToolStripMenuItem;
        private FIBUGUI.CustomControls.AppButton buttonCancel;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.ContextMenuStrip itemLabelContextMenuStrip;
        private System.Windows.Forms.Label lblPageTitle;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.PictureBox pictureBoxRegExHelp;
        private System.Windows.Forms.PictureBox pictureBoxVoucherNumber;
        private FIBUGUI.CustomControls.VoucherNumberControl voucherNumberTextBox;
        private FIBUGUI.GUI.UserControls.RuleForm.ElementsUserControl elementsCredit;
        private FIBUGUI.GUI.UserControls.RuleForm.ElementsUserControl elementsDebit;
        private System.Windows.Forms.CheckBox checkBoxMultiBookingAllowed;
        private System.Windows.Forms.Label labelMultiBookingAllowed;
        private Janus.Windows.EditControls.UIComboBox comboBoxAmountKeyCurrFields;
        private System.Windows.Forms.Label labelKeyAmount;
        private System.Windows.Forms.PictureBox copyButton;
        private System.Windows.Forms.TextBox textBoxRuleName;
        private System.Windows.Forms.CheckBox invisibleCheckBox;
        private System.Windows.Forms.Label invisibleLabel;
        private System.Windows.Forms.CheckBox consolidateCheckBox;
        private System.Windows.Forms.Label consolidateLabel;
    }
}
