/*
 * A form that turns one or more selected SWIFT files into a single CSV file. The user picks the
 * input files, which also proposes an output path, and the control button then starts a background
 * thread. That thread parses the files, writes one heading plus one row per transaction, and opens
 * the result. Pressing the button again, or closing the form, aborts the thread. The worker
 * reports progress by storing a message in the shared modifyMessage field and posting
 * messageAppender to the UI thread. It switches buttons and the progress bar through helpers that
 * marshal themselves onto the UI thread.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using FIBUExport;
using FIBUExport.Common;
using FIBUExport.Configuration;
using FIBUExport.Resources;
using FIBUExport.Transformation.Import;
using FIBUGUI.CustomControls;

namespace FIBUGUI.GUI.Export.Swift
{
    public class SwiftToCSVForm : Form
    {
        #region private fields

        /// <summary>
        /// Null until the first start; a finished thread is replaced on the next start.
        /// </summary>
        private Thread transformThread;
        /// <summary>
        /// Written by the worker and read later on the UI thread by messageAppender; each
        /// setModifyMessage replaces it, so a post that runs late shows whatever message is stored
        /// by then.
        /// </summary>
        private MessageObject modifyMessage;
        private System.ComponentModel.IContainer components = null;

        #endregion

        public SwiftToCSVForm()
        {
            InitializeComponent();

            // The header label copies the form caption and sits 6 pixels from the right edge, 3
            // pixels higher than its designed position.
            labelHeader.Text = this.Text;
            labelHeader.Location = new System.Drawing.Point(this.Width - labelHeader.Width - 6, labelHeader.Location.Y - 3);

            this.openSwiftFileDialog.Filter = Constants.SWIFT_FILTER;
            this.saveCSVFileDialog.Filter = Constants.CSV_FILTER;

            // Both dialogs start in the configured SwiftToCSV import folder; if that folder does
            // not exist, they fall back to the FIBU path.
            this.openSwiftFileDialog.InitialDirectory = FibuSyncConfiguration.Instance.Settings.GetImportPath(TransformationType.SwiftToCSV);
            this.saveCSVFileDialog.InitialDirectory = FibuSyncConfiguration.Instance.Settings.GetImportPath(TransformationType.SwiftToCSV);

            string actual_fibu_path_and_name = MasterConfiguration.Instance.FibuPath.ACTUAL_FULL_PATH;

            if (!Directory.Exists(this.openSwiftFileDialog.InitialDirectory))
                this.openSwiftFileDialog.InitialDirectory = actual_fibu_path_and_name;

            if (!Directory.Exists(this.saveCSVFileDialog.InitialDirectory))
                this.saveCSVFileDialog.InitialDirectory = actual_fibu_path_and_name;
        }

        #region private methods

        private void controlButton_Click(object sender, EventArgs e)
        {
            // Acts as a toggle: it starts a new worker when none is running, otherwise it aborts
            // the running one.
            if (transformThread == null || !transformThread.IsAlive)
            {
                transformThread = new Thread(startTransformation);
                transformThread.Priority = ThreadPriority.BelowNormal;
                // Copying the UI culture lets resource strings on the worker load in the same
                // language as the form.
                transformThread.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentUICulture;
                transformThread.Start();
            }
            else
            {
                if (transformThread != null && transformThread.IsAlive)
                    transformThread.Abort();
            }
        }

        private void TransForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // While the question is shown the bar stops animating; No cancels the close and
            // restarts the marquee, while Yes aborts the worker, whose abort handler then reports
            // the abort.
            if (transformThread != null && transformThread.IsAlive)
            {
                ProgressBarStartStopp(false);
                if (MessageBox.Show(Resource.GetString("S485"), Resource.GetString("S486"),
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    e.Cancel = true;
                    ProgressBarStartStopp(true);
                    return;
                }
                else
                    transformThread.Abort();
            }
        }

        private void chooseInputDataFileButton_Click(object sender, EventArgs e)
        {
            if (this.openSwiftFileDialog.ShowDialog() == DialogResult.OK)
            {
                StringBuilder strBuilder = new StringBuilder();
                foreach(string filename in this.openSwiftFileDialog.FileNames)
                {
                    // Each name gets a leading space and quotes, e.g. ` "a.sta" "b.sta"`; the box
                    // is display only, since the worker reads the dialog's FileNames directly.
                    strBuilder.Append( string.Format(" \"{0}\"",Path.GetFileName(filename)));
                }
                this.inputDataFileTextBox.Text = strBuilder.ToString();
                // The output path becomes the first file's folder and base name with .csv, e.g.
                // C:\in\a.sta gives C:\in\a.csv.
                this.outputFileTextBox.Text = Path.Combine(Path.GetDirectoryName(this.openSwiftFileDialog.FileNames[0]), string.Format("{0}.csv", Path.GetFileNameWithoutExtension(this.openSwiftFileDialog.FileNames[0])));
            }
        }

        private void maxReimbCountTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Lets only digits and backspace (character code 8) through; any other key is marked
            // handled and dropped.
            if (!Char.IsDigit(e.KeyChar) && Convert.ToInt32(e.KeyChar) != 8)//BackSpace is allowed
                e.Handled = true;
        }

        #region ControlStarDangling

        private delegate void ControlStartStopCallBack(bool isStart);
        /// <summary>the standard control method </summary>
        /// <param name="isStart">bool value whether the controlling should start or stop the export</param>
        private void ControlStartStop(bool isStart)
        {
            // Called from the worker, it re-invokes itself synchronously on the UI thread, so the
            // controls are changed only there.
            if (controlButton.InvokeRequired)
            {
                ControlStartStopCallBack d = new ControlStartStopCallBack(ControlStartStop);
                this.Invoke(d, new object[] { isStart });
            }
            else
            {
                if (isStart)
                {
                    // Running state: the button shows a stop label and icon, and closing through
                    // the close button is disabled.
                    controlButton.Text = Resource.GetString("S487");
                    controlButton.Image = global::FIBUGUI.Properties.Resources.media_stop_red_24;
                    closeButton.Enabled = false;
                }
                else
                {
                    controlButton.Text = Resource.GetString("S279");
                    controlButton.Image = global::FIBUGUI.Properties.Resources.media_play_green;
                    closeButton.Enabled = true;
                    ProgressBarStartStopp(false);
                    // A minimized form is restored so the finished or failed state becomes
                    // visible.
                    if (this.WindowState == FormWindowState.Minimized)
                    { this.Show(); this.WindowState = System.Windows.Forms.FormWindowState.Normal; }
                }
            }
        }

        private delegate void ProgrressBarStartStoppCallBack(bool isStart);
        /// <summary>the standard control method </summary>
        /// <param name="isStart">bool value whether the controlling should start or stop the export</param>
        private void ProgressBarStartStopp(bool isStart)
        {
            // Marshals itself onto the UI thread like ControlStartStop; Marquee animates while the
            // worker runs, and Blocks shows a still bar.
            if (progressBar.InvokeRequired)
            {
                ProgrressBarStartStoppCallBack d = new ProgrressBarStartStoppCallBack(ProgressBarStartStopp);
                this.Invoke(d, new object[] { isStart });
            }
            else
            {
                if (isStart)
                    progressBar.Style = ProgressBarStyle.Marquee;
                else
                    progressBar.Style = ProgressBarStyle.Blocks;
            }
        }
        #endregion

        /// <summary>
        /// Worker body. It switches the UI to running, posts a start message, converts the files,
        /// posts a success message and then opens the CSV with its associated program if the file
        /// exists.
        /// </summary>
        private void startTransformation()
        {
            MethodInvoker messageAppender = new MethodInvoker(this.messageAppender);
            try
            {
                this.ControlStartStop(true);
                this.setModifyMessage(new StatusMessage(Classification.Warning, Resource.GetString("S506"), ""));
                this.BeginInvoke(messageAppender);
                Thread.Sleep(100);

                ProgressBarStartStopp(true);
                transform(this.openSwiftFileDialog.FileNames);

                this.setModifyMessage(new StatusMessage(Classification.Information, Resource.GetString("S508"), Resource.GetString("S507"), System.DateTime.MinValue));
                base.BeginInvoke(messageAppender);
                Thread.Sleep(100);

                string outputFileName = this.outputFileTextBox.Text;
                if (File.Exists(outputFileName))
                    System.Diagnostics.Process.Start(outputFileName);

            }
            catch (ThreadAbortException)
            {
                this.setModifyMessage(new StatusMessage(Classification.Abort, Resource.GetString("S493"), Resource.GetString("S492")));
                this.BeginInvoke(messageAppender);
                Thread.Sleep(100);
            }
            catch (Exception ex)
            {
                // The user sees only the exception message, while the log receives the full
                // exception text.
                this.setModifyMessage(new LogMessage(Classification.Error, Resource.GetString("S511"), Resource.GetString("S514") + ex.Message));
                this.BeginInvoke(messageAppender);
                Thread.Sleep(100);

                Util.LogMessage(new LogMessage(Classification.Error, Resource.GetString("S513"), Resource.GetString("S514") + ex.ToString()));
            }
            finally
            {
                // Runs on success, abort and error alike, so the button and the close button
                // always return to the idle state.
                ControlStartStop(false);
            }
        }

        private void transform(string[] dataFiles)
        {
            MethodInvoker messageAppender = new MethodInvoker(this.messageAppender);
            // Posts a processing status before parsing, which may take a while for many files.
            StatusMessage status = new StatusMessage(Classification.Processing, Resource.GetString("S515"), Resource.GetString("S499"));
            this.setModifyMessage(status);
            this.BeginInvoke(messageAppender);
            Thread.Sleep(100);

            ImportSWIFTData import = new ImportSWIFTData(dataFiles);

            string csvString = this.getSwiftMessagesCSV(import);
            // Overwrites any existing file (append is false) and writes the whole CSV at once in
            // the system's default encoding.
            StreamWriter hBuildFile = new StreamWriter(this.outputFileTextBox.Text, false, System.Text.Encoding.Default);
            hBuildFile.Write(csvString);
            hBuildFile.Flush();
            hBuildFile.Close();

        }

        private string getSwiftMessagesCSV(ImportSWIFTData import)
        {
            StringBuilder strBuilder = new StringBuilder();
            // The heading is written once, then each SwiftUmsatz of each message is appended to
            // the same builder, in the order the import lists them.
            strBuilder.Append(SwiftUmsatz.GetCSVHeading(true));
            foreach (SwiftMessage swiftMessage in import.SwiftMessages)
            {
                foreach (SwiftUmsatz swiftUmsatz in swiftMessage.SwiftUmsaetze)
                {
                    swiftUmsatz.GetSwiftUmsatzCSV(true, strBuilder);
                }
            }

            return strBuilder.ToString();
        }

        private void messageAppender()
        {
            // Runs on the UI thread through BeginInvoke and adds whichever message modifyMessage
            // holds at that moment.
            this.messageControl.AddMessage(this.modifyMessage);
        }

        private void messageUpdater()
        {
            this.messageControl.UpdateMessage(this.modifyMessage);
        }

        /// <summary>
        /// Only stores the message; nothing is shown until messageAppender is posted afterwards.
        /// </summary>
        public void setModifyMessage(MessageObject message)
        {
            this.modifyMessage = message;
        }

        private void chooseOutputFileButton_Click(object sender, EventArgs e)
        {
            if (this.saveCSVFileDialog.ShowDialog() == DialogResult.OK)
            {
                // Replaces the path proposed when the input files were chosen.
                this.outputFileTextBox.Text = this.saveCSVFileDialog.FileName;
            }

        }

        #endregion

        #region private fields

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

        private AppButton closeButton;
        private Label inputDataFileLabel;
        private TextBox inputDataFileTextBox;
        private GroupBox sourceGroupBox;
        private OpenFileDialog openSwiftFileDialog;
        private GroupBox statusGroupBox;
        private GroupBox outputGroupBox;
        private AppButton chooseOutputFileButton;
        private Label label2;
        private TextBox outputFileTextBox;
        private SaveFileDialog saveCSVFileDialog;
        private AppPanel panelHeader;
        private AppLabel labelHeader;
        private ProgressBar progressBar;
        private AppButton chooseInputDataFileButton;
        private FIBUGUI.MessageControl.MessageControl messageControl;
        private AppButton controlButton;
        #endregion

        /// <summary>
        /// Layout comes from the form's resources. Multiselect on the open dialog lets FileNames
        /// hold several files, and Closing is wired to TransForm_Closing so that a running worker
        /// is handled before the form closes.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SwiftToCSVForm));
            this.closeButton = new FIBUGUI.CustomControls.AppButton();
            this.inputDataFileLabel = new System.Windows.Forms.Label();
            this.inputDataFileTextBox = new System.Windows.Forms.TextBox();
            this.sourceGroupBox = new System.Windows.Forms.GroupBox();
            this.chooseInputDataFileButton = new FIBUGUI.CustomControls.AppButton();
            this.openSwiftFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.statusGroupBox = new System.Windows.Forms.GroupBox();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.messageControl = new FIBUGUI.MessageControl.MessageControl();
            this.controlButton = new FIBUGUI.CustomControls.AppButton();
            this.outputGroupBox = new System.Windows.Forms.GroupBox();
            this.chooseOutputFileButton = new FIBUGUI.CustomControls.AppButton();
            this.label2 = new System.Windows.Forms.Label();
            this.outputFileTextBox = new System.Windows.Forms.TextBox();
            this.saveCSVFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.panelHeader = new FIBUGUI.CustomControls.AppPanel();
            this.labelHeader = new FIBUGUI.CustomControls.AppLabel();
            this.sourceGroupBox.SuspendLayout();
            this.statusGroupBox.SuspendLayout();
            this.outputGroupBox.SuspendLayout();
            this.panelHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // closeButton
            // 
            resources.ApplyResources(this.closeButton, "closeButton");
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(155)))), ((int)(((byte)(0)))));
            this.closeButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(235)))), ((int)(((byte)(205)))));
            this.closeButton.Name = "closeButton";
            this.closeButton.UseVisualStyleBackColor = true;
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
            this.chooseInputDataFileButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(155)))), ((int)(((byte)(0)))));
            this.chooseInputDataFileButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(235)))), ((int)(((byte)(205)))));
            this.chooseInputDataFileButton.Image = global::FIBUGUI.Properties.Resources.find;
            this.chooseInputDataFileButton.Name = "chooseInputDataFileButton";
            this.chooseInputDataFileButton.UseVisualStyleBackColor = false;
            this.chooseInputDataFileButton.Click += new System.EventHandler(this.chooseInputDataFileButton_Click);
            // 
            // openSwiftFileDialog
            // 
            this.openSwiftFileDialog.Multiselect = true;
            // 
            // statusGroupBox
            // 
            resources.ApplyResources(this.statusGroupBox, "statusGroupBox");
            this.statusGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.statusGroupBox.Controls.Add(this.progressBar);
            this.statusGroupBox.Controls.Add(this.messageControl);
            this.statusGroupBox.Name = "statusGroupBox";
            this.statusGroupBox.TabStop = false;
            // 
            // progressBar
            // 
            resources.ApplyResources(this.progressBar, "progressBar");
            this.progressBar.Name = "progressBar";
            this.progressBar.Step = 0;
            // 
            // messageControl
            // 
            resources.ApplyResources(this.messageControl, "messageControl");
            this.messageControl.BackColor = System.Drawing.SystemColors.Control;
            this.messageControl.EventLog = false;
            this.messageControl.Name = "messageControl";
            // 
            // controlButton
            // 
            resources.ApplyResources(this.controlButton, "controlButton");
            this.controlButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(155)))), ((int)(((byte)(0)))));
            this.controlButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(235)))), ((int)(((byte)(205)))));
            this.controlButton.Image = global::FIBUGUI.Properties.Resources.media_play_green;
            this.controlButton.Name = "controlButton";
            this.controlButton.UseVisualStyleBackColor = true;
            this.controlButton.Click += new System.EventHandler(this.controlButton_Click);
            // 
            // outputGroupBox
            // 
            resources.ApplyResources(this.outputGroupBox, "outputGroupBox");
            this.outputGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.outputGroupBox.Controls.Add(this.chooseOutputFileButton);
            this.outputGroupBox.Controls.Add(this.label2);
            this.outputGroupBox.Controls.Add(this.outputFileTextBox);
            this.outputGroupBox.Name = "outputGroupBox";
            this.outputGroupBox.TabStop = false;
            // 
            // chooseOutputFileButton
            // 
            resources.ApplyResources(this.chooseOutputFileButton, "chooseOutputFileButton");
            this.chooseOutputFileButton.BackColor = System.Drawing.Color.White;
            this.chooseOutputFileButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(155)))), ((int)(((byte)(0)))));
            this.chooseOutputFileButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(235)))), ((int)(((byte)(205)))));
            this.chooseOutputFileButton.Image = global::FIBUGUI.Properties.Resources.find;
            this.chooseOutputFileButton.Name = "chooseOutputFileButton";
            this.chooseOutputFileButton.UseVisualStyleBackColor = false;
            this.chooseOutputFileButton.Click += new System.EventHandler(this.chooseOutputFileButton_Click);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // outputFileTextBox
            // 
            resources.ApplyResources(this.outputFileTextBox, "outputFileTextBox");
            this.outputFileTextBox.Name = "outputFileTextBox";
            // 
            // panelHeader
            // 
            this.panelHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(155)))), ((int)(((byte)(0)))));
            this.panelHeader.Controls.Add(this.labelHeader);
            resources.ApplyResources(this.panelHeader, "panelHeader");
            this.panelHeader.ForeColor = System.Drawing.Color.White;
            this.panelHeader.Name = "panelHeader";
            // 
            // labelHeader
            // 
            resources.ApplyResources(this.labelHeader, "labelHeader");
            this.labelHeader.BackColor = System.Drawing.Color.Transparent;
            this.labelHeader.ForeColor = System.Drawing.Color.White;
            this.labelHeader.Name = "labelHeader";
            // 
            // SwiftToCSVForm
            // 
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::FIBUGUI.Properties.Resources.BackgroundImage3;
            this.Controls.Add(this.panelHeader);
            this.Controls.Add(this.outputGroupBox);
            this.Controls.Add(this.statusGroupBox);
            this.Controls.Add(this.sourceGroupBox);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.controlButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "SwiftToCSVForm";
            this.ShowInTaskbar = false;
            this.Closing += new System.ComponentModel.CancelEventHandler(this.TransForm_Closing);
            this.sourceGroupBox.ResumeLayout(false);
            this.sourceGroupBox.PerformLayout();
            this.statusGroupBox.ResumeLayout(false);
            this.outputGroupBox.ResumeLayout(false);
            this.outputGroupBox.PerformLayout();
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
