/*
 * Runs bank data exchange through the configured connectors on a background thread, in one of
 * three modes chosen by the active tab: download (MT940 statements, ESR files and e-documents),
 * upload of the chosen payment files, or a status refresh of uploaded payment files. Switching
 * tabs sets DataExchangeType and re-validates the page, which enables or disables controlButton.
 * That button either starts startTransformation on a new worker thread or aborts the running one.
 * The worker asks for passwords through ShowPwdEntryForm, which runs on the UI thread, and then
 * calls the connector. It reports progress by storing a message with setModifyMessage and then
 * invoking messageAppender or messageUpdater on the UI thread, so each store must directly precede
 * its Invoke. ControlStartStop brackets every run, and when a run finishes it refreshes the
 * account sums from retrievedFiles.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using FIBUExport;
using FIBUExport.Common;
using FIBUExport.Configuration;
using FIBUExport.Configuration.ConnectivityFolder;
using FIBUExport.Connectivity;
using FIBUExport.Connectivity.PaymentInfo;
using FIBUExport.Resources;
using FIBUGUI.CustomControls;
using FIBUGUI.GUI.Configuration.ConnectivityManagement;
using FIBUGUI.GUI.Misc;
using FIBUGUI.Properties;
using Janus.Windows.EditControls;

namespace FIBUGUI.GUI.Export.Swift
{
    /// <summary>
    /// Modal dialog. The worker thread and the UI thread share its fields, so any field the worker
    /// writes is read on the UI thread only through a synchronous Invoke.
    /// </summary>
    public class SwiftDataExchangeForm : Form
    {
        #region Vars
        /// <summary>
        /// Null until the first run. controlButton_Click checks IsAlive on it to decide between
        /// starting a new run and aborting the current one.
        /// </summary>
        Thread transformThread = null;
        /// <summary>
        /// Single slot through which the worker hands a message to messageAppender or
        /// messageUpdater. Control.Invoke waits until the UI delegate has run, so the slot is read
        /// before the worker overwrites it.
        /// </summary>
        MessageObject modifyMessage = null;
        /// <summary>
        /// True while the download combo shows its entry with a null value; startTransformation
        /// then loops over every connector in the combo.
        /// </summary>
        bool allSelected;
        /// <summary>
        /// Cleared at the start of every ShowPwdEntryForm call and passed to every connector call
        /// made after the prompt.
        /// </summary>
        string currentPassword = String.Empty;
        /// <summary>
        /// Shared password for connectors whose HasPassword is false. Once a non-empty value is
        /// entered, later such connectors reuse it without a dialog for the lifetime of the form.
        /// </summary>
        string commonPassword = String.Empty;
        /// <summary>
        /// Written on the UI thread by ShowPwdEntryForm and read by the worker after its Invoke
        /// returns; this is how the dialog outcome crosses threads.
        /// </summary>
        DialogResult pwdEntryResult = DialogResult.None;
        /// <summary>
        /// Paths of received MT940 files. Entries are only ever appended, so the list grows over
        /// successive runs while the form is open. It feeds RetrievedFiles and
        /// accountSumControl1.Refresh.
        /// </summary>
        private List<string> retrievedFiles = new List<string>();
        /// <summary>
        /// Captured from the format combo text on each upload-page validation and inserted into the
        /// success message after an upload.
        /// </summary>
        private string fileTypeToUpload = String.Empty;
        /// <summary>
        /// Connector whose options the options button edits. When the all-connectors entry is
        /// chosen, this is the first real connector, Items[1].
        /// </summary>
        private Connector selectedDownloadConnector = null;
        /// <summary>
        /// Connector the worker is using right now, so AbordProcess can stop it. The worker's
        /// finally block sets it back to null.
        /// </summary>
        private Connector runningConnector = null;
        /// <summary>
        /// Passed to ReceiveMT940File, and may be null. It is cleared when the selected download
        /// connector offers Options.None.
        /// </summary>
        private ReceivingOptions receivingOptions = null;
        /// <summary>
        /// Full paths from the last OK of the file dialog; null until a file has been chosen.
        /// </summary>
        private List<String> filesToUpload;
        private IContainer components;
        private AppButton controlButton;
        private AppButton closeButton;
        private Label downloadConnectorLabel;
        private GroupBox statusGroupBox;
        private MessageControl.MessageControl messageControl;
        private AppPanel panelHeader;
        private AppLabel labelHeader;
        private ProgressBar progressBar;
        private UIComboBox downloadConnectorComboBox;
        private TabControl tabControl;
        private TabPage tabPageDownload;
        private TabPage tabPageUpload;
        private AppButton downloadOptionsButton;
        private Label uploadConnectorLabel;
        private UIComboBox uploadConnectorComboBox;
        private Label uploadFormatLabel;
        private UIComboBox uploadFormatComboBox;
        private OpenFileDialog openFileDialog;
        private AppButton chooseUploadFileButton;
        private Label uploadFileLabel;
        private GroupBox balanceGroupBox;
        private FIBUGUI.UserControls.AccountSumControl accountSumControl1;
        private TextBox uplaodFileTextBox;
        private TabPage tabPageStatus;
        private GroupBox paymentsGroupBox;
        private Label label1;
        private FIBUGUI.UserControls.PaymentSumControl paymentSumControl1;

        #endregion Vars

        /// <summary>
        /// InitializeComponent must run first, because it sets
        /// paymentSumControl1.HasCheckdRowsChanged to null. A subscription made earlier would be
        /// wiped out.
        /// </summary>
        public SwiftDataExchangeForm()
        {
            InitializeComponent();

            LoadConnectorsComboBox();

            labelHeader.Text = Text;
            // Right-aligns the header label with a 6 pixel margin and lifts it 3 pixels. With a
            // form Width of 600 and a label Width of 200, X becomes 394.
            labelHeader.Location = new System.Drawing.Point(Width - labelHeader.Width - 6, labelHeader.Location.Y - 3);
            // Re-runs validateStatusPage whenever row check states change in the payment control,
            // so controlButton follows the selection on the status tab.
            this.paymentSumControl1.HasCheckdRowsChanged += new Action<bool>(PaymentInfoSelectionChanged);
        }

        public String[] RetrievedFiles
        {
            get
            {
                // Returns a new array, so callers cannot modify the internal list.
                return this.retrievedFiles.ToArray();
            }
        }

        private void LoadConnectorsComboBox()
        {
            // Sorts the shared configuration list in place, so the sort also changes the order for
            // other users of the pool.
            FibuSyncConfiguration.Instance.ConnectorPool.Connectors.Sort();

            // Fill Download Combobox
            this.downloadConnectorComboBox.Items.Clear();
            var downloadList = FibuSyncConfiguration.Instance.ConnectorPool.Connectors.Where(x => x.Supports(FunctionGroup.ReceiveFunctions));
            // The select-all entry is added only when more than one connector can receive. With 3
            // such connectors the combo holds 4 items, and index 0 is the entry whose value is
            // null.
            if (downloadList.Count() > 1)
            {
                // Its null value is the marker that downloadConnectorComboBox_SelectedIndexChanged
                // and startTransformation use to recognise the select-all entry.
                this.downloadConnectorComboBox.Items.Add(Resource.GetString("S814"), null);
            }
            downloadList.ToList().ForEach(connector =>
            {
                this.downloadConnectorComboBox.Items.Add(connector.Name, connector);
            });
            if (downloadList.Any())
            {
                // Selects the select-all entry when one exists; otherwise it selects the only
                // connector.
                this.downloadConnectorComboBox.SelectedIndex = 0;

            }

            // Fill Upload Combobox
            this.uploadConnectorComboBox.Items.Clear();
            // The upload combo never gets a select-all entry; every item carries a real connector.
            var uploadList = FibuSyncConfiguration.Instance.ConnectorPool.Connectors.Where(x => x.Supports(FunctionGroup.UploadFunctions));
            uploadList.ToList().ForEach(connector =>
                {
                    this.uploadConnectorComboBox.Items.Add(connector.Name, connector);
                });
            if (uploadList.Any())
            {
                this.uploadConnectorComboBox.SelectedIndex = 0;
            }
        }

        private void controlButton_Click(object sender, EventArgs e)
        {
            // A new run starts when no worker exists or the previous one has ended. A click while
            // a worker is alive aborts it instead.
            if (this.transformThread == null || !this.transformThread.IsAlive)
            {
                this.messageControl.Clear();
                // The worker runs below normal priority and copies the UI culture, so resource
                // strings looked up on the worker match the UI language.
                this.transformThread = new System.Threading.Thread(new System.Threading.ThreadStart(this.startTransformation));
                this.transformThread.Priority = System.Threading.ThreadPriority.BelowNormal;
                this.transformThread.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentUICulture;
                this.transformThread.Start();
                return;
            }
            if (this.transformThread != null && this.transformThread.IsAlive)
            {
                AbordProcess();
            }
        }

        /// <summary>
        /// The connector is asked to stop before the thread is aborted. The abort then raises
        /// ThreadAbortException inside startTransformation, whose catch reports the abort and whose
        /// finally closes the connection.
        /// </summary>
        private void AbordProcess()
        {
            // Serialises aborts coming from the button and from form closing.
            lock (this)
            {
                if (runningConnector != null)
                {
                    runningConnector.AbortProcess();
                }
                this.transformThread.Abort();
            }
        }

        /// <summary>
        /// While a worker is running, the marquee pauses and the user is asked to confirm.
        /// Answering No cancels the close and restarts the marquee; Yes aborts the run.
        /// </summary>
        private void TransForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {

            if (this.transformThread != null && this.transformThread.IsAlive)
            {
                ProgressBarStartStopp(false);
                DialogResult res = MessageBox.Show(Resource.GetString("S003"), Resource.GetString("S505"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                FIBUExport.Connectivity.AccountInfo.AccountBalancePool.Instance.Safe();
                if (res == DialogResult.No)
                {
                    e.Cancel = true;
                    ProgressBarStartStopp(true);
                }
                else
                {
                    AbordProcess();
                }
            }
            // Runs on every close attempt, whether or not a worker was running.
            FIBUExport.Connectivity.AccountInfo.AccountBalancePool.Instance.Safe();
        }

        private delegate void ControlStartStopCallBack(Boolean isStart);

        private void ControlStartStop(Boolean isStart)
        {
            // Calls from the worker are re-dispatched synchronously onto the UI thread through
            // Invoke.
            if (this.controlButton.InvokeRequired)
            {
                ControlStartStopCallBack d = new ControlStartStopCallBack(ControlStartStop);
                this.Invoke(d, new object[] { isStart });
                return;
            }

            // During a run, controlButton becomes a stop button and closing through closeButton is
            // disabled.
            if (isStart)
            {
                controlButton.Text = Resource.GetString("S487");
                controlButton.Image = Properties.Resources.media_stop_red_24;
                closeButton.Enabled = false;
            }
            else
            {
                controlButton.Text = Resource.GetString("S279");
                controlButton.Image = Properties.Resources.media_play_green;
                closeButton.Enabled = true;
                this.ProgressBarStartStopp(false);
                // Restores a minimised window so the user sees the result.
                if (this.WindowState == FormWindowState.Minimized)
                {
                    Show();
                    WindowState = FormWindowState.Normal;
                }
                // Refreshes balances when this form has retrieved files or the balance pool
                // already holds accounts.
                if (retrievedFiles.Count > 0 || FIBUExport.Connectivity.AccountInfo.AccountBalancePool.Instance.Accounts.Count > 0)
                {
                    accountSumControl1.Refresh(retrievedFiles.ToArray());
                }
            }
        }

        private delegate void ProgressBarStartStoppCallBack(Boolean isStart);

        private void ProgressBarStartStopp(Boolean isStart)
        {
            // Same thread marshalling as in ControlStartStop.
            if (this.progressBar.InvokeRequired)
            {
                ProgressBarStartStoppCallBack d = new ProgressBarStartStoppCallBack(ProgressBarStartStopp);
                this.Invoke(d, new object[] { isStart });
                return;
            }

            if (isStart)
            {
                // Marquee shows activity of unknown length; Blocks stops the animation.
                progressBar.Style = ProgressBarStyle.Marquee;
            }
            else
            {
                progressBar.Style = ProgressBarStyle.Blocks;
            }
        }

        /// <summary>
        /// Worker thread body. downloadResult starts as UserCanceled, so a run that does no work,
        /// such as a status group with no rows, ends with the success summary.
        /// </summary>
        private void startTransformation()
        {
            MethodInvoker delegateMessageAppender = this.messageAppender;
            Result downloadResult = Result.UserCanceled;
            string lastMessage = String.Empty;
            try
            {
                ControlStartStop(true);
                ProgressBarStartStopp(true);

                switch (DataExchangeType)
                {
                    case DataExchangeType.Download:
                        // Loops over every combo item, skipping the select-all entry because its
                        // value is not a Connector. It stops at the first Error; Success and
                        // UserCanceled continue to the next connector.
                        if (allSelected)
                        {
                            foreach (UIComboBoxItem item in downloadConnectorComboBox.Items)
                            {
                                Connector connector = item.Value as Connector;

                                if (connector != null)
                                {
                                    runningConnector = connector;
                                    setModifyMessage(new StatusMessage(Classification.Information, Resource.GetString("S0815"), String.Empty));
                                    this.Invoke(delegateMessageAppender);
                                    downloadResult = dataDownload(connector);
                                    lastMessage = connector.LastMessage;
                                    if (downloadResult == Result.Error) break;
                                }
                            }
                        }
                        else
                        {
                            // Single connector mode. The selected item must hold a connector here,
                            // which is the case when the select-all entry is not chosen.
                            runningConnector = this.downloadConnectorComboBox.SelectedItem.Value as Connector;
                            downloadResult = dataDownload(runningConnector);
                            lastMessage = runningConnector.LastMessage;
                        }
                        break;

                    case DataExchangeType.Upload:
                        runningConnector = this.uploadConnectorComboBox.SelectedItem.Value as Connector;
                        downloadResult = dataUpload(runningConnector);
                        lastMessage = runningConnector.LastMessage;
                        break;

                    case DataExchangeType.StatusUpdate:
                        // Groups the checked payment rows by connector, so each connector gets one
                        // password prompt and handles all of its rows.
                        var groupedCon = this.paymentSumControl1.SelectedRows.GroupBy(x => x.Connector);
                        foreach (var grouping in groupedCon)
                        {
                            runningConnector = grouping.Key;
                            downloadResult = this.dataStatusUpdate(runningConnector, grouping);
                            lastMessage = runningConnector.LastMessage;
                            if (downloadResult == Result.Error) break;
                        }
                        break;
                }


                // The final result decides the summary. Success and UserCanceled share the success
                // text; Error builds a collection message that holds the connector's last message,
                // which the detail button later shows.
                switch (downloadResult)
                {

                    case Result.Success:
                    case Result.UserCanceled:
                        setModifyMessage(new StatusMessage(Classification.Success, Resource.GetString("S0818"), Resource.GetString("S0817"), DateTime.MinValue));
                        Util.LogMessage(new LogMessage(Classification.Success, Resource.GetString("S0818"), Resource.GetString("S0817")));
                        break;

                    case Result.Error:
                        List<MessageObject> messages = new List<MessageObject>();
                        messages.Add(new MessageObject(Classification.Warning, Resource.GetString("S0818"), lastMessage));
                        Util.LogMessage(new LogMessage(Classification.Warning, Resource.GetString("S0818"), lastMessage));
                        setModifyMessage(new CollectionMessage(Classification.Warning, Resource.GetString("S0818"), Resource.GetString("S0826"), messages));
                        break;

                    default:
                        // Any other Result value throws here and is reported by the generic catch
                        // below.
                        throw new Exception(String.Format("unknown result {0}", downloadResult));
                }


                this.Invoke(delegateMessageAppender);

            }
            catch (ThreadAbortException)
            {
                // An aborted run ends here. The runtime re-raises ThreadAbortException after this
                // block, but the finally block still runs.
                setModifyMessage(new StatusMessage(Classification.Abort, Resource.GetString("S0820"), Resource.GetString("S0820")));
                this.Invoke(delegateMessageAppender);
                Util.LogMessage(new LogMessage(Classification.Abort, Resource.GetString("S0820"), Resource.GetString("S0820")));
            }

            catch (Exception e)
            {
                // The user sees only e.Message, while the log receives the full exception text.
                setModifyMessage(new LogMessage(Classification.Warning, Resource.GetString("S0511"), Resource.GetString("S0514") + e.Message));
                this.Invoke(delegateMessageAppender);
                Util.LogMessage(new LogMessage(Classification.Warning, Resource.GetString("S0513"), Resource.GetString("S0514") + e.ToString()));
            }

            finally
            {
                // Closes the last connector used, clears it so a late abort cannot reach it, and
                // restores the buttons and progress bar.
                if (runningConnector != null) runningConnector.CloseConnection();
                runningConnector = null;
                ControlStartStop(false);
            }
        }
        /// <summary>
        /// Returns Error without uploading if the password dialog is cancelled. Without the Upload
        /// flag the method returns UserCanceled. Every file is attempted even after a failure, and
        /// the returned result belongs to the last file.
        /// </summary>
        private Result dataUpload(Connector connector)
        {
            if (!ShowPwdEntryForm(connector))
            {
                return Result.Error;
            }
            Result pwdLoopResult = Result.UserCanceled;
            MethodInvoker delegateMessageAppender = this.messageAppender;
            MethodInvoker delegateMessageUpdater = this.messageUpdater;

            // Tests the Upload bit of the flags enum.
            if ((connector.SupportedFunctions & SupportedFunction.Upload) > 0)
            {
                foreach (var file in this.filesToUpload)
                {
                    StatusMessage msg = new StatusMessage(Classification.Processing, Resource.GetString("S0823"), Resource.GetString("S0822"));
                    this.setModifyMessage(msg);
                    this.Invoke(delegateMessageAppender);
                    Util.LogMessage(new LogMessage(Classification.Information, Resource.GetString("S0823"), String.Format("{0}: {1}", connector.Name, file)));
                    object info = connector.UploadDtaFile(this.currentPassword, file);
                    // A non-null info object counts as success and is stored under the connector's
                    // Guid, so the status tab can later list the file.
                    if (info != null)
                    {
                        pwdLoopResult = Result.Success;
                        PaymentFileInfoPool.Instance.Add(connector.Guid, info);
                    }
                    else
                    {
                        pwdLoopResult = Result.Error;
                    }
                    // Turns the processing entry into its final state, and messageUpdater replaces
                    // the entry already shown.
                    this.UpdateDataExchangeMessage(msg, pwdLoopResult, connector.LastMessage);
                    this.Invoke(delegateMessageUpdater);
                    switch (pwdLoopResult)
                    {
                        case Result.Success:
                            // Carries the file path, so the detail button opens it through
                            // EventViewerForm.RunProcess.
                            ProcessMessage processMessage = new ProcessMessage(Classification.Information, string.Format(Resource.GetString("S0243"), fileTypeToUpload), string.Format(Resource.GetString("S1095"), Path.GetFileName(file)), file);
                            processMessage.FileType = FileType.Dta;
                            this.setModifyMessage(processMessage);
                            this.Invoke(delegateMessageAppender);
                            Util.LogMessage(new LogMessage(Classification.Information, Resource.GetString("S0823"), Resource.GetString("S0817")));
                            break;

                        case Result.Error:
                            Util.LogMessage(new LogMessage(Classification.Warning, Resource.GetString("S0823"), Resource.GetString("S0826")));
                            break;
                    }
                }
            }
            return pwdLoopResult;
        }

        /// <summary>
        /// Refreshes each payment file info of one connector and stops at the first Error. An empty
        /// group returns UserCanceled.
        /// </summary>
        private Result dataStatusUpdate(Connector connector, IEnumerable<PaymentFileInfo> infoFiles)
        {
            if (!ShowPwdEntryForm(connector))
            {
                return Result.Error;
            }
            Result pwdLoopResult = Result.UserCanceled;
            MethodInvoker delegateMessageAppender = this.messageAppender;
            MethodInvoker delegateMessageUpdater = this.messageUpdater;
            var refreshedFileInfo = new List<Object>();
            foreach (var infoFile in infoFiles)
            {
                StatusMessage msg = new StatusMessage(Classification.Processing, Resource.GetString("S1097"), Resource.GetString("S0822"));
                this.setModifyMessage(msg);
                this.Invoke(delegateMessageAppender);
                Util.LogMessage(new LogMessage(Classification.Information, Resource.GetString("S1097"), String.Format("{0}: {1}", connector.Name, infoFile.ReferenceId)));
                // An info whose FileStatus equals "EINGELIEFERT" is counted as Error without
                // asking the connector, so the loop stops there.
                if (infoFile.FileStatus != "EINGELIEFERT")
                {
                    object info = connector.GetUploadFileInfo(this.currentPassword, infoFile.ReferenceId);
                    if (info != null)
                    {
                        pwdLoopResult = Result.Success;
                        refreshedFileInfo.Add(info);
                        Util.LogMessage(new LogMessage(Classification.Information, Resource.GetString("S1097"), Resource.GetString("S0817")));
                    }
                    else
                    {
                        pwdLoopResult = Result.Error;
                        Util.LogMessage(new LogMessage(Classification.Warning, Resource.GetString("S1097"), Resource.GetString("S0826")));
                    }
                }
                else
                {
                    pwdLoopResult = Result.Error;
                    Util.LogMessage(new LogMessage(Classification.Warning, Resource.GetString("S1097"), Resource.GetString("S0826")));
                }
                this.UpdateDataExchangeMessage(msg, pwdLoopResult, connector.LastMessage);
                this.Invoke(delegateMessageUpdater);
                if (pwdLoopResult == Result.Error)
                {
                    break;
                }
            }
            // Stores whatever was refreshed before the loop ended, even an empty list, under the
            // connector's Guid.
            PaymentFileInfoPool.Instance.Add(connector.Guid, refreshedFileInfo);
            return pwdLoopResult;
        }

        /// <summary>
        /// Runs up to three steps in order: MT940, ESR and e-documents, each gated by flags on the
        /// connector. pwdLoopResult holds the result of the latest step that ran, and that value is
        /// returned. Password cancellation returns Error.
        /// </summary>
        private Result dataDownload(Connector connector)
        {
            EDocuments revDocs = default(EDocuments);
            if (!ShowPwdEntryForm(connector))
            {
                return Result.Error;
            }

            Result pwdLoopResult = Result.UserCanceled;
            String recFN = String.Empty;
            MethodInvoker delegateMessageAppender = this.messageAppender;
            MethodInvoker delegateMessageUpdater = this.messageUpdater;


            if ((connector.SupportedFunctions & SupportedFunction.ReceiveMt940) > 0)
            {
                StatusMessage msg = new StatusMessage(Classification.Processing, Resource.GetString("S0821"), Resource.GetString("S0822"));
                setModifyMessage(msg);
                this.Invoke(delegateMessageAppender);
                Util.LogMessage(new LogMessage(Classification.Information, Resource.GetString("S0821"), connector.Name));

                // receivingOptions may be null when the connector has no options. The received
                // path comes back through recFN.
                pwdLoopResult = connector.ReceiveMT940File(currentPassword, receivingOptions,ref recFN);

                UpdateDataExchangeMessage(msg, pwdLoopResult, connector.LastMessage);
                this.Invoke(delegateMessageUpdater);

                switch (pwdLoopResult)
                {
                    case Result.Success:
                        {
                            // Only MT940 paths enter retrievedFiles, which feeds the account sums.
                            retrievedFiles.Add(recFN);
                            ProcessMessage processMessage = new ProcessMessage(Classification.Information, Resource.GetString("S0240"), String.Format(Resource.GetString("S0929"), Path.GetFileName(recFN)), recFN);
                            processMessage.FileType = FileType.SWIFT;
                            setModifyMessage(processMessage);
                            this.Invoke(delegateMessageAppender);
                            Util.LogMessage(new LogMessage(Classification.Success, Resource.GetString("S0240"), String.Format(Resource.GetString("S0929"), recFN)));

                            break;
                        }

                    case Result.UserCanceled:
                        Util.LogMessage(new LogMessage(Classification.Success, Resource.GetString("S0821"), Resource.GetString("S0824")));
                        break;

                    case Result.Error:
                        Util.LogMessage(new LogMessage(Classification.Warning, Resource.GetString("S0821"), Resource.GetString("S0826")));
                        break;
                }
            }
            
            // The ESR step runs whatever the MT940 step returned.
            if ((connector.SupportedFunctions & SupportedFunction.ReceiveEsr) > 0 && connector.EsrDownloadEnabled)
            {
                StatusMessage msg = new StatusMessage(Classification.Processing, Resource.GetString("S1200"), Resource.GetString("S0822"));
                setModifyMessage(msg);
                this.Invoke(delegateMessageAppender);
                Util.LogMessage(new LogMessage(Classification.Information, Resource.GetString("S1200"), connector.Name));

                // Reuses recFN, so on success it now holds the ESR file path.
                pwdLoopResult = connector.ReceiveESR(currentPassword, ref recFN);

                UpdateDataExchangeMessage(msg, pwdLoopResult, connector.LastMessage);
                this.Invoke(delegateMessageUpdater);

                switch (pwdLoopResult)
                {
                    case Result.Success:
                        #region BESR Fix

                        // Splits the received ESR file by the 6-character value at offset 65 of
                        // its detail records. Each group gets its own file containing the header
                        // record, its detail records, a rebuilt "999" trailer and an ENDOFFILE
                        // line. Example: details with values A, A, B produce a file for A with
                        // count 2 when B appears, and a file for B at the source trailer.
                        StringBuilder sb = new StringBuilder();
                        string isr = string.Empty;
                        string v00 = string.Empty;
                        string KID = string.Empty;
                        string BCNr = "010001456"; //UBS
                        decimal j_Fr = 0;
                        decimal j_Lines = 0;
                        decimal j_NS = 0;
                        bool isNotEmpty = false;

                        // Encoding.Default is the system ANSI code page; the split files are
                        // written with the same encoding.
                        var sr = new StreamReader(recFN, Encoding.Default);
                        while ((isr = sr.ReadLine()) != null)
                        {
                            // The header record is remembered so every split file can start with
                            // it.
                            if (isr.Substring(0, 3) == "000")
                            {
                                v00 = isr;
                                sb.AppendLine(v00);
                            }
                            // Only the record types 002, 012, 112 and 102 are treated as detail
                            // records. The first one fixes KID, and each one sets BCNr from
                            // characters 3 to 11.
                            if (isr.Substring(0, 3) == "002" || isr.Substring(0, 3) == "012" || isr.Substring(0, 3) == "112" || isr.Substring(0, 3) == "102")
                            {
                                if (KID == string.Empty)
                                {
                                    KID = isr.Substring(65, 6);
                                }
                                BCNr = isr.Substring(3, 9);
                                // A change of KID closes the current group. Its trailer uses the
                                // totals gathered so far and the old KID.
                                if (isr.Substring(65, 6) != KID && KID != string.Empty)
                                {
                                    isNotEmpty = true;
                                    sb.AppendLine(
                                        "999"
                                      + BCNr
                                      + "999999999999999999999999999"
                                      + j_Fr.ToString().FixedLength(12, '0', false)
                                      + j_Lines.ToString().FixedLength(12, '0', false)
                                      + KID
                                      + j_NS.ToString().FixedLength(9, '0', false)
                                      + "000000000"
                                    );
                                    sb.AppendLine("ENDOFFILE");

                                    // The file is named after the group being closed, because KID
                                    // is updated only after the writer is opened. The false
                                    // argument overwrites an existing file.
                                    var swNew = new StreamWriter(Path.GetDirectoryName(recFN) + "\\BESR_UBS_" + KID + ".v11", false, Encoding.Default);
                                    KID = isr.Substring(65, 6);
                                    swNew.Write(sb.ToString());
                                    swNew.Flush();
                                    swNew.Close();
                                    sb.Clear();
                                    sb.AppendLine(v00);
                                    j_Fr = 0;
                                    j_Lines = 0;
                                    j_NS = 0;
                                }
                                // Sums the 10-character field at offset 39, counts the lines and
                                // sums the 4-character field at offset 96. For example,
                                // "0000001000" and "0000000500" give j_Fr 1500 and j_Lines 2.
                                j_Fr += Convert.ToDecimal(isr.Substring(39, 10));
                                j_Lines += 1;
                                j_NS += Convert.ToDecimal(isr.Substring(96, 4));
                                sb.AppendLine(isr);
                            }
                            if (isr.Substring(0, 3) == "999")
                            {
                                // Split files are written only if KID changed at least once. A
                                // file with a single KID produces no split files, and the received
                                // file stays the only result.
                                if (isNotEmpty)
                                {
                                    sb.AppendLine(
                                        "999"
                                      + BCNr
                                      + "999999999999999999999999999"
                                      + j_Fr.ToString().FixedLength(12, '0', false)
                                      + j_Lines.ToString().FixedLength(12, '0', false)
                                      + KID
                                      + j_NS.ToString().FixedLength(9, '0', false)
                                      + "000000000");

                                    sb.AppendLine("ENDOFFILE");
                                    var swNew = new StreamWriter(Path.GetDirectoryName(recFN) + "\\BESR_UBS_" + KID + ".v11", false, Encoding.Default);
                                    swNew.Write(sb.ToString());
                                    swNew.Flush();
                                    swNew.Close();
                                    sb.Clear();
                                    sb.AppendLine(v00);
                                }
                            }
                        }
                        // The received file is left in place, and the message below points to it
                        // rather than to the split files.
                        sr.Close();

                        ProcessMessage esrprocessMessage = new ProcessMessage(Classification.Information,
                            Resource.GetString("S0239"), String.Format(Resource.GetString("S0929"), Path.GetFileName(recFN)),
                            recFN);
                        this.setModifyMessage(esrprocessMessage);
                        this.Invoke(delegateMessageAppender);
                        Util.LogMessage(new LogMessage(Classification.Success, Resource.GetString("S0239"),
                            String.Format(Resource.GetString("S0929"), recFN)));

                        #endregion

                        break;

                    case Result.UserCanceled:
                        Util.LogMessage(new LogMessage(Classification.Success, Resource.GetString("S1200"), Resource.GetString("S0824")));
                        break;

                    case Result.Error:
                        Util.LogMessage(new LogMessage(Classification.Warning, Resource.GetString("S1200"), Resource.GetString("S0826")));
                        break;
                }
            }

            // The e-document step is skipped if the latest earlier step in this call returned
            // Error.
            if ((connector.SupportedFunctions & SupportedFunction.ReceiveEdoc) > 0 && connector.EDocDownloadEnabled && pwdLoopResult != Result.Error)
            {
                StatusMessage msg = new StatusMessage(Classification.Processing, Resource.GetString("S0930"), Resource.GetString("S0822"));
                setModifyMessage(msg);
                this.Invoke(delegateMessageAppender);
                Util.LogMessage(new LogMessage(Classification.Information, Resource.GetString("S0930"), connector.Name));
                pwdLoopResult = connector.ReceiveEDocuments(currentPassword, ref revDocs);


                UpdateDataExchangeMessage(msg, pwdLoopResult, connector.LastMessage);
                this.Invoke(delegateMessageUpdater);

                switch (pwdLoopResult)
                {
                    case Result.Success:
                        var edA = revDocs.AllFiles;
                        // More than 5 documents produce one message pointing to the folder; 5 or
                        // fewer produce one openable message per file.
                        if (edA.Count > 5)
                        {
                            this.showProcessMessage(Classification.Information, Resource.GetString("S0931"),
                                String.Format(Resource.GetString("S1096"), edA.Count, revDocs.Folder), revDocs.Folder);
                        }
                        else
                        {
                            foreach (string edFile in revDocs.AllFiles)
                            {
                                string text = Path.Combine(revDocs.Folder, edFile);
                                this.showProcessMessage(Classification.Information, Resource.GetString("S0931"), String.Format(Resource.GetString("S0932"), edFile), text);
                            }                           
                        }
                        Util.LogMessage(new LogMessage(Classification.Success, Resource.GetString("S0931"), String.Format(Resource.GetString("S1096"), edA.Count, revDocs.Folder)));
                        break;

                    case Result.UserCanceled:
                        Util.LogMessage(new LogMessage(Classification.Success, Resource.GetString("S0930"), Resource.GetString("S0824")));
                        break;

                    case Result.Error:
                        Util.LogMessage(new LogMessage(Classification.Warning, Resource.GetString("S0930"), Resource.GetString("S0826")));
                        break;
                }
            }

            return pwdLoopResult;
        }

        /// <summary>
        /// Stores and appends in one step, so a caller cannot separate the store from its Invoke.
        /// </summary>
        private void showProcessMessage(Classification classification, string title, string message, string processPath)
        {
            setModifyMessage(new ProcessMessage(classification, title, message, processPath));
            this.Invoke(new MethodInvoker(messageAppender));
        }

        /// <summary>
        /// Maps the result to a classification and text and stamps EndTime. Any other result only
        /// gets the timestamp. The message is stored again so the caller's following messageUpdater
        /// call refreshes the existing entry.
        /// </summary>
        private void UpdateDataExchangeMessage(StatusMessage msg, Result result, string lastMessage)
        {
            switch (result)
            {
                case Result.UserCanceled:
                    msg.Classification = Classification.Abort;
                    msg.Message = Resource.GetString("S824");
                    break;

                case Result.Success:
                    msg.Classification = Classification.Success;
                    msg.Message = Resource.GetString("S825");
                    break;

                case Result.Error:
                    msg.Classification = Classification.Warning;
                    msg.Message = Resource.GetString("S827");
                    break;
            }
            msg.EndTime = DateTime.Now;
            this.setModifyMessage(msg);
        }

        /// <summary>
        /// Called only through Invoke, so it runs on the UI thread and reads whatever modifyMessage
        /// held at that moment.
        /// </summary>
        private void messageAppender()
        {
            messageControl.AddMessage(this.modifyMessage);
        }

        private void messageUpdater()
        {
            messageControl.UpdateMessage(this.modifyMessage);
        }

        public void setModifyMessage(MessageObject message)
        {
            this.modifyMessage = message;
        }
        /// <summary>
        /// Collection messages open in the HTML viewer and process messages run their path; other
        /// message types do nothing.
        /// </summary>
        private void messageControl_DetailButtonClicked(object sender, MessageControl.DetailEventArgs e)
        {
            if (e.Message is CollectionMessage)
            {
                EventViewerForm.ShowInfoHTML((CollectionMessage)e.Message);
            }
            else if (e.Message is ProcessMessage)
            {
                EventViewerForm.RunProcess((ProcessMessage)e.Message);
            }
        }

        /// <summary>
        /// The options button is shown by default and hidden when there is no connector or its
        /// IConnector reports Options.None, which also clears receivingOptions. For the select-all
        /// entry the options apply to Items[1].
        /// </summary>
        private void downloadConnectorComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            downloadOptionsButton.Visible = true;
            this.allSelected = false;

            if (this.downloadConnectorComboBox.SelectedItem != null)
            {
                this.selectedDownloadConnector = this.downloadConnectorComboBox.SelectedItem.Value as Connector;
                if (this.selectedDownloadConnector == null)
                {
                    this.allSelected = true;
                    this.selectedDownloadConnector = this.downloadConnectorComboBox.Items[1].Value as Connector;
                }
            }
            if (this.selectedDownloadConnector == null || this.selectedDownloadConnector.IConnector.ReceivingOptions == Options.None)
            {
                receivingOptions = null;
                downloadOptionsButton.Visible = false;
            }
        }

        private delegate bool ShowPwdEntryFormCallback(Connector c);

        /// <summary>
        /// When called from the worker, it re-invokes itself on the UI thread and then reads
        /// pwdEntryResult, because the value returned inside Invoke is not used. Connectors with
        /// HasPassword always prompt; the others reuse commonPassword if it is non-empty.
        /// </summary>
        private bool ShowPwdEntryForm(Connector connector)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new ShowPwdEntryFormCallback(ShowPwdEntryForm), new object[] { connector });
                return (this.pwdEntryResult == DialogResult.OK);
            }
            // Resets the state first, so a cancelled prompt never leaves the previous connector's
            // password in place.
            this.pwdEntryResult = DialogResult.None;
            this.currentPassword = string.Empty;
            ConnectorPwdEntryForm connectorPwdEntryForm = null;
            if (connector.HasPassword)
            {
                connectorPwdEntryForm = new ConnectorPwdEntryForm(connector);
            }
            else
            {
                // An empty common password counts as unset, so entering an empty password leads to
                // another prompt next time.
                if (this.commonPassword.Length > 0)
                {
                    this.pwdEntryResult = DialogResult.OK;
                    this.currentPassword = this.commonPassword;
                    return true;
                }
                connectorPwdEntryForm = new ConnectorPwdEntryForm();
            }
            MethodInvoker delegateMessageAppender = this.messageAppender;
            MethodInvoker delegateMessageUpdater = this.messageUpdater;
            // The method is already on the UI thread here, so these Invoke calls run at once.
            this.setModifyMessage(new StatusMessage(Classification.Information, Resource.GetString("S815"), string.Format(Resource.GetString("S846"), connector.Name)));
            this.Invoke(delegateMessageAppender);
            StatusMessage statusMessage = new StatusMessage(Classification.Processing, Resource.GetString("S845"), Resource.GetString("S841"));
            this.setModifyMessage(statusMessage);
            this.Invoke(delegateMessageAppender);
            // Modal dialog; the worker stays blocked in its Invoke until the dialog closes.
            this.pwdEntryResult = connectorPwdEntryForm.ShowDialog();
            if (this.pwdEntryResult == DialogResult.OK)
            {
                this.currentPassword = connectorPwdEntryForm.Password;
                if (!connector.HasPassword)
                {
                    // Only a password entered in the generic dialog becomes the shared password.
                    this.commonPassword = connectorPwdEntryForm.Password;
                }
                statusMessage.Classification = Classification.Success;
                statusMessage.Title = Resource.GetString("S845");
                statusMessage.Message = Resource.GetString("S842");
                statusMessage.EndTime = DateTime.Now;
                this.setModifyMessage(statusMessage);
                this.Invoke(delegateMessageUpdater);
                return true;
            }
            statusMessage.Classification = Classification.Abort;
            statusMessage.Title = Resource.GetString("S843");
            statusMessage.Message = Resource.GetString("S844");
            statusMessage.EndTime = DateTime.Now;
            this.setModifyMessage(statusMessage);
            this.Invoke(delegateMessageUpdater);
            return false;
        }

        private void downloadOptionsButton_Click(object sender, EventArgs e)
        {
            if (this.selectedDownloadConnector != null)
            {
                // The dialog starts from the current receivingOptions; only OK replaces them.
                SwiftReceivingOptionsForm form = new SwiftReceivingOptionsForm(selectedDownloadConnector, receivingOptions);
                if (form.ShowDialog() == DialogResult.OK)
                {
                    receivingOptions = form.ReceiveParams;
                }
            }
        }

        private void chooseUploadFileButton_Click(object sender, EventArgs e)
        {
            if (this.openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // OK rebuilds the file list and the text box; Cancel keeps the previous selection.
                // Validation runs either way.
                filesToUpload = new List<string>();
                uplaodFileTextBox.Text = string.Empty;
                openFileDialog.FileNames.ToList().ForEach(filename =>
                    {
                        // Each file appends a space and its quoted name, giving text such as `
                        // "a.dta" "b.dta"`.
                        uplaodFileTextBox.Text += string.Format(" \"{0}\"", Path.GetFileName(filename));
                        filesToUpload.Add(filename);
                    });
            }
            validateUploadPage(this, null);
        }

        /// <summary>
        /// The page is valid when an upload connector is selected and the file dialog holds at
        /// least one file name. Invalid fields are shaded MistyRose.
        /// </summary>
        private void validateUploadPage(object sender, EventArgs e)
        {
            var isValid = true;
            fileTypeToUpload = uploadFormatComboBox.Text;
            this.uploadConnectorComboBox.BackColor = System.Drawing.SystemColors.Window;
            this.uplaodFileTextBox.BackColor = System.Drawing.SystemColors.Window;
            if (this.uploadConnectorComboBox.SelectedIndex < 0)
            {
                isValid = false;
                this.uploadConnectorComboBox.BackColor = System.Drawing.Color.MistyRose;
            }
            // Checks the dialog's FileNames, not filesToUpload.
            if (this.openFileDialog.FileNames.Count() == 0)
            {
                isValid = false;
                this.uplaodFileTextBox.BackColor = System.Drawing.Color.MistyRose;
            }
            this.controlButton.Enabled = isValid;
        }

        private void validateStatusPage(object sender, EventArgs e)
        {
            bool hasCheckedR = this.paymentSumControl1.HasCheckedRows;         
            this.controlButton.Enabled = hasCheckedR;
        }

        private void validateDownloadPage(object sender, EventArgs e)
        {
            var isValid = true;
            this.downloadConnectorComboBox.BackColor = System.Drawing.SystemColors.Window;
            if (this.downloadConnectorComboBox.SelectedIndex < 0)
            {
                isValid = false;
                this.downloadConnectorComboBox.BackColor = System.Drawing.Color.MistyRose;
            }
            this.controlButton.Enabled = isValid;
        }

        private void uploadFormatComboBox_SelectedValueChanged(object sender, EventArgs e)
        {
            // The open-file filter follows the chosen format text.
            this.openFileDialog.Filter = Util.GenericFileFilter(uploadFormatComboBox.Text,true);
        }

        private void uploadConnectorComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.uploadFormatComboBox.Items.Clear();
            // The format list always contains only "DTA", rebuilt whenever the upload connector
            // changes.
            this.uploadFormatComboBox.Items.Add("DTA");
            this.uploadFormatComboBox.SelectedIndex = 0;
        }
        /// <summary>
        /// Set only by tab changes; until then it holds the enum's default value.
        /// </summary>
        private DataExchangeType DataExchangeType { get; set; }

        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Tab indices 0, 1 and 2 map to download, upload and status. Each branch re-validates
            // so controlButton matches the new page.
            switch(tabControl.SelectedIndex)
            {
                case 0:
                    this.DataExchangeType = DataExchangeType.Download;
                    this.validateDownloadPage(this, null);
                    break;
                case 1:
                    this.DataExchangeType = DataExchangeType.Upload;
                    this.validateUploadPage(this, null);
                    break;
                case 2:
                    this.DataExchangeType = DataExchangeType.StatusUpdate;
                    this.validateStatusPage(this, null);
                    break;
            }
        }

        /// <summary>
        /// Target of the payment control's HasCheckdRowsChanged; the flag argument is ignored and
        /// the control is queried again.
        /// </summary>
        public void PaymentInfoSelectionChanged(Boolean hasCheckedRows)
        {
            this.validateStatusPage(this, null);
        }

        #region Windows Forms Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components together with the form.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup. It wires the combo, button, tab and Closing handlers, makes closeButton
        /// both the accept and cancel button with DialogResult Cancel, enables multi-select in the
        /// file dialog, and sets HasCheckdRowsChanged to null.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SwiftDataExchangeForm));
            this.closeButton = new FIBUGUI.CustomControls.AppButton();
            this.downloadConnectorLabel = new System.Windows.Forms.Label();
            this.downloadConnectorComboBox = new Janus.Windows.EditControls.UIComboBox();
            this.statusGroupBox = new System.Windows.Forms.GroupBox();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.messageControl = new FIBUGUI.MessageControl.MessageControl();
            this.controlButton = new FIBUGUI.CustomControls.AppButton();
            this.panelHeader = new FIBUGUI.CustomControls.AppPanel();
            this.labelHeader = new FIBUGUI.CustomControls.AppLabel();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageDownload = new System.Windows.Forms.TabPage();
            this.balanceGroupBox = new System.Windows.Forms.GroupBox();
            this.accountSumControl1 = new FIBUGUI.UserControls.AccountSumControl();
            this.downloadOptionsButton = new FIBUGUI.CustomControls.AppButton();
            this.tabPageUpload = new System.Windows.Forms.TabPage();
            this.chooseUploadFileButton = new FIBUGUI.CustomControls.AppButton();
            this.uploadFileLabel = new System.Windows.Forms.Label();
            this.uplaodFileTextBox = new System.Windows.Forms.TextBox();
            this.uploadFormatLabel = new System.Windows.Forms.Label();
            this.uploadFormatComboBox = new Janus.Windows.EditControls.UIComboBox();
            this.uploadConnectorLabel = new System.Windows.Forms.Label();
            this.uploadConnectorComboBox = new Janus.Windows.EditControls.UIComboBox();
            this.tabPageStatus = new System.Windows.Forms.TabPage();
            this.paymentsGroupBox = new System.Windows.Forms.GroupBox();
            this.paymentSumControl1 = new FIBUGUI.UserControls.PaymentSumControl();
            this.label1 = new System.Windows.Forms.Label();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.statusGroupBox.SuspendLayout();
            this.panelHeader.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabPageDownload.SuspendLayout();
            this.balanceGroupBox.SuspendLayout();
            this.tabPageUpload.SuspendLayout();
            this.tabPageStatus.SuspendLayout();
            this.paymentsGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // closeButton
            // 
            resources.ApplyResources(this.closeButton, "closeButton");
            this.closeButton.BackColor = System.Drawing.SystemColors.Window;
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.FlatAppearance.BorderColor = System.Drawing.Color.RoyalBlue;
            this.closeButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightBlue;
            this.closeButton.Name = "closeButton";
            this.closeButton.UseVisualStyleBackColor = false;
            // 
            // downloadConnectorLabel
            // 
            resources.ApplyResources(this.downloadConnectorLabel, "downloadConnectorLabel");
            this.downloadConnectorLabel.Name = "downloadConnectorLabel";
            // 
            // downloadConnectorComboBox
            // 
            resources.ApplyResources(this.downloadConnectorComboBox, "downloadConnectorComboBox");
            this.downloadConnectorComboBox.Name = "downloadConnectorComboBox";
            this.downloadConnectorComboBox.SelectedItemChanged += new System.EventHandler(this.validateDownloadPage);
            this.downloadConnectorComboBox.SelectedIndexChanged += new System.EventHandler(this.downloadConnectorComboBox_SelectedIndexChanged);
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
            this.messageControl.BackColor = System.Drawing.SystemColors.ControlDark;
            this.messageControl.EventLog = false;
            this.messageControl.Name = "messageControl";
            this.messageControl.DetailButtonClicked += new FIBUGUI.MessageControl.MessageControl.DetailButtonEventHandler(this.messageControl_DetailButtonClicked);
            // 
            // controlButton
            // 
            resources.ApplyResources(this.controlButton, "controlButton");
            this.controlButton.BackColor = System.Drawing.SystemColors.Window;
            this.controlButton.FlatAppearance.BorderColor = System.Drawing.Color.RoyalBlue;
            this.controlButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightBlue;
            this.controlButton.Name = "controlButton";
            this.controlButton.UseVisualStyleBackColor = false;
            this.controlButton.Click += new System.EventHandler(this.controlButton_Click);
            // 
            // panelHeader
            // 
            this.panelHeader.BackColor = System.Drawing.Color.RoyalBlue;
            this.panelHeader.Controls.Add(this.labelHeader);
            resources.ApplyResources(this.panelHeader, "panelHeader");
            this.panelHeader.ForeColor = System.Drawing.Color.AliceBlue;
            this.panelHeader.Name = "panelHeader";
            // 
            // labelHeader
            // 
            resources.ApplyResources(this.labelHeader, "labelHeader");
            this.labelHeader.BackColor = System.Drawing.Color.Transparent;
            this.labelHeader.ForeColor = System.Drawing.Color.White;
            this.labelHeader.Name = "labelHeader";
            // 
            // tabControl
            // 
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Controls.Add(this.tabPageDownload);
            this.tabControl.Controls.Add(this.tabPageUpload);
            this.tabControl.Controls.Add(this.tabPageStatus);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // tabPageDownload
            // 
            this.tabPageDownload.Controls.Add(this.balanceGroupBox);
            this.tabPageDownload.Controls.Add(this.downloadOptionsButton);
            this.tabPageDownload.Controls.Add(this.downloadConnectorLabel);
            this.tabPageDownload.Controls.Add(this.downloadConnectorComboBox);
            resources.ApplyResources(this.tabPageDownload, "tabPageDownload");
            this.tabPageDownload.Name = "tabPageDownload";
            this.tabPageDownload.UseVisualStyleBackColor = true;
            // 
            // balanceGroupBox
            // 
            resources.ApplyResources(this.balanceGroupBox, "balanceGroupBox");
            this.balanceGroupBox.Controls.Add(this.accountSumControl1);
            this.balanceGroupBox.Name = "balanceGroupBox";
            this.balanceGroupBox.TabStop = false;
            // 
            // accountSumControl1
            // 
            resources.ApplyResources(this.accountSumControl1, "accountSumControl1");
            this.accountSumControl1.Name = "accountSumControl1";
            // 
            // downloadOptionsButton
            // 
            resources.ApplyResources(this.downloadOptionsButton, "downloadOptionsButton");
            this.downloadOptionsButton.BackColor = System.Drawing.SystemColors.Window;
            this.downloadOptionsButton.FlatAppearance.BorderColor = System.Drawing.Color.RoyalBlue;
            this.downloadOptionsButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightBlue;
            this.downloadOptionsButton.Name = "downloadOptionsButton";
            this.downloadOptionsButton.UseVisualStyleBackColor = false;
            this.downloadOptionsButton.Click += new System.EventHandler(this.downloadOptionsButton_Click);
            // 
            // tabPageUpload
            // 
            this.tabPageUpload.Controls.Add(this.chooseUploadFileButton);
            this.tabPageUpload.Controls.Add(this.uploadFileLabel);
            this.tabPageUpload.Controls.Add(this.uplaodFileTextBox);
            this.tabPageUpload.Controls.Add(this.uploadFormatLabel);
            this.tabPageUpload.Controls.Add(this.uploadFormatComboBox);
            this.tabPageUpload.Controls.Add(this.uploadConnectorLabel);
            this.tabPageUpload.Controls.Add(this.uploadConnectorComboBox);
            resources.ApplyResources(this.tabPageUpload, "tabPageUpload");
            this.tabPageUpload.Name = "tabPageUpload";
            this.tabPageUpload.UseVisualStyleBackColor = true;
            // 
            // chooseUploadFileButton
            // 
            resources.ApplyResources(this.chooseUploadFileButton, "chooseUploadFileButton");
            this.chooseUploadFileButton.BackColor = System.Drawing.SystemColors.Window;
            this.chooseUploadFileButton.FlatAppearance.BorderColor = System.Drawing.Color.RoyalBlue;
            this.chooseUploadFileButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightBlue;
            this.chooseUploadFileButton.Name = "chooseUploadFileButton";
            this.chooseUploadFileButton.UseVisualStyleBackColor = false;
            this.chooseUploadFileButton.Click += new System.EventHandler(this.chooseUploadFileButton_Click);
            // 
            // uploadFileLabel
            // 
            resources.ApplyResources(this.uploadFileLabel, "uploadFileLabel");
            this.uploadFileLabel.Name = "uploadFileLabel";
            // 
            // uplaodFileTextBox
            // 
            resources.ApplyResources(this.uplaodFileTextBox, "uplaodFileTextBox");
            this.uplaodFileTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.uplaodFileTextBox.Name = "uplaodFileTextBox";
            this.uplaodFileTextBox.ReadOnly = true;
            // 
            // uploadFormatLabel
            // 
            resources.ApplyResources(this.uploadFormatLabel, "uploadFormatLabel");
            this.uploadFormatLabel.Name = "uploadFormatLabel";
            // 
            // uploadFormatComboBox
            // 
            resources.ApplyResources(this.uploadFormatComboBox, "uploadFormatComboBox");
            this.uploadFormatComboBox.Name = "uploadFormatComboBox";
            this.uploadFormatComboBox.SelectedValueChanged += new System.EventHandler(this.uploadFormatComboBox_SelectedValueChanged);
            // 
            // uploadConnectorLabel
            // 
            resources.ApplyResources(this.uploadConnectorLabel, "uploadConnectorLabel");
            this.uploadConnectorLabel.Name = "uploadConnectorLabel";
            // 
            // uploadConnectorComboBox
            // 
            resources.ApplyResources(this.uploadConnectorComboBox, "uploadConnectorComboBox");
            this.uploadConnectorComboBox.Name = "uploadConnectorComboBox";
            this.uploadConnectorComboBox.SelectedIndexChanged += new System.EventHandler(this.uploadConnectorComboBox_SelectedIndexChanged);
            // 
            // tabPageStatus
            // 
            this.tabPageStatus.Controls.Add(this.paymentsGroupBox);
            resources.ApplyResources(this.tabPageStatus, "tabPageStatus");
            this.tabPageStatus.Name = "tabPageStatus";
            this.tabPageStatus.UseVisualStyleBackColor = true;
            // 
            // paymentsGroupBox
            // 
            this.paymentsGroupBox.Controls.Add(this.paymentSumControl1);
            this.paymentsGroupBox.Controls.Add(this.label1);
            resources.ApplyResources(this.paymentsGroupBox, "paymentsGroupBox");
            this.paymentsGroupBox.Name = "paymentsGroupBox";
            this.paymentsGroupBox.TabStop = false;
            // 
            // paymentSumControl1
            // 
            resources.ApplyResources(this.paymentSumControl1, "paymentSumControl1");
            this.paymentSumControl1.HasCheckdRowsChanged = null;
            this.paymentSumControl1.Name = "paymentSumControl1";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // openFileDialog
            // 
            this.openFileDialog.Multiselect = true;
            // 
            // SwiftDataExchangeForm
            // 
            this.AcceptButton = this.closeButton;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.closeButton;
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.panelHeader);
            this.Controls.Add(this.statusGroupBox);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.controlButton);
            this.Name = "SwiftDataExchangeForm";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.TransForm_Closing);
            this.statusGroupBox.ResumeLayout(false);
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.tabPageDownload.ResumeLayout(false);
            this.tabPageDownload.PerformLayout();
            this.balanceGroupBox.ResumeLayout(false);
            this.balanceGroupBox.PerformLayout();
            this.tabPageUpload.ResumeLayout(false);
            this.tabPageUpload.PerformLayout();
            this.tabPageStatus.ResumeLayout(false);
            this.paymentsGroupBox.ResumeLayout(false);
            this.paymentsGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
