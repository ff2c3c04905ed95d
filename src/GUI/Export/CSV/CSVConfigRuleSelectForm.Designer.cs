namespace FIBUGUI.GUI.Export.CSV
{
    partial class CSVConfigRuleSelectForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CSVConfigRuleSelectForm));
            Janus.Windows.GridEX.GridEXLayout ruleGridEX_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.panelHeader = new FIBUGUI.CustomControls.AppPanel();
            this.labelHeader = new FIBUGUI.CustomControls.AppLabel();
            this.buttonCancel = new FIBUGUI.CustomControls.AppButton();
            this.buttonOk = new FIBUGUI.CustomControls.AppButton();
            this.ruleGridEX = new Janus.Windows.GridEX.GridEX();
            this.dataSet = new System.Data.DataSet();
            this.ruleDataTable = new System.Data.DataTable();
            this.guidDataColumn = new System.Data.DataColumn();
            this.updateDataColumn = new System.Data.DataColumn();
            this.ruleNameDataColumn = new System.Data.DataColumn();
            this.currentValueDataColumn = new System.Data.DataColumn();
            this.descriptionLabel = new System.Windows.Forms.Label();
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ruleGridEX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ruleDataTable)).BeginInit();
            this.SuspendLayout();
            // 
            // panelHeader
            // 
            this.panelHeader.BackColor = FIBUGUI.Classes.AppColor.HeaderBackColor;
            this.panelHeader.Controls.Add(this.labelHeader);
            resources.ApplyResources(this.panelHeader, "panelHeader");
            this.panelHeader.Name = "panelHeader";
            // 
            // labelHeader
            // 
            resources.ApplyResources(this.labelHeader, "labelHeader");
            this.labelHeader.BackColor = System.Drawing.Color.Transparent;
            this.labelHeader.ForeColor = FIBUGUI.Classes.AppColor.LightTextColor;
            this.labelHeader.Name = "labelHeader";
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.FlatAppearance.BorderColor = FIBUGUI.Classes.AppColor.ButtonBorderColor;
            this.buttonCancel.FlatAppearance.MouseOverBackColor = FIBUGUI.Classes.AppColor.MouseOverBackColor;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOk
            // 
            resources.ApplyResources(this.buttonOk, "buttonOk");
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.FlatAppearance.BorderColor = FIBUGUI.Classes.AppColor.ButtonBorderColor;
            this.buttonOk.FlatAppearance.MouseOverBackColor = FIBUGUI.Classes.AppColor.MouseOverBackColor;
            this.buttonOk.Image = global::FIBUGUI.Properties.Resources.check2;
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // ruleGridEX
            // 
            this.ruleGridEX.ColumnAutoResize = true;
            this.ruleGridEX.DataMember = "RuleDataTable";
            this.ruleGridEX.DataSource = this.dataSet;
            resources.ApplyResources(ruleGridEX_DesignTimeLayout, "ruleGridEX_DesignTimeLayout");
            this.ruleGridEX.DesignTimeLayout = ruleGridEX_DesignTimeLayout;
            this.ruleGridEX.GroupByBoxVisible = false;
            resources.ApplyResources(this.ruleGridEX, "ruleGridEX");
            this.ruleGridEX.Name = "ruleGridEX";
            this.ruleGridEX.SelectionChanged += new System.EventHandler(this.ruleGridEX_SelectionChanged);
            // 
            // dataSet
            // 
            this.dataSet.DataSetName = "NewDataSet";
            this.dataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.ruleDataTable});
            // 
            // ruleDataTable
            // 
            this.ruleDataTable.Columns.AddRange(new System.Data.DataColumn[] {
            this.guidDataColumn,
            this.updateDataColumn,
            this.ruleNameDataColumn,
            this.currentValueDataColumn});
            this.ruleDataTable.TableName = "RuleDataTable";
            // 
            // guidDataColumn
            // 
            this.guidDataColumn.AllowDBNull = false;
            this.guidDataColumn.ColumnName = "Guid";
            this.guidDataColumn.DataType = typeof(System.Guid);
            // 
            // updateDataColumn
            // 
            this.updateDataColumn.AllowDBNull = false;
            this.updateDataColumn.ColumnName = "Update";
            this.updateDataColumn.DataType = typeof(bool);
            // 
            // ruleNameDataColumn
            // 
            this.ruleNameDataColumn.AllowDBNull = false;
            this.ruleNameDataColumn.ColumnName = "RuleName";
            // 
            // currentValueDataColumn
            // 
            this.currentValueDataColumn.AllowDBNull = false;
            this.currentValueDataColumn.ColumnName = "CurrentValue";
            // 
            // descriptionLabel
            // 
            resources.ApplyResources(this.descriptionLabel, "descriptionLabel");
            this.descriptionLabel.BackColor = System.Drawing.Color.Transparent;
            this.descriptionLabel.MaximumSize = new System.Drawing.Size(350, 0);
            this.descriptionLabel.Name = "descriptionLabel";
            // 
            // CSVConfigRuleSelectForm
            // 
            this.AcceptButton = this.buttonOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::FIBUGUI.Properties.Resources.BackgroundImage1;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.descriptionLabel);
            this.Controls.Add(this.ruleGridEX);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.panelHeader);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CSVConfigRuleSelectForm";
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ruleGridEX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ruleDataTable)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private CustomControls.AppPanel panelHeader;
        private CustomControls.AppLabel labelHeader;
        private CustomControls.AppButton buttonCancel;
        private CustomControls.AppButton buttonOk;
        private Janus.Windows.GridEX.GridEX ruleGridEX;
        private System.Windows.Forms.Label descriptionLabel;
        private System.Data.DataSet dataSet;
        private System.Data.DataTable ruleDataTable;
        private System.Data.DataColumn guidDataColumn;
        private System.Data.DataColumn updateDataColumn;
        private System.Data.DataColumn ruleNameDataColumn;
        private System.Data.DataColumn currentValueDataColumn;

    }
}
