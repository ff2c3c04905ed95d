/*
 * Previews one or more SWIFT files. The user picks the files; a background thread builds an
 * ImportSWIFTData from them and fills two views: an HTML list of each message's transactions and a
 * grid bound to a DataTable. The control button starts the worker, or aborts it if it is still
 * running. ControlStartStop switches the buttons between their start and stop states and moves
 * itself onto the UI thread when needed. totalItemCount is shared by the worker and the UI: it is
 * reset at start, summed while the HTML is built, and shown when a run starts and ends.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using System.Text;


using FIBUExport.Common;
using FIBUExport.Configuration;
using FIBUExport.Resources;
using FIBUExport.Transformation.Import;

using FIBUGUI;
using FIBUGUI.Classes;
using FIBUGUI.CustomControls;
using FIBUGUI.GUI.Export.Swift;
using FIBUGUI.GUI.Configuration;

namespace FIBUGUI.GUI.Export.Swift
{
    public class SwiftPreviewForm : Form
    {
        #region Private Variable(s)
        /// <summary>
        /// The only worker for this form. previewFile checks IsAlive to decide between starting a
        /// new run and aborting the current one, so one form runs at most one transformation at a
        /// time.
        /// </summary>
        Thread transformThread;
        MessageObject modifyMessage;
        /// <summary>
        /// Written on the worker thread in appendSwiftMessageHTMLTable and read on the UI thread in
        /// ControlStartStop.
        /// </summary>
        int totalItemCount;
        #endregion

        #region Constructor(s)
        public SwiftPreviewForm()
        {
            Initialize();
        }

        /// <summary>
        /// Puts the given file into the dialog, because startTransformation reads
        /// openFileDialog.FileNames. The preview starts only once the form is first shown, so the
        /// worker's Invoke calls have a window handle to use.
        /// </summary>
        public SwiftPreviewForm(string swiftFile)
        {
            Initialize();
            this.openFileDialog.FileName = swiftFile;
            this.inputDataFileTextBox.Text = string.Format("\"{0}\"", Path.GetFileName(swiftFile));
            this.Shown += delegate { this.previewFile(); };
        }

        #endregion

        #region Private Method(s)
        private void Initialize()
        {
            InitializeComponent();
            this.FormClosing += this.TransForm_Closing;
            labelHeader.Text = this.Text;
            // Right-aligns the header label 6 pixels in from the form edge and lifts it 3 pixels.
            // For example, with form width 600 and label width 200, X becomes 394.
            labelHeader.Location = new System.Drawing.Point(this.Width - labelHeader.Width - 6, labelHeader.Location.Y - 3); 
            openFileDialog.Filter = Constants.SWIFT_FILTER;

            // Uses the configured Swift import path, and falls back to the FIBU path when that
            // directory does not exist.
            openFileDialog.InitialDirectory = FibuSyncConfiguration.Instance.Settings.GetImportPath(TransformationType.Swift);
            string fibuPath = FIBUExport.Configuration.MasterConfiguration.Instance.FibuPath.ACTUAL_FULL_PATH;
            if (!Directory.Exists(openFileDialog.InitialDirectory))
            {
                openFileDialog.InitialDirectory = fibuPath;
            }
        }


        /// <summary>
        /// Toggles the run: it starts a below-normal-priority worker that uses the caller's UI
        /// culture, or aborts the running one.
        /// </summary>
        private void previewFile()
        {
            if (transformThread == null || !transformThread.IsAlive)
            {
                transformThread = new Thread(startTransformation);
                transformThread.Priority = ThreadPriority.BelowNormal;
                transformThread.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentUICulture;
                transformThread.Start();
            }
            else
            {
                if (transformThread != null && transformThread.IsAlive)
                {
                    // Abort raises ThreadAbortException in the worker. startTransformation catches
                    // it, reports the cancellation and resets the buttons in its finally block.
                    transformThread.Abort();
                }
            }
        }

        private void controlButton_Click(object sender, EventArgs e)
        {
            previewFile();
        }

        /// <summary>
        /// While a run is active, closing asks for confirmation. No keeps the form open; Yes aborts
        /// the worker and lets the form close.
        /// </summary>
        private void TransForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (transformThread != null && transformThread.IsAlive)
            {
                if (System.Windows.Forms.MessageBox.Show(Resource.GetString("S485"),
                    Resource.GetString("S486"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning)
                == DialogResult.No)
                {
                    e.Cancel = true;
                }
                else
                {
                    transformThread.Abort();
                }
            }
        }
        #endregion

        #region Method(s)
        /// <summary>
        /// chooseInputDataFileButton_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chooseInputDataFileButton_Click(object sender, EventArgs e)
        {
            // The text box shows only the file names, each quoted with a leading space; for a.txt
            // and b.txt it reads ` "a.txt" "b.txt"`. The full paths stay in FileNames for the
            // worker.
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                StringBuilder sb = new StringBuilder();
                foreach (string f in openFileDialog.FileNames)
                {
                    sb.Append(string.Format(" \"{0}\"", Path.GetFileName(f)));
                }
                inputDataFileTextBox.Text = sb.ToString();
            }

        }

        /// <summary>
        /// maxReimbCountTextBox_KeyPress
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void maxReimbCountTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Lets digits and backspace through and swallows every other key.
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != (char)Keys.Back)
            {
                e.Handled = true;
            }
        }

        delegate void ControlStartStopCallBack(bool isStart);
        /// <summary>
        /// Called from the worker thread; it re-invokes itself synchronously on the UI thread
        /// before touching any control.
        /// </summary>
        private void ControlStartStop(bool isStart)
        {
            if (this.controlButton.InvokeRequired)
            {
                ControlStartStopCallBack d = new ControlStartStopCallBack(ControlStartStop);
                this.Invoke(d, new object[] { isStart });
            }
            else
            {
                // Refreshed on both start (after the reset it shows 0) and stop (the summed
                // count).
                parsedItemCountLabel.Text = string.Format("Total: {0}", totalItemCount);
                if (isStart)
                {
                    this.controlButton.Text = Resource.GetString("S487"); ;
                    this.controlButton.Image = Properties.Resources.media_stop_red_24;
                    this.closeButton.Enabled = false;
                }
                else
                {
                    this.controlButton.Text = Resource.GetString("S279");
                    this.controlButton.Image = Properties.Resources.media_play_green;
                    this.closeButton.Enabled = true;
                    // Brings a minimized form back up when a run ends, so the result is visible.
                    if (this.WindowState == System.Windows.Forms.FormWindowState.Minimized)
                    {
                        this.Show();
                        this.WindowState = System.Windows.Forms.FormWindowState.Normal;
                    }
                }
            }
        }

        /// <summary>
        /// startTransformation
        /// </summary>
        private void startTransformation()
        {
            try
            {
                // Reset before the start-state update, so the label starts at Total: 0.
                totalItemCount = 0;
                ControlStartStop(true);
                transform(openFileDialog.FileNames);
            }
            catch (ThreadAbortException)
            {
                System.Windows.Forms.MessageBox.Show(Resource.GetString("S516"), Resource.GetString("S288"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                // Unexpected errors are logged with the full exception text and also shown to the
                // user.
                Util.LogMessage(new LogMessage(Classification.Error, Resource.GetString("S513"), Resource.GetString("S514") + ex.ToString()));
                System.Windows.Forms.MessageBox.Show(Resource.GetString("S514") + ex.ToString(), Resource.GetString("S513"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs after success, abort or error alike, so the buttons always return to the
                // start state.
                ControlStartStop(false);
            }

        }

        /// <summary>
        /// The grid is filled first on the UI thread, because its table is bound to gridEX. The
        /// HTML is built afterwards on the worker, and that step also sums totalItemCount.
        /// </summary>
        private void transform(string[] dataFiles)
        {
            ImportSWIFTData import = new ImportSWIFTData(dataFiles);

            this.Invoke(new MethodInvoker(delegate { getSwiftMessagesDataSet(import); }));
            htmlBoxControl.showHTML(getSwiftMessagesHTMLTables(import), Resource.GetString("S502"), CSSStyle.SwiftPreview);
        }

        private string getSwiftMessagesHTMLTables(ImportSWIFTData import)
        {
            StringBuilder sb = new StringBuilder();
            foreach (SwiftMessage swiftMessage in import.SwiftMessages)
            {
                appendSwiftMessageHTMLTable(swiftMessage, sb);
            }
            return sb.ToString();
        }

        private void appendSwiftMessageHTMLTable(SwiftMessage swiftMessage, StringBuilder sb)
        {
            // One header per message. Resource S503 is a format string with {0} as AuszugsNr and
            // {1} as BlattNr.
            sb.AppendLine(string.Format("<div class=header>" + Resource.GetString("S503") + "</div>", swiftMessage.AuszugsNr, swiftMessage.BlattNr));
            foreach (SwiftUmsatz swiftUmsatz in swiftMessage.SwiftUmsaetze)
            {
                sb.AppendLine(swiftUmsatz.GetSwiftUmsatzHTMLTable(true));
            }
            // Adds the message's SwiftUmsaetzCount rather than counting the rows appended in the
            // loop above.
            totalItemCount += swiftMessage.SwiftUmsaetzCount;
            sb.AppendLine("<br/>");
        }

        private void getSwiftMessagesDataSet(ImportSWIFTData import)
        {
            // Clear drops the rows but keeps the columns, so the columns are created only on the
            // first run, from SwiftUmsatz.GetProperties as name and type pairs. BeginLoadData
            // defers notifications until EndLoadData.
            swiftUmsatzDataTable.Clear();
            swiftUmsatzDataTable.BeginLoadData();

            if (swiftUmsatzDataTable.Columns.Count < 1)
            {
                foreach (KeyValuePair<string, Type> keyValue in SwiftUmsatz.GetProperties())
                {
                    swiftUmsatzDataTable.Columns.Add(keyValue.Key, keyValue.Value);
                }
            }

            // Makes the grid pick up the column layout of the bound table.
            gridEX.RetrieveStructure();

            foreach (SwiftMessage swiftMessage in import.SwiftMessages)
            {
                foreach (SwiftUmsatz swiftUmsatz in swiftMessage.SwiftUmsaetze)
                {
                    // Each value array must match the column order built from GetProperties.
                    swiftUmsatzDataTable.Rows.Add(swiftUmsatz.GetUmsatzProperties());
                }
            }
            swiftUmsatzDataTable.EndLoadData();
        }

        /// <summary>
        /// set modify message
        /// </summary>
        /// <param name="message"></param>
        public void setModifyMessage(MessageObject message)
        {
            this.modifyMessage = message;
        }
        private void closeButton_Click(object sender, System.EventArgs e)
        {
            Close();
        }
        delegate void ProgrressBarStartStoppCallBack(bool isStart);

        #endregion

        #region Windows Form Designer generated code
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. gridEX is bound to dataSet through the DataMember SwiftUmsatzDataTable,
        /// which must equal the table's TableName. Multiselect lets one run cover several files.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SwiftPreviewForm));
            Janus.Windows.GridEX.GridEXLayout gridEX_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.closeButton = new FIBUGUI.CustomControls.AppButton();
            this.inputDataFileLabel = new System.Windows.Forms.Label();
            this.inputDataFileTextBox = new System.Windows.Forms.TextBox();
            this.sourceGroupBox = new System.Windows.Forms.GroupBox();
            this.chooseInputDataFileButton = new FIBUGUI.CustomControls.AppButton();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.controlButton = new FIBUGUI.CustomControls.AppButton();
            this.panelHeader = new FIBUGUI.CustomControls.AppPanel();
            this.labelHeader = new FIBUGUI.CustomControls.AppLabel();
            this.gridEX = new Janus.Windows.GridEX.GridEX();
            this.dataSet = new System.Data.DataSet();
            this.swiftUmsatzDataTable = new System.Data.DataTable();
            this.previewTabControl = new System.Windows.Forms.TabControl();
            this.listTabPage = new System.Windows.Forms.TabPage();
            this.htmlBoxControl = new HTMLBoxControl();
            this.tableTabPage = new System.Windows.Forms.TabPage();
            this.previewGroupBox = new System.Windows.Forms.GroupBox();
            this.parsedItemCountLabel = new System.Windows.Forms.Label();
            this.sourceGroupBox.SuspendLayout();
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridEX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.swiftUmsatzDataTable)).BeginInit();
            this.previewTabControl.SuspendLayout();
            this.listTabPage.SuspendLayout();
            this.tableTabPage.SuspendLayout();
            this.previewGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // closeButton
            // 
            resources.ApplyResources(this.closeButton, "closeButton");
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.FlatAppearance.BorderColor = AppColor.ButtonBorderColor;
            this.closeButton.FlatAppearance.MouseOverBackColor = AppColor.MouseOverBackColor;
            this.closeButton.Name = "closeButton";
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // inputDataFileLabel
            // 
            resources.ApplyResources(this.inputDataFileLabel, "inputDataFileLabel");
            this.inputDataFileLabel.Name = "inputDataFileLabel";
            // 
            // inputDataFileTextBox
            // 
            resources.ApplyResources(this.inputDataFileTextBox, "inputDataFileTextBox");
            this.inputDataFileTextBox.Name = "inputDataFileTextBox";
            // 
            // sourceGroupBox
            // 
            resources.ApplyResources(this.sourceGroupBox, "sourceGroupBox");
            this.sourceGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.sourceGroupBox.Controls.Add(this.chooseInputDataFileButton);
            this.sourceGroupBox.Controls.Add(this.inputDataFileLabel);
            this.sourceGroupBox.Controls.Add(this.inputDataFileTextBox);
            this.sourceGroupBox.Name = "sourceGroupBox";
            this.sourceGroupBox.TabStop = false;
            // 
            // chooseInputDataFileButton
            // 
            resources.ApplyResources(this.chooseInputDataFileButton, "chooseInputDataFileButton");
            this.chooseInputDataFileButton.BackColor = System.Drawing.Color.White;
            this.chooseInputDataFileButton.FlatAppearance.BorderColor = AppColor.ButtonBorderColor;
            this.chooseInputDataFileButton.FlatAppearance.MouseOverBackColor = AppColor.MouseOverBackColor;
            this.chooseInputDataFileButton.Image = Properties.Resources.find;
            this.chooseInputDataFileButton.Name = "chooseInputDataFileButton";
            this.chooseInputDataFileButton.UseVisualStyleBackColor = false;
            this.chooseInputDataFileButton.Click += new System.EventHandler(this.chooseInputDataFileButton_Click);
            // 
            // openFileDialog
            // 
            this.openFileDialog.Multiselect = true;
            // 
            // controlButton
            // 
            resources.ApplyResources(this.controlButton, "controlButton");
            this.controlButton.FlatAppearance.BorderColor = AppColor.ButtonBorderColor;
            this.controlButton.FlatAppearance.MouseOverBackColor = AppColor.MouseOverBackColor;
            this.controlButton.Image = Properties.Resources.media_play_green;
            this.controlButton.Name = "controlButton";
            this.controlButton.Click += new System.EventHandler(this.controlButton_Click);
            // 
            // panelHeader
            // 
            this.panelHeader.BackColor = AppColor.HeaderBackColor;
            this.panelHeader.Controls.Add(this.labelHeader);
            resources.ApplyResources(this.panelHeader, "panelHeader");
            this.panelHeader.Name = "panelHeader";
            // 
            // labelHeader
            // 
            resources.ApplyResources(this.labelHeader, "labelHeader");
            this.labelHeader.BackColor = System.Drawing.Color.Transparent;
            this.labelHeader.ForeColor = AppColor.LightTextColor;
            this.labelHeader.Name = "labelHeader";
            // 
            // gridEX
            // 
            resources.ApplyResources(this.gridEX, "gridEX");
            this.gridEX.DataMember = "SwiftUmsatzDataTable";
            this.gridEX.DataSource = this.dataSet;
            resources.ApplyResources(gridEX_DesignTimeLayout, "gridEX_DesignTimeLayout");
            this.gridEX.DesignTimeLayout = gridEX_DesignTimeLayout;
            this.gridEX.Name = "gridEX";
            // 
            // dataSet
            // 
            this.dataSet.DataSetName = "DataSet";
            this.dataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.swiftUmsatzDataTable});
            // 
            // swiftUmsatzDataTable
            // 
            this.swiftUmsatzDataTable.TableName = "SwiftUmsatzDataTable";
            // 
            // previewTabControl
            // 
            resources.ApplyResources(this.previewTabControl, "previewTabControl");
            this.previewTabControl.Controls.Add(this.listTabPage);
            this.previewTabControl.Controls.Add(this.tableTabPage);
            this.previewTabControl.Name = "previewTabControl";
            this.previewTabControl.SelectedIndex = 0;
            // 
            // listTabPage
            // 
            this.listTabPage.Controls.Add(this.htmlBoxControl);
            resources.ApplyResources(this.listTabPage, "listTabPage");
            this.listTabPage.Name = "listTabPage";
            this.listTabPage.UseVisualStyleBackColor = true;
            // 
            // htmlBoxControl
            // 
            resources.ApplyResources(this.htmlBoxControl, "htmlBoxControl");
            this.htmlBoxControl.Name = "htmlBoxControl";
            // 
            // tableTabPage
            // 
            this.tableTabPage.Controls.Add(this.gridEX);
            resources.ApplyResources(this.tableTabPage, "tableTabPage");
            this.tableTabPage.Name = "tableTabPage";
            this.tableTabPage.UseVisualStyleBackColor = true;
            // 
            // previewGroupBox
            // 
            resources.ApplyResources(this.previewGroupBox, "previewGroupBox");
            this.previewGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.previewGroupBox.Controls.Add(this.parsedItemCountLabel);
            this.previewGroupBox.Controls.Add(this.previewTabControl);
            this.previewGroupBox.Name = "previewGroupBox";
            this.previewGroupBox.TabStop = false;
            // 
            // parsedItemCountLabel
            // 
            resources.ApplyResources(this.parsedItemCountLabel, "parsedItemCountLabel");
            this.parsedItemCountLabel.Name = "parsedItemCountLabel";
            // 
            // SwiftPreviewForm
            // 
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = Properties.Resources.BackgroundImage4;
            this.Controls.Add(this.previewGroupBox);
            this.Controls.Add(this.panelHeader);
            this.Controls.Add(this.sourceGroupBox);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.controlButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "SwiftPreviewForm";
            this.ShowInTaskbar = false;
            this.sourceGroupBox.ResumeLayout(false);
            this.sourceGroupBox.PerformLayout();
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridEX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.swiftUmsatzDataTable)).EndInit();
            this.previewTabControl.ResumeLayout(false);
            this.listTabPage.ResumeLayout(false);
            this.tableTabPage.ResumeLayout(false);
            this.previewGroupBox.ResumeLayout(false);
            this.previewGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        private FIBUGUI.CustomControls.AppButton controlButton;
        private FIBUGUI.CustomControls.AppButton closeButton;
        private FIBUGUI.CustomControls.AppButton chooseInputDataFileButton;
        private System.Windows.Forms.TextBox inputDataFileTextBox;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.Label inputDataFileLabel;
        private System.Windows.Forms.GroupBox sourceGroupBox;
        private HTMLBoxControl htmlBoxControl;
        private FIBUGUI.CustomControls.AppPanel panelHeader;
        private FIBUGUI.CustomControls.AppLabel labelHeader;
        private Janus.Windows.GridEX.GridEX gridEX;
        private System.Data.DataSet dataSet;
        /// <summary>
        /// Holds one row per SwiftUmsatz for the grid tab; it is refilled on every run.
        /// </summary>
        private System.Data.DataTable swiftUmsatzDataTable;
        private System.Windows.Forms.TabControl previewTabControl;
        private System.Windows.Forms.TabPage listTabPage;
        private System.Windows.Forms.TabPage tableTabPage;
        private System.Windows.Forms.GroupBox previewGroupBox;
        private System.Windows.Forms.Label parsedItemCountLabel;
        #endregion


    }
}
