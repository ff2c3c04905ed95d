namespace FIBUGUI.GUI.Export.CSV
{
    partial class CSVConfigLoadForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Gui.Wizard.Wizard csvConfigLoadWizard;
        private Gui.Wizard.WizardPage startWizardPage;
        private Gui.Wizard.InfoPage startInfoPage;
        private Gui.Wizard.WizardPage loadFileWizardPage;
        private Gui.Wizard.WizardPage editFieldsWizardPage;
        private FIBUGUI.CustomControls.AppPanel panelHeaderPage2;
        private System.Windows.Forms.Label labelDescriptionPage2;
        private System.Windows.Forms.Label labelTitlePage2;
        private FIBUGUI.CustomControls.AppPanel panelHeaderPage3;
        private System.Windows.Forms.Label labelDescriptionPage3;
        private System.Windows.Forms.Label labelTitlePage3;
        private System.Windows.Forms.Label rowNumberHeaderLabel;
        private FIBUGUI.CustomControls.AppButton chooseInputDataFileButton;
        private System.Windows.Forms.TextBox csvConfigFileTextBox;
        private System.Windows.Forms.Label csvConfigFileLabel;
        private System.Windows.Forms.TextBox rowNumberHeaderTextBox;
        private System.Windows.Forms.Label previewLabel;
        private System.Windows.Forms.Panel csvHeaderPanel;
        private System.Windows.Forms.Label csvHeadersLabel;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Data.DataSet dataSet;
        private System.Data.DataTable csvFieldsDataTable;
        private System.Data.DataColumn ignoreDataColumn;
        private System.Data.DataColumn columnIdDataColumn;
        private System.Data.DataColumn aliasDataColumn;
        private System.Data.DataColumn dataTypeDataColumn;
        private System.Data.DataTable dataTypeDataTable;
        private Janus.Windows.GridEX.GridEX fieldGridEX;
        private System.Data.DataColumn guidDataColumn;
        private System.Data.DataColumn nameDataColumn;
        private System.Windows.Forms.Label errorLabel;
        private System.Windows.Forms.Label lblPageTitle;
        private System.Windows.Forms.Label lblDescription;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CSVConfigLoadForm));
            Janus.Windows.GridEX.GridEXLayout fieldGridEX_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.csvConfigLoadWizard = new Gui.Wizard.Wizard();
            this.editFieldsWizardPage = new Gui.Wizard.WizardPage();
            this.errorLabel = new System.Windows.Forms.Label();
            this.fieldGridEX = new Janus.Windows.GridEX.GridEX();
            this.dataSet = new System.Data.DataSet();
            this.csvFieldsDataTable = new System.Data.DataTable();
            this.ignoreDataColumn = new System.Data.DataColumn();
            this.columnIdDataColumn = new System.Data.DataColumn();
            this.aliasDataColumn = new System.Data.DataColumn();
            this.dataTypeDataColumn = new System.Data.DataColumn();
            this.dataTypeDataTable = new System.Data.DataTable();
            this.guidDataColumn = new System.Data.DataColumn();
            this.nameDataColumn = new System.Data.DataColumn();
            this.panelHeaderPage3 = new FIBUGUI.CustomControls.AppPanel();
            this.labelDescriptionPage3 = new System.Windows.Forms.Label();
            this.labelTitlePage3 = new System.Windows.Forms.Label();
            this.loadFileWizardPage = new Gui.Wizard.WizardPage();
            this.csvHeaderPanel = new System.Windows.Forms.Panel();
            this.csvHeadersLabel = new System.Windows.Forms.Label();
            this.previewLabel = new System.Windows.Forms.Label();
            this.rowNumberHeaderTextBox = new System.Windows.Forms.TextBox();
            this.rowNumberHeaderLabel = new System.Windows.Forms.Label();
            this.chooseInputDataFileButton = new FIBUGUI.CustomControls.AppButton();
            this.csvConfigFileTextBox = new System.Windows.Forms.TextBox();
            this.csvConfigFileLabel = new System.Windows.Forms.Label();
            this.panelHeaderPage2 = new FIBUGUI.CustomControls.AppPanel();
            this.labelDescriptionPage2 = new System.Windows.Forms.Label();
            this.labelTitlePage2 = new System.Windows.Forms.Label();
            this.startWizardPage = new Gui.Wizard.WizardPage();
            this.startInfoPage = new Gui.Wizard.InfoPage();
            this.lblPageTitle = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.csvConfigLoadWizard.SuspendLayout();
            this.editFieldsWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fieldGridEX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.csvFieldsDataTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTypeDataTable)).BeginInit();
            this.panelHeaderPage3.SuspendLayout();
            this.loadFileWizardPage.SuspendLayout();
            this.csvHeaderPanel.SuspendLayout();
            this.panelHeaderPage2.SuspendLayout();
            this.startWizardPage.SuspendLayout();
            this.startInfoPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // csvConfigLoadWizard
            // 
            resources.ApplyResources(this.csvConfigLoadWizard, "csvConfigLoadWizard");
            this.csvConfigLoadWizard.BackColor = System.Drawing.Color.White;
            this.csvConfigLoadWizard.BackgroundImage = null;
            this.csvConfigLoadWizard.Controls.Add(this.editFieldsWizardPage);
            this.csvConfigLoadWizard.Controls.Add(this.loadFileWizardPage);
            this.csvConfigLoadWizard.Controls.Add(this.startWizardPage);
            this.csvConfigLoadWizard.Name = "csvConfigLoadWizard";
            this.csvConfigLoadWizard.Pages.AddRange(new Gui.Wizard.WizardPage[] {
            this.startWizardPage,
            this.loadFileWizardPage,
            this.editFieldsWizardPage});
            // 
            // editFieldsWizardPage
            // 
            resources.ApplyResources(this.editFieldsWizardPage, "editFieldsWizardPage");
            this.editFieldsWizardPage.BackColor = System.Drawing.Color.Transparent;
            this.editFieldsWizardPage.BackgroundImage = null;
            this.editFieldsWizardPage.Controls.Add(this.errorLabel);
            this.editFieldsWizardPage.Controls.Add(this.fieldGridEX);
            this.editFieldsWizardPage.Controls.Add(this.panelHeaderPage3);
            this.editFieldsWizardPage.Font = null;
            this.editFieldsWizardPage.IsFinishPage = false;
            this.editFieldsWizardPage.Name = "editFieldsWizardPage";
            this.editFieldsWizardPage.CloseFromNext += new Gui.Wizard.PageEventHandler(this.editFieldsWizardPage_CloseFromNext);
            this.editFieldsWizardPage.ShowFromNext += new System.EventHandler(this.editFieldsWizardPage_ShowFromNext);
            // 
            // errorLabel
            // 
            resources.ApplyResources(this.errorLabel, "errorLabel");
            this.errorLabel.Font = null;
            this.errorLabel.Name = "errorLabel";
            // 
            // fieldGridEX
            // 
            resources.ApplyResources(this.fieldGridEX, "fieldGridEX");
            this.fieldGridEX.BackgroundImage = null;
            this.fieldGridEX.ColumnAutoResize = true;
            this.fieldGridEX.DataMember = "CSVFields";
            this.fieldGridEX.DataSource = this.dataSet;
            resources.ApplyResources(fieldGridEX_DesignTimeLayout, "fieldGridEX_DesignTimeLayout");
            this.fieldGridEX.DesignTimeLayout = fieldGridEX_DesignTimeLayout;
            this.fieldGridEX.GroupByBoxVisible = false;
            this.fieldGridEX.Name = "fieldGridEX";
            this.fieldGridEX.CellEdited += new Janus.Windows.GridEX.ColumnActionEventHandler(this.fieldGridEX_CellEdited);
            // 
            // dataSet
            // 
            this.dataSet.DataSetName = "NewDataSet";
            this.dataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.csvFieldsDataTable,
            this.dataTypeDataTable});
            // 
            // csvFieldsDataTable
            // 
            this.csvFieldsDataTable.Columns.AddRange(new System.Data.DataColumn[] {
            this.ignoreDataColumn,
            this.columnIdDataColumn,
            this.aliasDataColumn,
            this.dataTypeDataColumn});
            this.csvFieldsDataTable.Constraints.AddRange(new System.Data.Constraint[] {
            new System.Data.UniqueConstraint("Constraint1", new string[] {
                        "ColumnId"}, false)});
            this.csvFieldsDataTable.TableName = "CSVFields";
            // 
            // ignoreDataColumn
            // 
            this.ignoreDataColumn.AllowDBNull = false;
            this.ignoreDataColumn.ColumnName = "Ignore";
            this.ignoreDataColumn.DataType = typeof(bool);
            this.ignoreDataColumn.DefaultValue = false;
            // 
            // columnIdDataColumn
            // 
            this.columnIdDataColumn.AllowDBNull = false;
            this.columnIdDataColumn.ColumnName = "ColumnId";
            this.columnIdDataColumn.DataType = typeof(int);
            this.columnIdDataColumn.DefaultValue = 0;
            // 
            // aliasDataColumn
            // 
            this.aliasDataColumn.AllowDBNull = false;
            this.aliasDataColumn.ColumnName = "Alias";
            this.aliasDataColumn.DefaultValue = "";
            // 
            // dataTypeDataColumn
            // 
            this.dataTypeDataColumn.ColumnName = "DataType";
            // 
            // dataTypeDataTable
            // 
            this.dataTypeDataTable.Columns.AddRange(new System.Data.DataColumn[] {
            this.guidDataColumn,
            this.nameDataColumn});
            this.dataTypeDataTable.TableName = "DataTypes";
            // 
            // guidDataColumn
            // 
            this.guidDataColumn.AllowDBNull = false;
            this.guidDataColumn.ColumnName = "Guid";
            // 
            // nameDataColumn
            // 
            this.nameDataColumn.AllowDBNull = false;
            this.nameDataColumn.ColumnName = "Name";
            // 
            // panelHeaderPage3
            // 
            resources.ApplyResources(this.panelHeaderPage3, "panelHeaderPage3");
            this.panelHeaderPage3.BackColor = FIBUGUI.Classes.AppColor.HeaderBackColor;
            this.panelHeaderPage3.BackgroundImage = null;
            this.panelHeaderPage3.Controls.Add(this.labelDescriptionPage3);
            this.panelHeaderPage3.Controls.Add(this.labelTitlePage3);
            this.panelHeaderPage3.Font = null;
            this.panelHeaderPage3.ForeColor = FIBUGUI.Classes.AppColor.LightTextColor;
            this.panelHeaderPage3.Name = "panelHeaderPage3";
            // 
            // labelDescriptionPage3
            // 
            resources.ApplyResources(this.labelDescriptionPage3, "labelDescriptionPage3");
            this.labelDescriptionPage3.Font = null;
            this.labelDescriptionPage3.MaximumSize = new System.Drawing.Size(450, 0);
            this.labelDescriptionPage3.Name = "labelDescriptionPage3";
            // 
            // labelTitlePage3
            // 
            resources.ApplyResources(this.labelTitlePage3, "labelTitlePage3");
            this.labelTitlePage3.Name = "labelTitlePage3";
            // 
            // loadFileWizardPage
            // 
            resources.ApplyResources(this.loadFileWizardPage, "loadFileWizardPage");
            this.loadFileWizardPage.BackColor = System.Drawing.Color.Transparent;
            this.loadFileWizardPage.BackgroundImage = null;
            this.loadFileWizardPage.Controls.Add(this.csvHeaderPanel);
            this.loadFileWizardPage.Controls.Add(this.previewLabel);
            this.loadFileWizardPage.Controls.Add(this.rowNumberHeaderTextBox);
            this.loadFileWizardPage.Controls.Add(this.rowNumberHeaderLabel);
            this.loadFileWizardPage.Controls.Add(this.chooseInputDataFileButton);
            this.loadFileWizardPage.Controls.Add(this.csvConfigFileTextBox);
            this.loadFileWizardPage.Controls.Add(this.csvConfigFileLabel);
            this.loadFileWizardPage.Controls.Add(this.panelHeaderPage2);
            this.loadFileWizardPage.IsFinishPage = false;
            this.loadFileWizardPage.Name = "loadFileWizardPage";
            this.loadFileWizardPage.ShowFromNext += new System.EventHandler(this.loadFileWizardPage_ShowFromNext);
            // 
            // csvHeaderPanel
            // 
            resources.ApplyResources(this.csvHeaderPanel, "csvHeaderPanel");
            this.csvHeaderPanel.BackgroundImage = null;
            this.csvHeaderPanel.Controls.Add(this.csvHeadersLabel);
            this.csvHeaderPanel.Font = null;
            this.csvHeaderPanel.Name = "csvHeaderPanel";
            // 
            // csvHeadersLabel
            // 
            resources.ApplyResources(this.csvHeadersLabel, "csvHeadersLabel");
            this.csvHeadersLabel.Font = null;
            this.csvHeadersLabel.Name = "csvHeadersLabel";
            // 
            // previewLabel
            // 
            resources.ApplyResources(this.previewLabel, "previewLabel");
            this.previewLabel.Name = "previewLabel";
            // 
            // rowNumberHeaderTextBox
            // 
            resources.ApplyResources(this.rowNumberHeaderTextBox, "rowNumberHeaderTextBox");
            this.rowNumberHeaderTextBox.BackgroundImage = null;
            this.rowNumberHeaderTextBox.Font = null;
            this.rowNumberHeaderTextBox.Name = "rowNumberHeaderTextBox";
            this.rowNumberHeaderTextBox.TextChanged += new System.EventHandler(this.ValidatePage2);
            // 
            // rowNumberHeaderLabel
            // 
            resources.ApplyResources(this.rowNumberHeaderLabel, "rowNumberHeaderLabel");
            this.rowNumberHeaderLabel.Font = null;
            this.rowNumberHeaderLabel.Name = "rowNumberHeaderLabel";
            // 
            // chooseInputDataFileButton
            // 
            resources.ApplyResources(this.chooseInputDataFileButton, "chooseInputDataFileButton");
            this.chooseInputDataFileButton.BackColor = System.Drawing.SystemColors.Window;
            this.chooseInputDataFileButton.BackgroundImage = null;
            this.chooseInputDataFileButton.FlatAppearance.BorderColor = FIBUGUI.Classes.AppColor.ButtonBorderColor;
            this.chooseInputDataFileButton.FlatAppearance.MouseOverBackColor = FIBUGUI.Classes.AppColor.MouseOverBackColor;
            this.chooseInputDataFileButton.Name = "chooseInputDataFileButton";
            this.chooseInputDataFileButton.UseVisualStyleBackColor = false;
            this.chooseInputDataFileButton.Click += new System.EventHandler(this.chooseInputDataFileButton_Click);
            // 
            // csvConfigFileTextBox
            // 
            resources.ApplyResources(this.csvConfigFileTextBox, "csvConfigFileTextBox");
            this.csvConfigFileTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.csvConfigFileTextBox.BackgroundImage = null;
            this.csvConfigFileTextBox.Font = null;
            this.csvConfigFileTextBox.Name = "csvConfigFileTextBox";
            this.csvConfigFileTextBox.ReadOnly = true;
            this.csvConfigFileTextBox.TextChanged += new System.EventHandler(this.ValidatePage2);
            // 
            // csvConfigFileLabel
            // 
            resources.ApplyResources(this.csvConfigFileLabel, "csvConfigFileLabel");
            this.csvConfigFileLabel.Font = null;
            this.csvConfigFileLabel.Name = "csvConfigFileLabel";
            // 
            // panelHeaderPage2
            // 
            resources.ApplyResources(this.panelHeaderPage2, "panelHeaderPage2");
            this.panelHeaderPage2.BackColor = FIBUGUI.Classes.AppColor.HeaderBackColor;
            this.panelHeaderPage2.BackgroundImage = null;
            this.panelHeaderPage2.Controls.Add(this.labelDescriptionPage2);
            this.panelHeaderPage2.Controls.Add(this.labelTitlePage2);
            this.panelHeaderPage2.Font = null;
            this.panelHeaderPage2.ForeColor = FIBUGUI.Classes.AppColor.LightTextColor;
            this.panelHeaderPage2.Name = "panelHeaderPage2";
            // 
            // labelDescriptionPage2
            // 
            resources.ApplyResources(this.labelDescriptionPage2, "labelDescriptionPage2");
            this.labelDescriptionPage2.Font = null;
            this.labelDescriptionPage2.Name = "labelDescriptionPage2";
            // 
            // labelTitlePage2
            // 
            resources.ApplyResources(this.labelTitlePage2, "labelTitlePage2");
            this.labelTitlePage2.Name = "labelTitlePage2";
            // 
            // startWizardPage
            // 
            resources.ApplyResources(this.startWizardPage, "startWizardPage");
            this.startWizardPage.BackgroundImage = null;
            this.startWizardPage.Controls.Add(this.startInfoPage);
            this.startWizardPage.Font = null;
            this.startWizardPage.IsFinishPage = false;
            this.startWizardPage.Name = "startWizardPage";
            // 
            // startInfoPage
            // 
            resources.ApplyResources(this.startInfoPage, "startInfoPage");
            this.startInfoPage.BackColor = System.Drawing.Color.White;
            this.startInfoPage.Controls.Add(this.lblPageTitle);
            this.startInfoPage.Controls.Add(this.lblDescription);
            this.startInfoPage.Font = null;
            this.startInfoPage.Image = global::FIBUGUI.Properties.Resources.WizardStartImage2;
            this.startInfoPage.Name = "startInfoPage";
            this.startInfoPage.PageText = "";
            this.startInfoPage.PageTitle = "";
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
            // openFileDialog
            // 
            resources.ApplyResources(this.openFileDialog, "openFileDialog");
            // 
            // CSVConfigLoadForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = null;
            this.Controls.Add(this.csvConfigLoadWizard);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CSVConfigLoadForm";
            this.csvConfigLoadWizard.ResumeLayout(false);
            this.editFieldsWizardPage.ResumeLayout(false);
            this.editFieldsWizardPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fieldGridEX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.csvFieldsDataTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTypeDataTable)).EndInit();
            this.panelHeaderPage3.ResumeLayout(false);
            this.panelHeaderPage3.PerformLayout();
            this.loadFileWizardPage.ResumeLayout(false);
            this.loadFileWizardPage.PerformLayout();
            this.csvHeaderPanel.ResumeLayout(false);
            this.csvHeaderPanel.PerformLayout();
            this.panelHeaderPage2.ResumeLayout(false);
            this.panelHeaderPage2.PerformLayout();
            this.startWizardPage.ResumeLayout(false);
            this.startInfoPage.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
