using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using Janus.Windows.GridEX; 


namespace FIBUGUI.MessageControl
{
    partial class MessageControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Janus.Windows.GridEX.GridEX gridEX;
		private System.Data.DataSet messagesDataSet;
		private System.Data.DataTable messagesDataTable;
		private System.Data.DataColumn dataColumn1;
		private System.Data.DataColumn dataColumn2;
		private System.Data.DataColumn dataColumn3;
		private System.Data.DataColumn dataColumn4;
		private System.Data.DataColumn dataColumn5;
		private System.Windows.Forms.ImageList classificationImageList;
		private System.Data.DataColumn dataColumn6;
		private System.Data.DataColumn dataColumn7;
		private System.Data.DataColumn dataColumn8;
		private GridEXPrintDocument gridEXPrintDocument;


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout gridEX_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessageControl));
            this.gridEX = new Janus.Windows.GridEX.GridEX();
            this.messagesDataSet = new System.Data.DataSet();
            this.messagesDataTable = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.dataColumn5 = new System.Data.DataColumn();
            this.dataColumn6 = new System.Data.DataColumn();
            this.dataColumn7 = new System.Data.DataColumn();
            this.dataColumn8 = new System.Data.DataColumn();
            this.classificationImageList = new System.Windows.Forms.ImageList(this.components);
            this.gridEXPrintDocument = new Janus.Windows.GridEX.GridEXPrintDocument();
            ((System.ComponentModel.ISupportInitialize)(this.gridEX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.messagesDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.messagesDataTable)).BeginInit();
            this.SuspendLayout();
            // 
            // gridEX
            // 
            this.gridEX.AllowColumnDrag = false;
            this.gridEX.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.True;
            this.gridEX.ColumnAutoResize = true;
            this.gridEX.ColumnHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.gridEX.ColumnSetHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.gridEX.DataMember = "Messages";
            this.gridEX.DataSource = this.messagesDataSet;
            gridEX_DesignTimeLayout.LayoutString = resources.GetString("gridEX_DesignTimeLayout.LayoutString");
            this.gridEX.DesignTimeLayout = gridEX_DesignTimeLayout;
            this.gridEX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridEX.FlatBorderColor = System.Drawing.SystemColors.ControlDark;
            this.gridEX.FocusStyle = Janus.Windows.GridEX.FocusStyle.Solid;
            this.gridEX.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.gridEX.GridLines = Janus.Windows.GridEX.GridLines.Both;
            this.gridEX.GridLineStyle = Janus.Windows.GridEX.GridLineStyle.Solid;
            this.gridEX.GroupByBoxVisible = false;
            this.gridEX.ImageList = this.classificationImageList;
            this.gridEX.Location = new System.Drawing.Point(0, 0);
            this.gridEX.Name = "gridEX";
            this.gridEX.Size = new System.Drawing.Size(878, 477);
            this.gridEX.TabIndex = 0;
            this.gridEX.WatermarkImage.Alpha = 10;
            this.gridEX.WatermarkImage.Size = new System.Drawing.Size(500, 300);
            this.gridEX.WatermarkImage.WashMode = Janus.Windows.GridEX.WashMode.WashIn;
            this.gridEX.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.gridEX_FormattingRow);
            this.gridEX.LoadingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.gridEX_LoadingRow);
            this.gridEX.LinkClicked += new Janus.Windows.GridEX.ColumnActionEventHandler(this.gridEX_LinkClicked);
            // 
            // messagesDataSet
            // 
            this.messagesDataSet.DataSetName = "MessagesDataSet";
            this.messagesDataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.messagesDataTable});
            // 
            // messagesDataTable
            // 
            this.messagesDataTable.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn3,
            this.dataColumn4,
            this.dataColumn5,
            this.dataColumn6,
            this.dataColumn7,
            this.dataColumn8});
            this.messagesDataTable.Constraints.AddRange(new System.Data.Constraint[] {
            new System.Data.UniqueConstraint("Constraint1", new string[] {
                        "Id"}, true)});
            this.messagesDataTable.PrimaryKey = new System.Data.DataColumn[] {
        this.dataColumn1};
            this.messagesDataTable.TableName = "Messages";
            // 
            // dataColumn1
            // 
            this.dataColumn1.AllowDBNull = false;
            this.dataColumn1.ColumnName = "Id";
            this.dataColumn1.DataType = typeof(System.Guid);
            // 
            // dataColumn2
            // 
            this.dataColumn2.AllowDBNull = false;
            this.dataColumn2.ColumnName = "Type";
            // 
            // dataColumn3
            // 
            this.dataColumn3.AllowDBNull = false;
            this.dataColumn3.ColumnName = "Classification";
            this.dataColumn3.DataType = typeof(int);
            // 
            // dataColumn4
            // 
            this.dataColumn4.ColumnName = "Title";
            // 
            // dataColumn5
            // 
            this.dataColumn5.ColumnName = "Message";
            // 
            // dataColumn6
            // 
            this.dataColumn6.AllowDBNull = false;
            this.dataColumn6.ColumnName = "MessageObject";
            this.dataColumn6.DataType = typeof(object);
            // 
            // dataColumn7
            // 
            this.dataColumn7.ColumnName = "TimeStamp";
            this.dataColumn7.DataType = typeof(System.DateTime);
            // 
            // dataColumn8
            // 
            this.dataColumn8.AllowDBNull = false;
            this.dataColumn8.ColumnName = "Duration";
            this.dataColumn8.DataType = typeof(System.TimeSpan);
            // 
            // classificationImageList
            // 
            this.classificationImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("classificationImageList.ImageStream")));
            this.classificationImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.classificationImageList.Images.SetKeyName(0, "check.png");
            this.classificationImageList.Images.SetKeyName(1, "information.png");
            this.classificationImageList.Images.SetKeyName(2, "stop.png");
            this.classificationImageList.Images.SetKeyName(3, "error.png");
            this.classificationImageList.Images.SetKeyName(4, "warning.png");
            this.classificationImageList.Images.SetKeyName(5, "gears.png");
            // 
            // gridEXPrintDocument
            // 
            this.gridEXPrintDocument.GridEX = this.gridEX;
            this.gridEXPrintDocument.PrintCellBackground = false;
            // 
            // MessageControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDark;
            this.Controls.Add(this.gridEX);
            this.Name = "MessageControl";
            this.Size = new System.Drawing.Size(878, 477);
            ((System.ComponentModel.ISupportInitialize)(this.gridEX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.messagesDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.messagesDataTable)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
        
    }
}
