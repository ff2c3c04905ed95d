/*
 * Runs the EFT export dialog. Financial data and the merchant structure come either from a PMS
 * endpoint through the ConnectEFT component (automatic mode) or from files the user picks (manual
 * mode). The organization structure is updated, then the bookings are transformed into the
 * configured export format or CSV, with an optional PDF voucher. A click gathers settings and
 * credentials, then starts a worker thread that runs startTransformation: login, receiveFiles
 * (receiveOrganisation, then receiveData), updateOrganization, transform and
 * GenerateRequiredReceipts in that order. The worker reaches the controls only through Invoke or
 * BeginInvoke. Status text goes through the shared modifyMessage slot, and the per-client sequence
 * numbers are stored only after transform has produced output.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using FIBUExport.Common;
using FIBUExport.Transformation.Export;
using FIBUExport.Transformation.Import;
using FIBUExport.Configuration;
using System.IO;
using FIBUGUI.Classes;
using System.Configuration;
using System.Xml;
using System.Xml.Linq;
using Abrantix.EFTConnect;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using System.Net;
using System.Linq;
using System.Text;
using System.Drawing;
using System.ComponentModel;
using Resources = FIBUExport.Resources;

namespace FIBUGUI.GUI.Export.EFT
{
    public class EFTTransForm : Form
    {
        /// <summary>
        /// Copied from automaticRadioButton on each click so the worker thread can branch on it;
        /// getCredentials and transform read it as well. It starts as true to match the radio
        /// button's designer default.
        /// </summary>
        private bool isAutomatic = true;
        /// <summary>
        /// Set by the constructor. The dialog then only refreshes the organization structure:
        /// output and data-file controls are hidden, receiveFiles skips the data download, and
        /// updateOrganization returns false so transform never runs.
        /// </summary>
        private bool structureOnly;
        /// <summary>
        /// When set, transform runs against a freshly deserialized configuration and restores the
        /// previous one afterwards, so the run leaves the live settings as they were.
        /// </summary>
        private bool tempTransform;
        /// <summary>
        /// The background worker that runs startTransformation; IsTransformRunning, the stop button
        /// and the closing handler all test or abort it.
        /// </summary>
        private Thread transformThread;
        /// <summary>
        /// Single message slot shared by the worker and the UI thread: setModifyMessage writes it,
        /// and messageAppender or messageUpdater reads it when the posted callback runs on the UI
        /// thread.
        /// </summary>
        private MessageObject modifyMessage;
        /// <summary>
        /// Passed by ref to FileChecker.ValidateExportFile on each validation;
        /// outputFileTextBox_Leave clears it before revalidating.
        /// </summary>
        private bool overwritingExportFile;
        /// <summary>
        /// Export instance from ExportHelper, obtained in LoadForm; its ImportStrategy is replaced
        /// by the ImportEFT built in transform, and its FileNameExtension drives the output file
        /// name when CSV is off.
        /// </summary>
        private FIBUExport.Transformation.Export.Export export;
        /// <summary>
        /// Created at the start of each run in startTransformation; appendMessage and the other
        /// posting helpers pass them to BeginInvoke or Invoke.
        /// </summary>
        private MethodInvoker callMessageAppender;
        private MethodInvoker callMessageUpdater;
        /// <summary>
        /// The status line currently shown. appendStatusMessage replaces it and updateStatusMessage
        /// changes it in place, so an append has to come before any update within a run; login
        /// reads its Title for the password-change messages.
        /// </summary>
        private StatusMessage msg;
        /// <summary>
        /// Together with acceptedCertHash, remembers that the user accepted a certificate error, so
        /// later validation callbacks for the same certificate hash pass without a dialog.
        /// </summary>
        private bool ignoreCertError;
        private string acceptedCertHash;
        private string CSVFileExtension = ".csv";
        /// <summary>
        /// Set by transform only when CSV conversion and EFT2CSVStartCSVTransformation are both on;
        /// a non-empty value makes ControlStartStop close the form so the caller can read CSVFile.
        /// </summary>
        private string CSVFileToProcess = String.Empty;
        /// <summary>
        /// Snapshot of eft2csvCheckBox taken on click; transform and GenerateRequiredReceipts
        /// branch on it.
        /// </summary>
        private bool convertToCSV;
        private bool transformSuccessful;
        /// <summary>
        /// ImportEFT built by the last transform; GenerateRequiredReceipts feeds it to the PDF
        /// export, so transform has to have set it first.
        /// </summary>
        private ImportEFT importEFT;
        /// <summary>
        /// Endpoint of the current run, taken from the combo box in getCredentials; used for login,
        /// sequence numbers, receive paths and file names.
        /// </summary>
        private EndpointPMS currPMSEndpoint;
        /// <summary>
        /// Endpoint of the previous credential prompt; a change forces getCredentials to ask again.
        /// </summary>
        private EndpointPMS lastPMSEndpoint;
        /// <summary>
        /// Timestamp shared by the structure file and the data files of one download;
        /// getStructureFilename resets it, so the structure has to be fetched before the data for
        /// the names to match.
        /// </summary>
        private DateTime receiveFiledate;
        private const string FINANCIAL = "Financial";
        private const string STRUCTURE = "Structure";
        /// <summary>
        /// Output path copied from the text box at the start of transform; used in result messages,
        /// and GenerateRequiredReceipts deletes this file if the voucher fails.
        /// </summary>
        private string exportFullFileName = string.Empty;
        /// <summary>
        /// Credentials from AuthenticateForm. They are kept between runs until getCredentials
        /// clears them or a failed login clears username.
        /// </summary>
        private string username = string.Empty;
        private string password = string.Empty;
        private string impersonateUserName = string.Empty;
        private string mandant = string.Empty;
        private string secureId = string.Empty;
        /// <summary>
        /// True when at least one active PMS endpoint was loaded into the combo box;
        /// validateControls starts from this value.
        /// </summary>
        private bool isPmsAvailable;
        /// <summary>
        /// Active PMS endpoints. Only the constructor with parameters fills this list; the preview
        /// constructor leaves it empty.
        /// </summary>
        private List<EndpointPMS> pmsEndpoints = new List<EndpointPMS>();
        /// <summary>
        /// Files chosen in RAF mode; startTransformation uses the single file directly or merges
        /// several before transforming.
        /// </summary>
        private string[] transFilenames;
        /// <summary>
        /// Read once from settings when the form is created; LoadForm uses it as both the maximum
        /// and the start value of the reimbursement count.
        /// </summary>
        private int eftMaxReimbursements = FibuSyncConfiguration.Instance.Settings.EFTMaxReimbursements;

        private System.ComponentModel.IContainer components;
        private FIBUGUI.CustomControls.AppButton controlButton;
        private FIBUGUI.CustomControls.AppButton closeButton;
        private System.Windows.Forms.RadioButton automaticRadioButton;
        private System.Windows.Forms.RadioButton manualRadioButton;
        private FIBUGUI.CustomControls.AppButton chooseOutputFileButton;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox outputFileTextBox;
        private FIBUGUI.CustomControls.AppButton chooseInputDataFileButton;
        private System.Windows.Forms.TextBox inputDataFileTextBox;
        private System.Windows.Forms.TextBox inputStructureFileTextBox;
        private FIBUGUI.CustomControls.AppButton chooseInputStructureFileButton;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.GroupBox outputGroupBox;
        private System.Windows.Forms.Label inputDataFileLabel;
        private System.Windows.Forms.GroupBox sourceGroupBox;
        private System.Windows.Forms.GroupBox statusGroupBox;
        private System.Windows.Forms.Label inputStructureFileLabel;
        private FIBUGUI.MessageControl.MessageControl messageControl;
        private FIBUGUI.CustomControls.AppPanel panelHeader;
        private FIBUGUI.CustomControls.AppLabel labelHeader;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.CheckBox receiveAllReimbCheckBox;
        private System.Windows.Forms.Label maxReimbCountLabel;
        private System.Windows.Forms.NumericUpDown maxReimbCountNumUpDown;
        private System.Windows.Forms.CheckBox eft2csvCheckBox;
        private System.Windows.Forms.Label eft2csvLabel;
        private Abrantix.EFTConnect.ConnectEFT connectEFT;
        private Janus.Windows.EditControls.UIComboBox eftPMSComboBox;
        private System.Windows.Forms.Label pmsLabel;

        /// <summary>
        /// Lets ControlStartStop and ProgressBarStartStopp re-invoke themselves on the UI thread
        /// when called from the worker.
        /// </summary>
        private delegate void ControlStartStopCallBack(bool isStart);

        /// <summary>
        /// Name of the CSV file produced
        /// </summary>
        public String CSVFile
        {
            // Empty until a CSV run sets CSVFileToProcess; startTransformation clears it again at
            // the start of every run.
            get
            {
                return (CSVFileToProcess);
            }
        }

        /// <summary>
        /// The extention of the output file
        /// </summary>
        private string FileNameExtension
        {
            get
            {
                // ".csv" while the CSV box is checked, otherwise the export's own extension;
                // export has to be set by LoadForm before this is read.
                return eft2csvCheckBox.Checked ? CSVFileExtension : export.FileNameExtension;
            }
        }

        /// <summary>
        /// True, if the transform process is running
        /// </summary>
        private bool IsTransformRunning
        {
            get
            {
                // False before the first run and once the worker has finished or been aborted.
                return (transformThread != null && transformThread.IsAlive);
            }
        }

        private EndpointPMS CurrentEndpoint
        {
            get
            {
                // Each combo item carries its EndpointPMS as Value (added in LoadForm); this cast
                // reads it back from the selected item.
                return (EndpointPMS)eftPMSComboBox.SelectedItem.Value;
            }
        }

        /// <summary>
        /// True if more than one PMS endpoint is active
        /// </summary>
        private bool MultiplePMS
        {
            get
            {
                // More than one active endpoint means received files are kept in one subfolder per
                // endpoint and manual files are checked for a shared source.
                return (pmsEndpoints.Count > 1);
            }
        }

        private string ReceivePath
        {
            get
            {
                // Depends on currPMSEndpoint, so it is only meaningful after getCredentials has
                // set the endpoint for this run.
                var receivePath = FibuSyncConfiguration.Instance.Settings.ImportPath;

                if (MultiplePMS)
                {
                    // For example, ImportPath "C:\Import" with two active endpoints gives
                    // "C:\Import\" plus the endpoint's display name from the resources; with one
                    // endpoint files go straight to ImportPath.
                    receivePath = System.IO.Path.Combine(receivePath, Resources.Resource.GetEnumString(currPMSEndpoint));
                }

                if (!System.IO.Directory.Exists(receivePath))
                {
                    // Creates the missing folder on first use and logs that it was created, so the
                    // caller can save into it at once.
                    System.IO.Directory.CreateDirectory(receivePath);
                    Util.LogMessage(new LogMessage(Classification.Information, Resources.Resource.GetString("S356")
                        , string.Format(Resources.Resource.GetString("S355"), receivePath)));
                }

                return receivePath;
            }
        }

        /// <summary>
        /// Order matters: endpoints must be loaded before LoadForm fills the combo box, and
        /// LoadForm must set export before FileNameExtension is read for the save filter.
        /// </summary>
        public EFTTransForm(bool structureOnly, bool tempTransform)
        {

            InitializeComponent();

            pmsEndpoints = EftPMS.GetActiveEndpoints().ToList();
            this.structureOnly = structureOnly;
            this.tempTransform = tempTransform;
            if (structureOnly)
            {
                // The layout is changed before LoadForm copies this.Text into the header label, so
                // the structure-mode title shows up there.
                setUpdateStructureMode();
            }

            // LoadForm throws if no export instance is available, so construction fails and no
            // form is shown.
            LoadForm();

            // Init the OpenFileDialoge
            openFileDialog.InitialDirectory = FibuSyncConfiguration.Instance.Settings.GetImportPath(TransformationType.EFT);
            saveFileDialog.InitialDirectory = FibuSyncConfiguration.Instance.Settings.GetExportPath(TransformationType.EFT);
            String installPath = MasterConfiguration.Instance.FibuPath.ACTUAL_FULL_PATH;
            // Falls back to the install folder when the configured import or export folder does
            // not exist, so the dialogs open somewhere valid.
            if (!Directory.Exists(openFileDialog.InitialDirectory)) //If the initial dir does not exist
                openFileDialog.InitialDirectory = installPath;
            if (!Directory.Exists(saveFileDialog.InitialDirectory)) //If the initial dir does not exist
                saveFileDialog.InitialDirectory = installPath;

            // and the SaveFileDialog
            openFileDialog.Filter = Constants.EFT_FILTER;
            // The filter follows the CSV checkbox state that LoadForm restored from settings.
            saveFileDialog.Filter = Util.GenericFileFilter(FileNameExtension, true);
            // Enables controls for the default automatic mode, then sets controlButton.Enabled
            // from the endpoint availability and the output path.
            updateControls();
            validateControls();
        }

        /// <summary>
        /// Preview variant: transform runs on a temporary configuration and writes to a fixed file
        /// in the temp folder. No PMS endpoints are loaded, so the combo box shows "-" and
        /// isPmsAvailable stays false.
        /// </summary>
        public EFTTransForm()
        {
            InitializeComponent();

            // we want the result only in a temp export dir
            tempTransform = true;
            // rename title
            this.Text = Resources.Resource.GetString("S277");
            // The user cannot change the preview output, which is set after LoadForm below.
            outputFileTextBox.Enabled = false;
            chooseOutputFileButton.Enabled = false;

            // and go on
            LoadForm();
            // change the output destination
            outputFileTextBox.Text = Path.Combine(Path.GetTempPath(), "eft_preview_data.xml");
            // Overwrites the versioned export name that LoadForm put into the text box.
            updateControls();
            validateControls();
        }

        /// <summary>
        /// Common load form procedures
        /// </summary>
        private void LoadForm()
        {
            // Get the export
            export = ExportHelper.Instance.getExportInstance();
            // The licence decides whether CSV conversion can be changed; the setting decides its
            // start value. Setting Checked may raise eft2csvCheckBox_CheckedChanged, which needs
            // export, already assigned above.
            eft2csvCheckBox.Enabled = FIBULicence.Licence.Instance.EnableEFT2CSV;
            eft2csvCheckBox.Checked = FibuSyncConfiguration.Instance.Settings.EFT2CSVEnabled;

            // if we got an export object  
            if (export != null)
            {
                // Init import class
                export.ImportStrategy = new ImportEFT();

                // Init the outputFileTextBox
                FileVersionHandler fileVersion = new FileVersionHandler();
                // Builds "<EFT export path>\<export file name><extension>" and lets
                // FileVersionHandler return the versioned full name for it.
                outputFileTextBox.Text = fileVersion.GetVersionedFullFilename(Path.Combine(FibuSyncConfiguration.Instance.Settings.GetExportPath(TransformationType.EFT), export.FileNameWithoutExtension + FileNameExtension));

                // update saveFileDialog
                saveFileDialog.FileName = outputFileTextBox.Text;
            }
            else
            {
                // Without an export instance the dialog cannot run: the problem is logged and an
                // exception ends construction.
                Util.LogMessage(new LogMessage(Classification.Error, Resources.Resource.GetString("S543"), Resources.Resource.GetString("S046")));
                throw (new Exception(Resources.Resource.GetString("S544")));
            }

            labelHeader.Text = this.Text;
            // Right-aligns the header label 6 pixels from the form's right edge and lifts it 3
            // pixels.
            labelHeader.Location = new System.Drawing.Point(this.Width - labelHeader.Width - 6, labelHeader.Location.Y - 3);


            // Initialise EFT controls
            maxReimbCountNumUpDown.Maximum = eftMaxReimbursements;
            // Maximum is set first because NumericUpDown rejects a Value outside Minimum..Maximum
            // and the designer maximum is 250.
            maxReimbCountNumUpDown.Value = eftMaxReimbursements;

            foreach (var pms in pmsEndpoints)
            {
                // Display text comes from the resources for the enum value; the endpoint itself is
                // stored as the item's Value for CurrentEndpoint.
                eftPMSComboBox.Items.Add(new Janus.Windows.EditControls.UIComboBoxItem(Resources.Resource.GetEnumString(pms), pms));
            }

            if (eftPMSComboBox.Items.Count > 0)
            {
                isPmsAvailable = true;
                // Preselects the first endpoint so CurrentEndpoint has an item to read.
                eftPMSComboBox.SelectedIndex = 0;
            }
            else
            {
                // With no endpoints the combo box only shows "-" and isPmsAvailable stays false.
                eftPMSComboBox.Text = "-";
            }

        }


        /// <summary>
        /// Safe GUI interaction (make all buttons enabled/disabled)
        /// </summary>
        /// <param name="isStart"></param>
        private void ControlStartStop(Boolean isStart)
        {

            // Called from the worker thread; Invoke blocks it until the UI thread has applied the
            // change.
            if (controlButton.InvokeRequired)
            {
                ControlStartStopCallBack d = new ControlStartStopCallBack(ControlStartStop);
                this.Invoke(d, new object[] { isStart });
                return;
            }

            if (isStart) // Start
            {
                // While running, the same button becomes the stop button and closing is blocked.
                controlButton.Text = Resources.Resource.GetString("S487");
                controlButton.Image = Properties.Resources.media_stop_red_24;
                closeButton.Enabled = false;
            }
            else // Stop
            {
                controlButton.Text = Resources.Resource.GetString("S279");
                controlButton.Image = Properties.Resources.media_play_green;
                closeButton.Enabled = true;
                // On stop the marquee ends, and a minimized form is restored so the user sees the
                // result.
                ProgressBarStartStopp(false);

                // Form is open?
                if (WindowState == FormWindowState.Minimized)
                {
                    this.Show();
                    WindowState = FormWindowState.Normal;
                }
                // CSV File selected for transform. Close to return file
                if (CSVFile.Length > 0)
                    this.Close();
            }
        }

        /// <summary>
        /// Set the form to Update Structure mode
        /// </summary>
        private void setUpdateStructureMode()
        {
            // Hides the output box and the data-file row, then moves the structure-file row up
            // into the data-file row's place.
            this.Text = Resources.Resource.GetString("S290");
            outputGroupBox.Visible = false;
            maxReimbCountLabel.Visible = false;
            maxReimbCountNumUpDown.Visible = false;
            receiveAllReimbCheckBox.Visible = false;
            inputDataFileLabel.Visible = false;
            inputDataFileTextBox.Visible = false;
            chooseInputDataFileButton.Visible = false;
            inputStructureFileLabel.Top = inputDataFileLabel.Top;
            inputStructureFileTextBox.Top = inputDataFileTextBox.Top;
            chooseInputStructureFileButton.Top = chooseInputDataFileButton.Top;
            // The source box shrinks by one text-box row plus its bottom margin.
            sourceGroupBox.Height -= (inputStructureFileTextBox.Height + inputStructureFileTextBox.Margin.Bottom);
            // The status box moves up by that row plus the whole output box with its margins, and
            // grows by the same amount, so its bottom edge stays put. For example, a 20-pixel row
            // with a 3-pixel margin and a 60-pixel output box with 3-pixel margins moves it up 89
            // pixels and makes it 89 pixels taller.
            statusGroupBox.Top -= (inputStructureFileTextBox.Height + inputStructureFileTextBox.Margin.Bottom + outputGroupBox.Height + outputGroupBox.Margin.Bottom + outputGroupBox.Margin.Top);
            statusGroupBox.Height += (inputStructureFileTextBox.Height + inputStructureFileTextBox.Margin.Bottom + outputGroupBox.Height + outputGroupBox.Margin.Bottom + outputGroupBox.Margin.Top);

            this.Refresh();
        }

        #region Automatic

        /// <summary>
        /// Get the login credentials
        /// </summary>
        private bool getCredentials()
        {
            // Manual mode needs no login, so the method returns true without prompting.
            if (isAutomatic)
            {
                currPMSEndpoint = CurrentEndpoint;

                //para poder cambiar cliente acá PRUEBO PMS y NKTU
                if ((lastPMSEndpoint != currPMSEndpoint) || (!string.IsNullOrEmpty(secureId)))
                {
                    // Clears the cached login when the endpoint changed since the last prompt or a
                    // secure id is stored, so a new dialog is shown; otherwise the previous
                    // username and password are reused.
                    username = string.Empty;
                    secureId = string.Empty;
                    lastPMSEndpoint = currPMSEndpoint;
                }

                if (username.Length == 0)
                {
                    // The dialog is built for the selected endpoint and supplies all five
                    // credential fields at once.
                    AuthenticateForm authenticate = new AuthenticateForm(CurrentEndpoint);
                    if (authenticate.ShowDialog() == DialogResult.OK)
                    {
                        username = authenticate.Username;
                        password = authenticate.Password;
                        impersonateUserName = authenticate.ImpersonateUserName;
                        mandant = authenticate.Mandant;
                        secureId = authenticate.SecureId;
                    }
                    else
                    {
                        // Cancelling reports an error and returns false, so controlButton_Click
                        // starts no worker.
                        appendMessage(new InfoMessage(Classification.Error, Resources.Resource.GetString("S284"), Resources.Resource.GetString("S285")));
                        return false;
                    }
                }
            }
            return true;
        }
        #endregion

        /// <summary>
        /// Control button click event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void controlButton_Click(object sender, EventArgs e)
        {
            // The same button starts a run when idle and stops the running one.
            if (!IsTransformRunning)
            {
                // Get the settings from the GUI because there is no
                // way to access the GUI while the transformation is running

                convertToCSV = eft2csvCheckBox.Checked;
                // Must be set before getCredentials, which only prompts in automatic mode.
                isAutomatic = automaticRadioButton.Checked;

                // Each run starts with an empty message list.
                messageControl.Clear();

                if (getCredentials())
                {
                    transformThread = new Thread(startTransformation);
                    // Lower priority keeps the UI responsive; copying the UI culture makes
                    // resource strings in the worker use the dialog's language.
                    transformThread.Priority = ThreadPriority.BelowNormal;
                    transformThread.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
                    transformThread.Start();
                }
            }
            else
            {
                // The abort surfaces in startTransformation as ThreadAbortException, which reports
                // the cancellation and still runs the finally that resets the controls.
                transformThread.Abort();
            }
        }

        private void TransForm_Closing(object sender, CancelEventArgs e)
        {
            // Transformation still running
            if (IsTransformRunning)
            {
                // Stop the ProgressBar
                ProgressBarStartStopp(false);
                // Skips the question when this close comes from ControlStartStop handing back a
                // CSV file: by then the close button is enabled again while the worker is still
                // finishing.
                if (FibuSyncConfiguration.Instance.Settings.EFT2CSVStartCSVTransformation && CSVFile.Length > 0 && closeButton.Enabled)
                    return;

                // Answering No keeps the form open and restarts the marquee stopped above; Yes
                // aborts the worker and lets the form close.
                if (MessageBox.Show(Resources.Resource.GetString("S003"), Resources.Resource.GetString("S505"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning)
                    == DialogResult.No)
                {
                    e.Cancel = true;
                    ProgressBarStartStopp(true);
                }
                else
                {
                    transformThread.Abort();
                }
            }
        }

        /// <summary>
        /// A radio switch raises CheckedChanged on both buttons, so both handlers refresh enabling
        /// and validation.
        /// </summary>
        private void automaticRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            updateControls();
            validateControls();
        }

        private void manualRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            updateControls();
            validateControls();
        }

        private void chooseInputFileButton_Click(object sender, EventArgs e)
        {
            // In RAF mode validateControls has made the dialog multi-select, and the chosen files
            // replace any earlier selection.
            if (FibuSyncConfiguration.Instance.Settings.IsRAF)
            {
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    selectFilenames(openFileDialog.FileNames, false);
                }
            }
            else
            {
                string inputFileName = inputDataFileTextBox.Text;
                // The default pattern "Financial*" matches the FINANCIAL prefix that
                // getDataFilename gives received files.
                openFileDialog.FileName = (inputFileName.Length > 0 ? inputFileName : "Financial*");
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    inputDataFileTextBox.Text = openFileDialog.FileName;
                }
            }
            // Revalidation enables or disables the start button after every selection, including a
            // cancelled one.
            validateControls();
        }

        private void selectFilenames(string[] filenames, bool addFiles)
        {
            // A new list replaces the stored one when addFiles is false or nothing is stored yet.
            if (addFiles == false || transFilenames == null)
            {
                transFilenames = filenames;
            }

            // The text box shows a summary, not a path: two files a.xml and b.xml give (2) "a.xml"
            // "b.xml".
            StringBuilder sb = new StringBuilder($"({transFilenames.Length})");
            StringBuilder allFilenames = new StringBuilder();

            foreach (string transFilename in transFilenames)
            {
                sb.Append($" \"{Path.GetFileName(transFilename)}\"");
                allFilenames.AppendLine(transFilename);
            }

            inputDataFileTextBox.Text = sb.ToString();
        }

        private void chooseInputStructureFileButton_Click(object sender, EventArgs e)
        {
            string inputFileName = inputStructureFileTextBox.Text;
            // "Structure*" matches the STRUCTURE prefix of received structure files.
            openFileDialog.FileName = (inputFileName.Length > 0 ? inputFileName : "Structure*");
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                inputStructureFileTextBox.Text = openFileDialog.FileName;
            }
            validateControls();
        }

        private void chooseOutputFileButton_Click(object sender, EventArgs e)
        {
            // Opens the dialog on the current output path so the user starts from the proposed
            // versioned name.
            saveFileDialog.FileName = outputFileTextBox.Text;
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                outputFileTextBox.Text = saveFileDialog.FileName;
            }
            validateControls();
        }

        private void inputDataFileTextBox_TextChanged(object sender, EventArgs e)
        {
            validateControls();
        }

        private void inputStructureFileTextBox_TextChanged(object sender, EventArgs e)
        {
            validateControls();
        }

        private void outputFileTextBox_TextChanged(object sender, EventArgs e)
        {
        }

        private void outputFileTextBox_Leave(object sender, EventArgs e)
        {
            // reset the flag
            overwritingExportFile = false;
            // The flag is cleared before validation, so ValidateExportFile starts from false again
            // for the edited name.
            validateControls();
        }

        private void TransForm_TextChanged(object sender, EventArgs e)
        {
            // Structure mode changes the title, and revalidation follows every title change.
            validateControls();
        }
        #region Efttransform

        /// <summary>
        /// Callback for Controll Button starts/stopps the ProgressBar
        /// </summary>
        /// <param name="isStart"></param>
        private void ProgressBarStartStopp(Boolean isStart)
        {

            // Called from both threads; Invoke moves worker calls onto the UI thread before the
            // style is touched.
            if (progressBar.InvokeRequired)
            {
                ControlStartStopCallBack d = new ControlStartStopCallBack(ProgressBarStartStopp);
                this.Invoke(d, new object[] { isStart });
                return;
            }

            if (isStart) // Start
            {
                // Marquee animates while the length of the run is unknown; Blocks shows an idle
                // bar.
                progressBar.Style = ProgressBarStyle.Marquee;
            }
            else // Stop
            {
                progressBar.Style = ProgressBarStyle.Blocks;
            }
        }

        /// <summary>
        /// Starts the transformation process.
        /// </summary>
        private void startTransformation()
        {
            // Resets the per-run result state so values from an earlier run cannot leak into this
            // one.
            transformSuccessful = false;
            CSVFileToProcess = String.Empty;
            // The invokers are created before the first message is posted, because every posting
            // helper passes them to BeginInvoke or Invoke.
            callMessageAppender = new MethodInvoker(this.messageAppender);
            callMessageUpdater = new MethodInvoker(this.messageUpdater);
            bool downloadSuccessful = false;
            string structureFile = string.Empty;
            string dataFile = string.Empty;
            Dictionary<string, long> lastSeqCountPerClient = null;
            try
            {
                // Disable Form
                ControlStartStop(true);
                // Append start message
                appendMessage(new StatusMessage(Classification.Information, Resources.Resource.GetString("S506"), ""));
                ProgressBarStartStopp(true);

                if (isAutomatic)
                {
                    // A failed login clears username so the next click shows the credential dialog
                    // again; finally still resets the controls.
                    if (!login(username, password, impersonateUserName, null))
                    {
                        username = string.Empty;
                        return;
                    }

                    // receiveFiles returns the last sequence per client, or null when nothing was
                    // downloaded or only the structure was fetched.
                    lastSeqCountPerClient = receiveFiles(ref structureFile, ref dataFile);
                    downloadSuccessful = lastSeqCountPerClient != null;
                }
                else
                {
                    // In manual mode the files come straight from the text boxes; in RAF mode the
                    // data box holds only a summary, and transFilenames is used below.
                    structureFile = inputStructureFileTextBox.Text;
                    dataFile = inputDataFileTextBox.Text;

                    if (MultiplePMS && !FibuSyncConfiguration.Instance.Settings.IsRAF)
                    {
                        // The source endpoint is derived from each chosen file's name by the
                        // connector's utility.
                        var structureEndpoint = Abrantix.EFTConnect.Utils.GetEndpointPMS(structureFile);

                        if (!structureOnly) //se procesan agregados, entonces deben ser del mismo endpoint
                        {
                            var dataEndpoint = Abrantix.EFTConnect.Utils.GetEndpointPMS(dataFile);

                            // Structure and data from different PMS sources cannot be combined, so
                            // the run stops with a warning and no transform.
                            if (structureEndpoint != dataEndpoint)
                            {
                                setModifyMessage(new StatusMessage(Classification.Warning, Resources.Resource.GetString("S288")
                                                    , $"The input files does not have the same PMS source.\nData file: '{ Resources.Resource.GetEnumString(dataEndpoint)
                                                        }'\nStructure file: '{ Resources.Resource.GetEnumString(structureEndpoint) }'", DateTime.MinValue, DateTime.Now));
                                // show messsage
                                this.BeginInvoke(callMessageAppender);
                                return;
                            }
                        }

                    }
                    downloadSuccessful = true;
                }

                // check if something has been downloaded
                if (!downloadSuccessful && !structureOnly)
                {
                    setModifyMessage(new StatusMessage(Classification.Error
                        , Resources.Resource.GetString("S288"), Resources.Resource.GetString("S287"), DateTime.MinValue, DateTime.Now));
                    // show messsage
                    this.BeginInvoke(callMessageAppender);
                    return;
                }
                // Update the organization structure
                if (!FibuSyncConfiguration.Instance.Settings.IsRAF)
                {
                    // A failed integrity check or a structure-only run ends here, before any data
                    // is transformed.
                    if (!updateOrganization(structureFile))
                    {
                        return;
                    }
                }

                // This is for merging the downloaded RAF-files before transform
                if (FibuSyncConfiguration.Instance.Settings.IsRAF)
                {
                    // One file is used as is; several are merged into a new file whose sources
                    // mergeRafFiles archives.
                    if (transFilenames.Count() == 1)
                    {
                        dataFile = transFilenames[0];
                    }
                    else
                    {
                        dataFile = mergeRafFiles(transFilenames);
                    }
                }

                // Transform the data with the given structure
                transformSuccessful = transform(dataFile, lastSeqCountPerClient);

                if (transformSuccessful)
                {
                    appendMessage(new StatusMessage(Classification.Success, Resources.Resource.GetString("S508"),
                        Resources.Resource.GetString("S507"), DateTime.MinValue));
                    // Only the file that was transformed is archived here, and only after success;
                    // on failure it stays in place.
                    Util.ArchiveFiles(new String[] { dataFile });
                }

                return;
            }
            catch (ThreadAbortException)
            {
                // wenn wir hier rein kommen, dann ist der user schuld
                appendMessage(new StatusMessage(Classification.Error, Resources.Resource.GetString("S510"),
                        Resources.Resource.GetString("S509")));
                return;
            }
            catch (Exception e)
            {
                // The dialog shows only the exception message; the log gets the full exception
                // text including the stack trace.
                appendMessage(new LogMessage(Classification.Warning, Resources.Resource.GetString("S511"),
                   Resources.Resource.GetString("S514") + e.Message));
                Util.LogMessage(new LogMessage(Classification.Warning, Resources.Resource.GetString("S513"),
                    Resources.Resource.GetString("S514") + e.ToString()));
            }
            finally
            {
                // Runs on every exit path; besides resetting the buttons it may close the form
                // when a CSV file is waiting.
                ControlStartStop(false);
            }
        }

        /// <summary>
        /// Updates the organization structure and runs the check
        /// </summary>
        /// <param name="structureFile">Full filename of the structure to update</param>
        /// <returns>True on successful update</returns>
        private bool updateOrganization(string structureFile)
        {

            // The status line opened here is completed by the update right after the structure
            // update.
            appendStatusMessage(Classification.Processing, Resources.Resource.GetString("S290"), Resources.Resource.GetString("S289"));

            // update the organization structure
            List<MessageObject> updateFeedbacks = FibuSyncConfiguration.Instance.OrganizationStructure.Update(structureFile);

            // Update either returned or threw, so it is shown as successful here; a throw reaches
            // startTransformation's catch.
            updateStatusMessage(Classification.Success, Resources.Resource.GetString("S291"), Resources.Resource.GetString("S292"));

            // show new branches
            if (updateFeedbacks.Count > 0)
            {
                appendMessage(new CollectionMessage(Classification.Information, Resources.Resource.GetString("S294"), Resources.Resource.GetString("S293"), updateFeedbacks));

                // Runs synchronously on the UI thread, so the worker waits until the user has
                // finished any branch dialogs.
                appendNewBranchesToAllBookings();

                // check integrity
                InfoMessage integrityMessage = new InfoMessage(Classification.Information, (Resources.Resource.GetString("S440")),
                    (Resources.Resource.GetString("S439")));
                appendMessage(integrityMessage);
                List<MessageObject> messages = new List<MessageObject>();
                FibuSyncConfiguration.Instance.OrganizationStructure.checkIntegrity(ref messages);
                // An empty list means no integrity problem was found; any entry makes the method
                // return false and blocks the transform.
                if (messages.Count == 0)
                {
                    updateMessage(integrityMessage, Classification.Success, Resources.Resource.GetString("S441"),
                        Resources.Resource.GetString("S442"));
                }
                else
                {
                    // error found
                    updateMessage(integrityMessage, Classification.Warning, Resources.Resource.GetString("S443"),
                        Resources.Resource.GetString("S444"));
                    appendMessage(new CollectionMessage(Classification.Warning, Resources.Resource.GetString("S445"),
                        (Resources.Resource.GetString("S446")), messages));
                    return (false);
                }
            }

            // Even a successful update returns false in structure-only mode so startTransformation
            // stops before transform.
            return structureOnly ? false : true;
        }

        private delegate void AsyncMethodCaller();

        private void appendNewBranchesToAllBookings()
        {
            
            // Shows modal dialogs, so a call from the worker is re-sent synchronously to the UI
            // thread.
            if (InvokeRequired)
            {
                this.Invoke(new AsyncMethodCaller(appendNewBranchesToAllBookings));
            }
            else
            {
                try
                {
                    int newBranchesCount = 0;
                    // New branches only count when the EFT booking structure has at least one
                    // rule; otherwise no prompt is shown.
                    if (FibuSyncConfiguration.Instance.EFTBookingStructure.BookingRules.Count > 0)
                        newBranchesCount = FibuSyncConfiguration.Instance.OrganizationStructure.getBranchesByState(CPState.NEW).Length;

                    if (newBranchesCount > 0)
                    {
                        // Picks the singular caption for exactly one new branch and the plural
                        // caption for more.
                        string caption = Resources.Resource.GetString(newBranchesCount == 1 ? "S310" : "S312");
                        // The start button is disabled while the dialogs are open, and finally
                        // enables it again even if a dialog throws.
                        this.controlButton.Enabled = false;
                        if (FIBULicence.Licence.Instance.EnableEFTBranchMigration)
                        {
                            if (DialogResult.Yes == MessageBox.Show(this, Resources.Resource.GetString("S311"), caption
                                , MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                            {
                                EFTBranchMigrationForm branchmigration = new EFTBranchMigrationForm();
                                // The configuration is saved only when the migration dialog ends
                                // with OK.
                                if (DialogResult.OK == branchmigration.ShowDialog())
                                    FibuSyncConfiguration.Instance.serialize();
                            }
                        }
                        else
                        {
                            // Without the migration licence the user only gets a warning and the
                            // bookings are left as they are.
                            MessageBox.Show(this, Resources.Resource.GetString("S309"), caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
                finally
                {
                    this.controlButton.Enabled = true;
                }
            }
            
        }

        /// <summary>
        /// Transforms data files into customized export format
        /// </summary>
        /// <param name="dataFile">Full path of the export data file</param>
        /// <returns></returns>
        private bool transform(string dataFile, Dictionary<string, long> lastSeqCountPerClient)
        {
            // Collects the messages of the export run, which are logged at the end if there are
            // any.
            appendStatusMessage(Classification.Processing, Resources.Resource.GetString("S515"), Resources.Resource.GetString("S314"));
            List<MessageObject> transformerMessages = new List<MessageObject>();

            // Wraps the downloaded, merged or chosen data file for ImportEFT.
            ImportEFTData eftdata = new ImportEFTData(dataFile);
            // Captured before export so messages and a failed voucher refer to the same path.
            exportFullFileName = outputFileTextBox.Text;

            // is this a temp transform?
            if (tempTransform)
            {
                // save current configuration
                FibuSyncConfiguration config = FibuSyncConfiguration.Instance.pushInstance();
                // and load the transform configuration, reset temporary copy
                // this way we keep runtime data (static members)
                config.deserialize();
            }

            // Every exit from this block restores the pushed configuration in temp mode: the early
            // return at the warning check, the catch, and the code after the block.
            try
            {
                // check, if output format is available
                if (FibuSyncConfiguration.Instance.Settings.ExportFormat == null
                    || FibuSyncConfiguration.Instance.Settings.ExportFormat == "")
                {
                    Util.LogMessage(new LogMessage(Classification.Error, Resources.Resource.GetString("S543"), Resources.Resource.GetString("S046")));
                    throw (new Exception(Resources.Resource.GetString("S544")));
                }

                // Init the EFT import class
                List<MessageObject> importMessages = new List<MessageObject>();
                // Applies the booking structure to the data and collects problems into
                // importMessages by ref.
                importEFT = new ImportEFT(eftdata, FibuSyncConfiguration.Instance.EFTBookingStructure, ref importMessages);
                // From here on export reads its bookings from this import.
                export.ImportStrategy = importEFT;

                // check for unprocessed bookings and generate message if something got lost
                if (importEFT.UnprocessedBookings.Length != 0)
                {
                    // some bookings are unprocessed (i.e. undefined too)
                    List<MessageObject> messages = new List<MessageObject>();
                    foreach (EFTBooking booking in importEFT.UnprocessedBookings)
                    {
                        messages.Add(new InfoMessage(Classification.Information, Resources.Resource.GetString("S322"),
                            string.Format(Resources.Resource.GetString("S323"), booking.DetailBookings[0].BookingText, booking.BookingDate, booking.Amount)));
                    }

                    appendMessage(new CollectionMessage(Classification.Information, Resources.Resource.GetString("S325"),
                        String.Format(Resources.Resource.GetString("S324"), importEFT.UnprocessedBookings.Count()), messages));
                }

                // check, if the transformer run without any error messages, otherwise DONT transform
                if (importMessages.Where(x => x.Classification == Classification.Warning).ToList().Count > 0)
                {
                    // Display Problem
                    updateStatusMessage(Classification.Information, Resources.Resource.GetString("S510"), Resources.Resource.GetString("S327"));
                    appendMessage(new CollectionMessage(Classification.Warning, Resources.Resource.GetString("S329")
                        , (Resources.Resource.GetString("S328") + Resources.Resource.GetString("S293")), importMessages));
                    Util.LogMessage(new LogMessage(Classification.Warning, Resources.Resource.GetString("S329")
                        , string.Format(Resources.Resource.GetString("S331"), importMessages.Count)));
                    // Undo temp settings
                    if (tempTransform)
                    {
                        FibuSyncConfiguration.Instance.popInstance();
                    }
                    return false;
                }
                else
                {
                    // All messages that are not warnings are shown and logged one by one.
                    List<MessageObject> nonErrorMessages = importMessages.Where(x => x.Classification != Classification.Warning).ToList();
                    // Append all other messages
                    if (nonErrorMessages.Count > 0)
                    {
                        foreach (MessageObject msgObject in nonErrorMessages)
                        {
                            appendMessage(msgObject);
                            Util.LogMessage(msgObject);
                        }
                    }

                    // Bookings outside the activation window were left out by the import; the
                    // window is reported as dd.MM.yyyy.
                    if (importEFT.IgnoredByActivationDate > 0)
                    {
                        string msg = string.Format(Resources.Resource.GetString("S520"), importEFT.IgnoredByActivationDate,
                            FibuSyncConfiguration.Instance.Settings.ActivationDate.ToString("dd.MM.yyyy"),
                            FibuSyncConfiguration.Instance.Settings.DeactivationDate.ToString("dd.MM.yyyy"));

                        appendMessage(new InfoMessage(Classification.Information,
                            Resources.Resource.GetString("S013"), msg));
                        Util.LogMessage(new LogMessage(Classification.Information,
                                Resources.Resource.GetString("S013"), msg));
                    }
                }

                updateStatusMessage(Classification.Success, Resources.Resource.GetString("S020"), Resources.Resource.GetString("S518"));

                // run the export with the run with the save flag set to the value in enableSaveExportedFiles
                // (we need the value in the backendfiles for the pdf generation!)
                // and include the messageobject for the backend files
                if (convertToCSV)
                {
                    appendStatusMessage(Classification.Processing, Resources.Resource.GetString("S023"), Resources.Resource.GetString("S317"));
                
                    // The CSV path bypasses export.run and writes the import straight to the
                    // chosen output file.
                    importEFT.SaveToCSV(outputFileTextBox.Text);

                    // Hands the CSV file to the caller, which makes ControlStartStop close the
                    // form at the end of the run.
                    if (FibuSyncConfiguration.Instance.Settings.EFT2CSVStartCSVTransformation)
                        CSVFileToProcess = outputFileTextBox.Text;
                }
                else
                {
                    appendStatusMessage(Classification.Processing, Resources.Resource.GetString("S023"), Resources.Resource.GetString("S317"));
                    // The licence flag decides whether export keeps its exported files, and
                    // transformerMessages receives the export's messages.
                    export.run(outputFileTextBox.Text, FIBULicence.Licence.Instance.EnableSaveExportedFiles, transformerMessages);
                }

                // Display successful message
                if (FIBULicence.Licence.Instance.EnableSaveExportedFiles)
                {
                    updateStatusMessage(Classification.Success, Resources.Resource.GetString("S508"), Resources.Resource.GetString("S507"));

                    setModifyMessage(new ProcessMessage(Classification.Success, Resources.Resource.GetString("S529"),
                        string.Format(Resources.Resource.GetString("S530"), System.IO.Path.GetFileName(exportFullFileName)), exportFullFileName));
                    // show messsage
                    this.Invoke(callMessageAppender);
                }
                else
                {
                    updateStatusMessage(Classification.Success, Resources.Resource.GetString("S531"),
                    Resources.Resource.GetString("S532"));
                }
            }
            catch
            {
                // Restores the configuration pushed above before passing the exception on to
                // startTransformation.
                if (tempTransform)
                {
                    FibuSyncConfiguration.Instance.popInstance();
                }
                throw;
            }

            // is this a temp transform?
            if (tempTransform)
            {
                // restore settings
                // this way we save runtime data (static members)
                FibuSyncConfiguration.Instance.popInstance();
            }

            // Generate pdf file
            GenerateRequiredReceipts();

            // Update the last export sequence
            if (isAutomatic && lastSeqCountPerClient != null)
            {
                foreach (var lastSeqCountClient in lastSeqCountPerClient)
                {
                    EftPMS.SetSequenceNo(currPMSEndpoint, lastSeqCountClient.Key, lastSeqCountClient.Value);
                }
                FibuSyncConfiguration.Instance.serializeSettings();
            }

            // Add export messages to log
            if (transformerMessages.Count > 0)
            {
                Util.LogMessage(new ProcessMessage(Classification.Success,
                    string.Format(Resources.Resource.GetString("S342"), DateTime.Now.ToString()),
                    string.Format(Resources.Resource.GetString("S540"), transformerMessages.Count), exportFullFileName));
                setModifyMessage(new ProcessMessage(Classification.Information, Resources.Resource.GetString("S344"),
                    string.Format(Resources.Resource.GetString("S540"), transformerMessages.Count), exportFullFileName));
                // show messsage
                this.BeginInvoke(callMessageAppender);
            }

            // Refreshes the output box with FileVersionHandler's versioned name for the current
            // path.
            if (FIBULicence.Licence.Instance.EnableSaveExportedFiles)
                setVersionedFilename();

            return true;
        }

        /// <summary>
        /// Generates the required XLS/PDF-Files
        /// </summary>
        private void GenerateRequiredReceipts()
        {
            try
            {
                // A voucher is produced only when the setting asks for it and the run did not
                // write CSV.
                if (FibuSyncConfiguration.Instance.Settings.CreatePDFvoucher && !convertToCSV)
                {
                    appendStatusMessage(Classification.Processing, Resources.Resource.GetString("S533"), Resources.Resource.GetString("S534"));

                    // The name carries a 14-digit timestamp in yyyyMMddHHmmss form, so vouchers of
                    // different seconds get distinct names in ReceiptPath.
                    string filename = "eft_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".pdf";
                    FileInfo pdfFileToWrite = new FileInfo(System.IO.Path.Combine(FibuSyncConfiguration.Instance.Settings.ReceiptPath,
                        filename));

                    FIBUExport.Transformation.Export.GenericXMLExport.GenericXMLExport pdf = new FIBUExport.Transformation.Export.GenericXMLExport.GenericXMLExport();
                    // The PDF export reads the same bookings that transform just exported.
                    pdf.ImportStrategy = importEFT;

                    pdf.runPDF(pdfFileToWrite.FullName, true, new List<MessageObject>(),
                        String.Format(
                            Resources.Resource.GetString("S339"),
                            DateTime.Now.ToString()), "");

                    updateStatusMessage(Classification.Success, Resources.Resource.GetString("S533"),
                        Resources.Resource.GetString("S537"));

                    // With no bookings the PDF is not opened and the user gets a notice instead.
                    if (importEFT.Bookings.Count <= 0)
                    {
                        updateStatusMessage(Classification.Information, Resources.Resource.GetString("S1016"), Resources.Resource.GetString("S1017"));
                    }
                    else
                    {
                        // PDF anzeigen
                        if (pdfFileToWrite.Exists && FibuSyncConfiguration.Instance.Settings.OpenPDFvoucher)
                        {
                            // Opens the PDF with the program the shell has registered for that
                            // file type.
                            System.Diagnostics.Process.Start(pdfFileToWrite.FullName);
                        }
                    }

                    setModifyMessage(new ProcessMessage(Classification.Information, Resources.Resource.GetString("S340"),
                        string.Format(Resources.Resource.GetString("S538"), pdfFileToWrite.Name), pdfFileToWrite.FullName));

                    // show messsage
                    this.Invoke(callMessageAppender);
                }
            }
            catch (Exception e)
            {
                // The export output of a run whose voucher failed is removed before the exception
                // goes back to transform's caller.
                File.Delete(exportFullFileName);
                throw e;
            }
        }

        private delegate void delegateVersionedFilename();

        /// <summary>
        /// Set the filename in the GUI to current versioned
        /// </summary>
        private void setVersionedFilename()
        {
            // Reached from the worker thread through transform; Invoke runs it again on the UI
            // thread.
            if (outputFileTextBox.InvokeRequired)
                outputFileTextBox.Invoke(new delegateVersionedFilename(setVersionedFilename));
            else
            {
                FileVersionHandler fileVersion = new FileVersionHandler();
                outputFileTextBox.Text = fileVersion.GetVersionedFullFilename(outputFileTextBox.Text);
            }
        }

        /// <summary>
        /// Standardisierter Dateiname für received files
        /// </summary>
        /// <param name="reset">Aktuelles Datum/Uhrzeit verwenden</param>
        /// <returns></returns>
        private string FormattedFileDate(bool reset)
        {
            // true stores the current time; false reuses the stored one, so all files of one
            // download share a stamp in yyyy-MM-dd_HHmmss form.
            if (reset)
                receiveFiledate = DateTime.Now;
            return receiveFiledate.ToString("yyyy-MM-dd_HHmmss");
        }

        private string SourcePmsName
        {
            get
            {
                // The numeric enum value with at least two digits: an endpoint with value 3 gives
                // "03".
                return $"{(int)currPMSEndpoint:D2}";
            }
        }

        private string getDataFilename(string clientId, string firstExportSeqStr, string lastExportSeqStr)
        {
            // With endpoint 3, client "C1" and sequences 10 to 25 the name is
            // "Financial_03_C1_<stamp>_Seq_10_to_25.xml" in ReceivePath; a null or empty client
            // leaves out the "C1_" part.
            var fileName = Path.Combine(ReceivePath, FINANCIAL + "_" + SourcePmsName +"_");

            if (!string.IsNullOrEmpty(clientId))
                fileName += clientId + "_";

            fileName += FormattedFileDate(false) + "_Seq_" + firstExportSeqStr + "_to_" + lastExportSeqStr + ".xml";

            return fileName;
        }

        private string getStructureFilename()
        {
            // Resets the shared stamp, so it has to be called before getDataFilename within one
            // download.
            return Path.Combine(ReceivePath, STRUCTURE + "_" + SourcePmsName +"_" + FormattedFileDate(true) + ".xml");
        }

        #region WebCalls + Login/Logout

        /// <summary>
        /// Handler for remote certificate errors
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="certificate"></param>
        /// <param name="chain"></param>
        /// <param name="sslPolicyErrors"></param>
        /// <returns></returns>
        private bool remoteCertificateValidationCallback(object sender, X509Certificate certificate,
            X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            // skip checks only if user acknoledged first error display
            if (ignoreCertError && certificate != null && certificate.GetCertHashString() == acceptedCertHash)
                return true;
            // An empty message at the end means the certificate is accepted without a dialog.
            string errorMessage = string.Empty;
            // validity end date first
            if (chain != null && chain.ChainElements.Count > 0 && chain.ChainElements[0].Certificate.NotAfter < DateTime.Today)
            {

                // An expired leaf certificate is only logged here, but the message set now makes
                // the user confirm it even when the policy check found no error.
                errorMessage = Resources.Resource.GetString("S987");
                Util.LogMessage(new LogMessage(Classification.Information
                    , Resources.Resource.GetString("S986"), Resources.Resource.GetString("S987")));
            }
            // now look for errors that make us fail
            switch (sslPolicyErrors)
            {
                case SslPolicyErrors.RemoteCertificateChainErrors:
                    errorMessage = Resources.Resource.GetString("S989");
                    break;
                case SslPolicyErrors.RemoteCertificateNameMismatch:
                    // The mismatch message names the LoginURL from the application settings.
                    errorMessage = string.Format(Resources.Resource.GetString("S988"), ConfigurationManager.AppSettings["LoginURL"]);
                    break;
                case SslPolicyErrors.RemoteCertificateNotAvailable:
                    errorMessage = Resources.Resource.GetString("S990");
                    break;
                default:
                    if (sslPolicyErrors != SslPolicyErrors.None)
                        errorMessage = Resources.Resource.GetString("S989");
                    break;
            }
            if (errorMessage.Length > 0)
            {
                var form = new GUI.Misc.CertificateErrorForm(certificate, chain, sslPolicyErrors, errorMessage);
                // Rejecting the dialog fails the TLS handshake of the current request.
                if (form.ShowDialog() != DialogResult.OK)
                {
                    // somehow abort
                    Util.LogMessage(new LogMessage(Classification.Error
                        , Resources.Resource.GetString("S986"), errorMessage));
                    return false;
                }
                else
                {
                    // skip following checks and allow user to continue
                    ignoreCertError = true;
                    // Storing the hash makes later callbacks for the same certificate return at
                    // the first check.
                    acceptedCertHash = certificate?.GetCertHashString();
                    Util.LogMessage(new LogMessage(Classification.Information
                        , Resources.Resource.GetString("S986"), errorMessage));
                }
            }
            return true;
        }
        /// <summary>
        /// Run a simple Web-Request.
        /// </summary>
        /// <param name="url">The URL.</param>
        /// <returns></returns>
        private String sendWebRequest(String url)
        {
            // A plain GET through the configured proxy; the body is read to the end and returned.
            HttpWebRequest webReq = (HttpWebRequest)WebRequest.Create(url);
            setWebReqProxy(webReq);
            HttpWebResponse webResponse = (HttpWebResponse)webReq.GetResponse();
            String response = new StreamReader(webResponse.GetResponseStream()).ReadToEnd();
            webResponse.Close();
            return (response);
        }

        /// <summary>
        /// Logs in the specified username.
        /// </summary>
        /// <param name="username">The username.</param>
        /// <param name="password">The password.</param>
        /// <param name="newPassword">The new password.</param>
        /// <returns></returns>
        private bool login(string username, string password, string impersonateUserName, string newPassword)
        {
            // A new password switches this call from login to a password change; a non-empty
            // impersonation name adds the impersonation step after success.
            bool changePassword = !string.IsNullOrEmpty(newPassword);
            bool isImpersonate = !string.IsNullOrEmpty(impersonateUserName);
            // ServicePointManager's callback is process-wide, so this handler also judges other
            // HTTPS requests in the process.
            ServicePointManager.ServerCertificateValidationCallback += new RemoteCertificateValidationCallback(remoteCertificateValidationCallback);

            // einige globale Daten
            connectEFT.EndpointPMS = currPMSEndpoint;
            connectEFT.Username = username;
            connectEFT.Password = password;
            connectEFT.ImpersonateUserName = impersonateUserName;
            connectEFT.Mandant = mandant;
            connectEFT.SecureId = secureId;

            connectEFT.ProxyAddress = FibuSyncConfiguration.Instance.Settings.UseProxy ? FibuSyncConfiguration.Instance.Settings.Proxy : string.Empty;
            // The traffic log handler is attached once, on the first login.
            if (connectEFT.LoggingHandler == null)
            {
                connectEFT.LoggingHandler += new Abrantix.Utils.Common.NetLogEventHandler(Util.LogXmlNetTraffic);
            }
            // The NKTU flag is taken from the settings on every login.
            connectEFT.SetConfigurationFlag(EFTConfigurationFlag.NKTU, FibuSyncConfiguration.Instance.Settings.IsNKTU);

            string loginUrl = connectEFT.LoginURL;
            LoginResult loginStatus;

            if (changePassword)
            {
                // Password change
                updateStatusMessage(Classification.Processing, msg.Title, string.Format(Resources.Resource.GetString("S999"), username));
                Util.LogMessage(new LogMessage(Classification.Information,
                Resources.Resource.GetString("S349"), string.Format(Resources.Resource.GetString("S999"), username)));
            }
            else
            {
                // normal login
                String logMsg = FibuSyncConfiguration.Instance.Settings.UseProxy
                    ? string.Format(Resources.Resource.GetString("S347"), username, loginUrl, FibuSyncConfiguration.Instance.Settings.Proxy)
                    : string.Format(Resources.Resource.GetString("S346"), username, loginUrl);
                appendStatusMessage(Classification.Processing, Resources.Resource.GetString("S348"), logMsg);
            }

            // Either ChangePassword with the new password or a normal Login, depending on the flag
            // above.
            loginStatus = changePassword ? connectEFT.ChangePassword(newPassword) : connectEFT.Login();
            switch (loginStatus)
            {
                // Login ok
                case LoginResult.LOGIN_SUCCESS:
                    updateStatusMessage(Classification.Success, Resources.Resource.GetString("S349"),
                        string.Format(Resources.Resource.GetString("S350"), username));
                    break;
                // Login failed
                case LoginResult.LOGIN_FAILED:
                    updateStatusMessage(Classification.Warning, Resources.Resource.GetString("S351"), Resources.Resource.GetString("S352"));
                    break;
                // Passwort muss geändert werden
                case LoginResult.LOGIN_CHANGE_PASSWORD:
                    updateStatusMessage(Classification.Information, msg.Title, Resources.Resource.GetString(changePassword ? "S1003" : "S1002"));
                    // Change ?
                    EFTPwdChangeForm changePasswd =
                        new EFTPwdChangeForm(changePassword ? Resources.Resource.GetString("S1003") : null);
                    // Confirming the dialog retries login with the new password and returns that
                    // result; cancelling falls through and the method returns false.
                    if (changePasswd.ShowDialog() == DialogResult.OK)
                    {
                        return login(username, password, impersonateUserName, changePasswd.NewUserPassword);
                    }
                    break;
                // Login gesperrt
                case LoginResult.LOGIN_DISABLED:
                    DialogResult result =
                        MessageBox.Show(Resources.Resource.GetString("S1005"),
                            Resources.Resource.GetString("S1004"), MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                    if (result == DialogResult.OK)
                    {
                        // With OK the login URL is requested once more; the method still returns
                        // false.
                        sendWebRequest(loginUrl);
                    }
                    updateStatusMessage(Classification.Information, msg.Title,
                        string.Format(Resources.Resource.GetString("S1001"), username));
                    Util.LogMessage(new LogMessage(Classification.Information,
                        Resources.Resource.GetString("S349"), string.Format(Resources.Resource.GetString("S1001"), username)));
                    break;
                default:
                    // Any other result is unexpected and becomes an exception that
                    // startTransformation reports.
                    throw new InvalidOperationException(loginStatus.ToString());
            }

            // No impersonation - no further actions
            if (string.IsNullOrEmpty(impersonateUserName))
                return (loginStatus == LoginResult.LOGIN_SUCCESS);

            // Impersonation is tried only after a successful login.
            bool success = (loginStatus == LoginResult.LOGIN_SUCCESS);
            // Impersonate for Export
            if (success && isImpersonate)
                success = tryImpersonate();

            return (success);
        }

        private bool tryImpersonate()
        {
            try
            {
                // True only when the connector reports success; a false result or an exception is
                // reported and the method returns false.
                if (connectEFT.ImpersonateUser())
                {
                    updateStatusMessage(Classification.Success, Resources.Resource.GetString("S349"),
                        string.Format(Resources.Resource.GetString("S350"), impersonateUserName));
                    return (true);
                }
                else
                {
                    updateStatusMessage(Classification.Warning, Resources.Resource.GetString("S351"),
                        String.Format(Resources.Resource.GetString("S963"), impersonateUserName));
                }
            }
            catch (Exception impEx)
            {
                updateStatusMessage(Classification.Warning, Resources.Resource.GetString("S362"),
                    (Resources.Resource.GetString("S363")));
                Util.LogMessage(new LogMessage(Classification.Warning,
                    Resources.Resource.GetString("S365"), Resources.Resource.GetString("S514") + impEx.ToString()));
            }
            return (false);
        }

        /// <summary>
        /// Empfange die Organisationsstruktur von PMS 
        /// </summary>
        /// <param name="username">Login Name.</param>
        /// <param name="structureFile">Organisationsstruktur (ref).</param>
        /// <returns>Success of the file retrival</returns>
        private bool receiveOrganisation(string username, ref string structureFile)
        {
            try
            {
                appendStatusMessage(Classification.Processing, Resources.Resource.GetString("S354"), Resources.Resource.GetString("S353"));
                // The structure comes from the server as XML and is saved under a new stamp in
                // ReceivePath.
                XDocument structXDoc = connectEFT.GetMerchantStructure();
                structureFile = getStructureFilename();
                Util.LogMessage(new LogMessage(Classification.Information, string.Format(Resources.Resource.GetString("S358"), DateTime.Now.ToString(), username),
                    string.Format(Resources.Resource.GetString("S368"), structureFile)));
                // get Response Data
                structXDoc.Save(structureFile);
                appendMessage(new InfoMessage(Classification.Information, (Resources.Resource.GetString("S359")),
                    ((Resources.Resource.GetString("S360")) + " " + structureFile)));

                updateStatusMessage(Classification.Success, Resources.Resource.GetString("S361"),
                  string.Format(Resources.Resource.GetString("S358"), DateTime.Now.ToString(), username));
            }
            catch (Exception e)
            {
                updateStatusMessage(Classification.Warning, Resources.Resource.GetString("S362"),
                    (Resources.Resource.GetString("S363") + "\n" + Resources.Resource.GetString("S514") + e.Message));
                Util.LogMessage(new LogMessage(Classification.Warning,
                    Resources.Resource.GetString("S365"), Resources.Resource.GetString("S514") + e.ToString()));
                // Any failure is reported and returns false, so receiveFiles skips the data
                // download and returns null.
                return false;
            }
            return true;
        }

        private Dictionary<string, long> receiveData(IEnumerable<string> clients, string username, string structureFile, ref string dataFile)
        {
            var lastExportSeqPerClient = new Dictionary<string, long>();
            List<String> downloadedFiles = new List<string>();
            List<String> validClients = new List<string>();
            // -1 marks "no file yet" for the overall sequence range across all clients.
            long firstOverallExportSeq = -1, lastOverallExportSeq = -1;

            foreach (string client in clients)
            {
                long firstExportSeq = -1;
                // Download resumes at the sequence stored after the last successful transform for
                // this endpoint and client.
                long exportSeq = EftPMS.GetSequenceNo(currPMSEndpoint, client);

                appendStatusMessage(Classification.Processing, Resources.Resource.GetString("S367"),
                    string.Format(Resources.Resource.GetString("S366"), exportSeq, client, username));

                bool bContinuation = true;

                while (bContinuation)
                {

                    bContinuation = false;

                    updateStatusMessage(Classification.Processing, Resources.Resource.GetString("S367"),
                    string.Format(Resources.Resource.GetString("S366"), exportSeq, client, username));
                    try
                    {
                        // Number of reimbursements requested per call, taken from the count box.
                        int reimbCount = (int)maxReimbCountNumUpDown.Value;
                        XDocument finDataXDoc = connectEFT.GetFinancialData(client, exportSeq, reimbCount, out long startExportSeq, out long endExportSeq);

                        // Income for client, response is not empty
                        if (startExportSeq > exportSeq)
                        {
                            // Get Response Data
                            dataFile = getDataFilename(client, startExportSeq.ToString(), endExportSeq.ToString());
                            downloadedFiles.Add(dataFile);
                            finDataXDoc.Save(dataFile);
                            
                            if (!validClients.Contains(client))
                                validClients.Add(client);

                            // firstExportSeq keeps the start of this client's first file, so later
                            // pages do not move it.
                            if (firstExportSeq < 0)
                                firstExportSeq = startExportSeq;
                            exportSeq = endExportSeq;
                            // The first file of the run sets the overall start; later files lower
                            // it only when their client started earlier.
                            if (downloadedFiles.Count == 1 || firstOverallExportSeq > firstExportSeq)
                                firstOverallExportSeq = firstExportSeq;
                            if (lastOverallExportSeq < exportSeq)
                                lastOverallExportSeq = exportSeq;

                            // With "receive all" the loop asks again from the new sequence until a
                            // reply brings nothing newer; otherwise one page per client is
                            // fetched.
                            bContinuation = receiveAllReimbCheckBox.Checked;
                        }

                        // A client that has produced no file so far gets an information line and a
                        // log entry.
                        if (!validClients.Contains(client))
                        {                            
                            updateStatusMessage(Classification.Information, Resources.Resource.GetString("S373"),
                            string.Format(Resources.Resource.GetString("S374"), client, username));
                            Util.LogMessage(new LogMessage(Classification.Information, string.Format(Resources.Resource.GetString("S375"), DateTime.Now.ToString(), username, client),
                            Resources.Resource.GetString("S373")));
                        }
                        else if (startExportSeq < endExportSeq)
                        {
                            string msg = string.Format(Resources.Resource.GetString("S369")
                                , DateTime.Now.ToString(), username, client);

                            updateStatusMessage(Classification.Success, Resources.Resource.GetString("S370"), msg);

                            Util.LogMessage(new LogMessage(Classification.Information, msg
                                , " StartExportSeq: " + startExportSeq + " EndExportSeq: " + endExportSeq + " "
                                        + string.Format(Resources.Resource.GetString("S368"), dataFile)));
                        }
                    }
                    catch (WebException we)
                    {
                        // The response is closed before the error is reported and passed on;
                        // receiveFiles still logs out in its finally block.
                        if (we.Response != null)
                            we.Response.Close();
                        updateStatusMessage(Classification.Warning, Resources.Resource.GetString("S381"),
                            string.Format(Resources.Resource.GetString("S378"), we.Message));
                        Util.LogMessage(new LogMessage(Classification.Warning,
                            Resources.Resource.GetString("S384"), (Resources.Resource.GetString("S514") + we.ToString())));
                        throw we;
                    }
                    catch (Exception e)
                    {
                        updateStatusMessage(Classification.Warning, Resources.Resource.GetString("S381"),
                            Resources.Resource.GetString("S382") + "\n" + Resources.Resource.GetString("S514") + e.Message);
                        Util.LogMessage(new LogMessage(Classification.Warning,
                            Resources.Resource.GetString("S384"), Resources.Resource.GetString("S514") + e.ToString()));
                        throw e;
                    }
                }
                // set the export sequence
                lastExportSeqPerClient.Add(client, exportSeq);
            }

            // Combine downloaded files
            if (downloadedFiles.Count() > 1)
            {
                appendStatusMessage(Classification.Processing, Resources.Resource.GetString("S0370"), string.Format(Resources.Resource.GetString("S1072"), downloadedFiles.Count));

                // Several files are merged by the connector into one document, which becomes the
                // data file of the run.
                XmlDocument xdocConsolidated = connectEFT.ConsolidateFinancialFiles(downloadedFiles, true);

                // The merged name keeps the client only when just one client delivered data, and
                // uses the overall range, for example "Seq_101_to_300".
                dataFile = getDataFilename(validClients.Count == 1 ? validClients.First() : null, firstOverallExportSeq.ToString(), lastOverallExportSeq.ToString());
                xdocConsolidated.Save(dataFile);

                updateStatusMessage(Classification.Success, Resources.Resource.GetString("S0370"),
                    string.Format(Resources.Resource.GetString("S1073"), downloadedFiles.Count));
            }

            // Return the data filename, if this file hat valid bookings
            if (downloadedFiles.Count > 0)
            {
                string msg = string.Format(Resources.Resource.GetString("S371")
                    , firstOverallExportSeq, lastOverallExportSeq, new FileInfo(dataFile).Name);

                appendMessage(new ProcessMessage(Classification.Information, Resources.Resource.GetString("S370"), msg, dataFile));
                updateStatusMessage(Classification.Success, Resources.Resource.GetString("S372"), msg);
            }
            else
            {
                return null;
            }

            return lastExportSeqPerClient;
        }

        /// <summary>
        /// Logout from PMS
        /// </summary>
        /// <param name="username">Login User</param>
        private void logout(string username)
        {
            // The log text names the LogoutURL from the application settings.
            appendStatusMessage(Classification.Processing, Resources.Resource.GetString("S385"),
                string.Format(Resources.Resource.GetString("S386"), username, ConfigurationManager.AppSettings["LogoutURL"]));

            connectEFT.Logout();

            updateStatusMessage(Classification.Success, Resources.Resource.GetString("S387"),
                string.Format(Resources.Resource.GetString("S388"), username));
        }

        /// <summary>
        /// Receives datafile ad structurefile from server at login
        /// </summary>
        /// <param name="structureFile"></param>
        /// <param name="dataFile"></param>
        /// <returns></returns>
        private Dictionary<string, long> receiveFiles(ref string structureFile, ref string dataFile)
        {
            Dictionary<string, long> result = null;
            try
            {
                // Structure comes first because its file name sets the stamp shared with the data
                // files; a structure-only run fetches nothing else.
                if (receiveOrganisation(username, ref structureFile) && !structureOnly)
                {
                    // Mandant entries are split at ';' with empty parts dropped: "A;;B" gives
                    // clients A and B.
                    List<string> clients = new List<string>(mandant.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries));
                    if (clients.Count == 0)
                        clients = EftPMS.GetAllClients(currPMSEndpoint);
                    if (clients.Count == 0)
                        throw new ApplicationException(Resources.Resource.GetString("S1038"));
                    result = receiveData(clients, username, structureFile, ref dataFile);
                }

            }
            finally
            {
                // Logout runs whether the download succeeded or threw.
                logout(username);
            }
            return (result);
        }

        #endregion

        #endregion

        private void updateControls()
        {
            // Automatic mode uses the PMS combo box and the download options; manual mode uses the
            // file pickers instead.
            maxReimbCountNumUpDown.Enabled = automaticRadioButton.Checked && !receiveAllReimbCheckBox.Checked;
            receiveAllReimbCheckBox.Enabled = automaticRadioButton.Checked;
            inputStructureFileTextBox.Enabled = !automaticRadioButton.Checked;
            chooseInputStructureFileButton.Enabled = !automaticRadioButton.Checked;
            inputDataFileTextBox.Enabled = !automaticRadioButton.Checked;
            chooseInputDataFileButton.Enabled = !automaticRadioButton.Checked;

            eftPMSComboBox.Enabled = automaticRadioButton.Checked;
            // Enabling reselects the first endpoint on every call; disabling only clears the shown
            // text.
            if (eftPMSComboBox.Items.Count > 0)
            {
                if (eftPMSComboBox.Enabled)
                    eftPMSComboBox.SelectedIndex = 0;
                else
                    eftPMSComboBox.Text = string.Empty;
            }

            // CSV output has no meaning when only the structure is updated.
            if (structureOnly)
            {
                eft2csvLabel.Visible = false;
                eft2csvCheckBox.Visible = false;
            }

        }

        private void validateControls()
        {
            // Without an endpoint the result starts as false.
            bool success = isPmsAvailable;

            if (manualRadioButton.Checked)
            {
                if (!structureOnly)
                {
                    // Outside structure mode the data file must exist; a missing file turns the
                    // box pink.
                    success = File.Exists(inputDataFileTextBox.Text) ? success : false;
                    inputDataFileTextBox.BackColor = File.Exists(inputDataFileTextBox.Text) ? SystemColors.Window : Color.MistyRose;
                }

                // RAF mode only requires that some files were chosen, since the box holds a
                // summary rather than a path.
                if (FibuSyncConfiguration.Instance.Settings.IsRAF && inputDataFileTextBox.Text.Length == 0)
                {
                    inputDataFileTextBox.BackColor = Color.MistyRose;
                    success = false;
                }
                else
                {
                    inputDataFileTextBox.BackColor = SystemColors.Window;
                }

                if (FibuSyncConfiguration.Instance.Settings.IsRAF)
                {
                    // Multi-select is switched on here so the next RAF file dialog accepts several
                    // files.
                    openFileDialog.Multiselect = true;
                }

                if (!FibuSyncConfiguration.Instance.Settings.IsRAF)
                {
                    // Outside RAF mode the structure file must exist too; in RAF mode the manual
                    // check ends as successful.
                    success = File.Exists(inputStructureFileTextBox.Text) ? success : false;
                    inputStructureFileTextBox.BackColor = File.Exists(inputStructureFileTextBox.Text) ? SystemColors.Window : Color.MistyRose;
                }
                else
                {
                    success = true;
                }
            }
            else
            {
                // In automatic mode the file boxes are greyed out and the data file button is
                // disabled.
                chooseInputDataFileButton.Enabled = false;
                inputDataFileTextBox.BackColor = SystemColors.Control;
                inputStructureFileTextBox.BackColor = SystemColors.Control;
            }

            // The output path is checked whenever a result file will be written.
            if (!structureOnly) // check output only if it should be used
                if (!FIBUGUI.Classes.FileChecker.ValidateExportFile(
                    outputFileTextBox, null, ref overwritingExportFile))
                    success = false;

            controlButton.Enabled = success;
        }

        #region thread-save messaging

        /// <summary>
        /// Callback appends message to eventlog (simple message)
        /// </summary>
        private void messageAppender()
        {
            // Runs on the UI thread and adds whatever modifyMessage holds when the callback
            // executes.
            messageControl.AddMessage(modifyMessage);
        }

        /// <summary>
        /// Callback updates the last message in eventlog (status message)
        /// </summary>
        private void messageUpdater()
        {
            messageControl.UpdateMessage(modifyMessage);
        }

        public void setModifyMessage(MessageObject message)
        {
            // Only stores the message; a posted messageAppender or messageUpdater shows it.
            modifyMessage = message;
        }

        private void appendMessage(MessageObject msgObject)
        {
            setModifyMessage(msgObject);
            // BeginInvoke returns at once; the short sleep gives the UI thread time to pick up the
            // slot.
            this.BeginInvoke(callMessageAppender);
            Thread.Sleep(100); // painting MessageControl

        }

        private void updateMessage(MessageObject msgObject, Classification classification, string title, string message)
        {
            // Changes the given message in place and asks the control to redraw it, so an earlier
            // entry such as the integrity line changes state rather than a new one being added.
            msgObject.Classification = classification;
            msgObject.Title = title;
            msgObject.Message = message;
            setModifyMessage(msgObject);
            this.BeginInvoke(callMessageUpdater);
            Thread.Sleep(100); // painting MessageControl
        }

        private void appendStatusMessage(Classification classification, string title, string message)
        {
            // Starts a new status line that later updateStatusMessage calls change.
            msg = new StatusMessage(classification, title, message);
            setModifyMessage(msg);
            this.BeginInvoke(callMessageAppender);
            Thread.Sleep(100); // painting MessageControl
        }

        private void updateStatusMessage(Classification classification, string title, string message)
        {
            msg.Classification = classification;
            msg.Title = title;
            msg.Message = message;
            // The end time marks when the status line's step finished.
            msg.EndTime = DateTime.Now;
            setModifyMessage(msg);
            this.BeginInvoke(callMessageUpdater);
            Thread.Sleep(100); // painting MessageControl
        }

        /// <summary>
        /// Collection messages open their details as HTML; process messages run their attached
        /// process, such as opening a file; other messages do nothing.
        /// </summary>
        private void messageControl_DetailButtonClicked(object sender, FIBUGUI.MessageControl.DetailEventArgs e)
        {
            // its a message, so show eventviewer
            if (e.Message is CollectionMessage)
                GUI.Misc.EventViewerForm.ShowInfoHTML((CollectionMessage)e.Message);
            else if (e.Message is ProcessMessage)
                GUI.Misc.EventViewerForm.RunProcess((ProcessMessage)e.Message);
        }

        /// <summary>
        /// Receive one file per mandant
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void receiveAllCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Fetching everything makes a per-call count meaningless, so the count box is locked
            // while "receive all" is checked.
            maxReimbCountNumUpDown.Enabled = !receiveAllReimbCheckBox.Checked;
        }

        #endregion


        private void setWebReqProxy(HttpWebRequest httpWebRequest)
        {
            if (FibuSyncConfiguration.Instance.Settings.UseProxy)
            {
                // The proxy and the request itself both use the current Windows user's default
                // credentials.
                WebProxy proxy = new WebProxy(FibuSyncConfiguration.Instance.Settings.Proxy);
                proxy.Credentials = CredentialCache.DefaultCredentials;
                httpWebRequest.Proxy = proxy;
                httpWebRequest.Credentials = proxy.Credentials;
            }
        }

        private void eft2csvCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // For example, with an export extension ".xml" and "EFT.xml", checking CSV gives
            // "EFT.csv" through the first Replace; unchecking turns ".csv" back into ".xml"
            // through the second.
            outputFileTextBox.Text = outputFileTextBox.Text.Replace(this.export.FileNameExtension, FileNameExtension);
            outputFileTextBox.Text = outputFileTextBox.Text.Replace(CSVFileExtension, FileNameExtension);
            saveFileDialog.FileName = outputFileTextBox.Text;
            // The save filter follows the new extension.
            saveFileDialog.Filter = Util.GenericFileFilter(FileNameExtension, true);
        }

        private string mergeRafFiles(string[] transFilename)
        {
            // The first file is the base document; at least one file name is required.
            XmlDocument finMain = new XmlDocument();
            finMain.Load(transFilename.First());
            XmlElement root = finMain.DocumentElement;

            // Each source is archived once its content is loaded into memory.
            Util.ArchiveFiles(new string[] { transFilename[0] });

            for (int fileIndex = 1; fileIndex < transFilename.Count(); fileIndex++)
            {
                XmlDocument finOther = new XmlDocument();
                finOther.Load(transFilename[fileIndex]);

                foreach (XmlNode otherChild in finOther.DocumentElement.ChildNodes)
                {
                    // Every child of another file's root is imported into the base document and
                    // appended under its root.
                    var importedNode = finMain.ImportNode(otherChild, true);
                    root.AppendChild(importedNode);
                }

                Util.ArchiveFiles(new string[] { transFilename[fileIndex] });
            }

            // The result is saved next to the first file as "RAF_Merge_" plus a yyyy_MM_dd_HHmmss
            // stamp.
            string finFullMergedPath = Path.Combine(Path.GetDirectoryName(transFilename[0]), "RAF_Merge_" + DateTime.Now.ToString("yyyy_MM_dd_HHmmss") + ".xml");
            finMain.Save(finFullMergedPath);

            return finFullMergedPath;
        }

        protected override void Dispose(bool disposing)
        {
            // Also disposes the ConnectEFT component, which was created in the same container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The reimbursement count defaults to 50 within 1 to 250 until LoadForm
        /// changes it; automatic mode and "receive all" start checked. The close button is both
        /// AcceptButton and CancelButton with DialogResult Cancel, so Enter and Escape close the
        /// form.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EFTTransForm));
            this.controlButton = new FIBUGUI.CustomControls.AppButton();
            this.closeButton = new FIBUGUI.CustomControls.AppButton();
            this.automaticRadioButton = new System.Windows.Forms.RadioButton();
            this.manualRadioButton = new System.Windows.Forms.RadioButton();
            this.chooseOutputFileButton = new FIBUGUI.CustomControls.AppButton();
            this.chooseInputDataFileButton = new FIBUGUI.CustomControls.AppButton();
            this.label2 = new System.Windows.Forms.Label();
            this.inputDataFileLabel = new System.Windows.Forms.Label();
            this.outputFileTextBox = new System.Windows.Forms.TextBox();
            this.inputDataFileTextBox = new System.Windows.Forms.TextBox();
            this.sourceGroupBox = new System.Windows.Forms.GroupBox();
            this.pmsLabel = new System.Windows.Forms.Label();
            this.eftPMSComboBox = new Janus.Windows.EditControls.UIComboBox();
            this.eft2csvCheckBox = new System.Windows.Forms.CheckBox();
            this.maxReimbCountNumUpDown = new System.Windows.Forms.NumericUpDown();
            this.maxReimbCountLabel = new System.Windows.Forms.Label();
            this.eft2csvLabel = new System.Windows.Forms.Label();
            this.receiveAllReimbCheckBox = new System.Windows.Forms.CheckBox();
            this.chooseInputStructureFileButton = new FIBUGUI.CustomControls.AppButton();
            this.inputStructureFileTextBox = new System.Windows.Forms.TextBox();
            this.inputStructureFileLabel = new System.Windows.Forms.Label();
            this.outputGroupBox = new System.Windows.Forms.GroupBox();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.statusGroupBox = new System.Windows.Forms.GroupBox();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.messageControl = new FIBUGUI.MessageControl.MessageControl();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.panelHeader = new FIBUGUI.CustomControls.AppPanel();
            this.labelHeader = new FIBUGUI.CustomControls.AppLabel();
            this.connectEFT = new Abrantix.EFTConnect.ConnectEFT(this.components);
            this.sourceGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.maxReimbCountNumUpDown)).BeginInit();
            this.outputGroupBox.SuspendLayout();
            this.statusGroupBox.SuspendLayout();
            this.panelHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // controlButton
            // 
            resources.ApplyResources(this.controlButton, "controlButton");
            this.controlButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(244, 155, 0);
            this.controlButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(253, 235, 205);
            this.controlButton.Name = "controlButton";
            this.controlButton.UseVisualStyleBackColor = true;
            this.controlButton.Click += new System.EventHandler(this.controlButton_Click);
            // 
            // closeButton
            // 
            resources.ApplyResources(this.closeButton, "closeButton");
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(244, 155, 0);
            this.closeButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(253, 235, 205);
            this.closeButton.Name = "closeButton";
            this.closeButton.UseVisualStyleBackColor = true;
            // 
            // automaticRadioButton
            // 
            resources.ApplyResources(this.automaticRadioButton, "automaticRadioButton");
            this.automaticRadioButton.Checked = true;
            this.automaticRadioButton.Name = "automaticRadioButton";
            this.automaticRadioButton.TabStop = true;
            this.automaticRadioButton.CheckedChanged += new System.EventHandler(this.automaticRadioButton_CheckedChanged);
            // 
            // manualRadioButton
            // 
            resources.ApplyResources(this.manualRadioButton, "manualRadioButton");
            this.manualRadioButton.Name = "manualRadioButton";
            this.manualRadioButton.CheckedChanged += new System.EventHandler(this.manualRadioButton_CheckedChanged);
            // 
            // chooseOutputFileButton
            // 
            resources.ApplyResources(this.chooseOutputFileButton, "chooseOutputFileButton");
            this.chooseOutputFileButton.BackColor = System.Drawing.Color.White;
            this.chooseOutputFileButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(244, 155, 0);
            this.chooseOutputFileButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(253, 235, 205);
            this.chooseOutputFileButton.Name = "chooseOutputFileButton";
            this.chooseOutputFileButton.UseVisualStyleBackColor = false;
            this.chooseOutputFileButton.Click += new System.EventHandler(this.chooseOutputFileButton_Click);
            // 
            // chooseInputDataFileButton
            // 
            resources.ApplyResources(this.chooseInputDataFileButton, "chooseInputDataFileButton");
            this.chooseInputDataFileButton.BackColor = System.Drawing.Color.White;
            this.chooseInputDataFileButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(244, 155, 0);
            this.chooseInputDataFileButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(253, 235, 205);
            this.chooseInputDataFileButton.Name = "chooseInputDataFileButton";
            this.chooseInputDataFileButton.UseVisualStyleBackColor = false;
            this.chooseInputDataFileButton.Click += new System.EventHandler(this.chooseInputFileButton_Click);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // inputDataFileLabel
            // 
            resources.ApplyResources(this.inputDataFileLabel, "inputDataFileLabel");
            this.inputDataFileLabel.Name = "inputDataFileLabel";
            // 
            // outputFileTextBox
            // 
            resources.ApplyResources(this.outputFileTextBox, "outputFileTextBox");
            this.outputFileTextBox.Name = "outputFileTextBox";
            this.outputFileTextBox.TextChanged += new System.EventHandler(this.outputFileTextBox_TextChanged);
            this.outputFileTextBox.Leave += new System.EventHandler(this.outputFileTextBox_Leave);
            // 
            // inputDataFileTextBox
            // 
            resources.ApplyResources(this.inputDataFileTextBox, "inputDataFileTextBox");
            this.inputDataFileTextBox.Name = "inputDataFileTextBox";
            this.inputDataFileTextBox.TextChanged += new System.EventHandler(this.inputDataFileTextBox_TextChanged);
            // 
            // sourceGroupBox
            // 
            resources.ApplyResources(this.sourceGroupBox, "sourceGroupBox");
            this.sourceGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.sourceGroupBox.Controls.Add(this.pmsLabel);
            this.sourceGroupBox.Controls.Add(this.eftPMSComboBox);
            this.sourceGroupBox.Controls.Add(this.eft2csvCheckBox);
            this.sourceGroupBox.Controls.Add(this.maxReimbCountNumUpDown);
            this.sourceGroupBox.Controls.Add(this.maxReimbCountLabel);
            this.sourceGroupBox.Controls.Add(this.eft2csvLabel);
            this.sourceGroupBox.Controls.Add(this.receiveAllReimbCheckBox);
            this.sourceGroupBox.Controls.Add(this.chooseInputStructureFileButton);
            this.sourceGroupBox.Controls.Add(this.inputStructureFileTextBox);
            this.sourceGroupBox.Controls.Add(this.inputStructureFileLabel);
            this.sourceGroupBox.Controls.Add(this.chooseInputDataFileButton);
            this.sourceGroupBox.Controls.Add(this.inputDataFileLabel);
            this.sourceGroupBox.Controls.Add(this.inputDataFileTextBox);
            this.sourceGroupBox.Controls.Add(this.manualRadioButton);
            this.sourceGroupBox.Controls.Add(this.automaticRadioButton);
            this.sourceGroupBox.Name = "sourceGroupBox";
            this.sourceGroupBox.TabStop = false;
            // 
            // pmsLabel
            // 
            resources.ApplyResources(this.pmsLabel, "pmsLabel");
            this.pmsLabel.Name = "pmsLabel";
            // 
            // eftPMSComboBox
            // 
            resources.ApplyResources(this.eftPMSComboBox, "eftPMSComboBox");
            this.eftPMSComboBox.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this.eftPMSComboBox.Name = "eftPMSComboBox";
            // 
            // eft2csvCheckBox
            // 
            resources.ApplyResources(this.eft2csvCheckBox, "eft2csvCheckBox");
            this.eft2csvCheckBox.Name = "eft2csvCheckBox";
            this.eft2csvCheckBox.UseVisualStyleBackColor = true;
            this.eft2csvCheckBox.CheckedChanged += new System.EventHandler(this.eft2csvCheckBox_CheckedChanged);
            // 
            // maxReimbCountNumUpDown
            // 
            resources.ApplyResources(this.maxReimbCountNumUpDown, "maxReimbCountNumUpDown");
            this.maxReimbCountNumUpDown.Maximum = new decimal(new int[] { 250, 0, 0, 0 });
            this.maxReimbCountNumUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.maxReimbCountNumUpDown.Name = "maxReimbCountNumUpDown";
            this.maxReimbCountNumUpDown.Value = new decimal(new int[] { 50, 0, 0, 0 });
            // 
            // maxReimbCountLabel
            // 
            resources.ApplyResources(this.maxReimbCountLabel, "maxReimbCountLabel");
            this.maxReimbCountLabel.Name = "maxReimbCountLabel";
            // 
            // eft2csvLabel
            // 
            resources.ApplyResources(this.eft2csvLabel, "eft2csvLabel");
            this.eft2csvLabel.Name = "eft2csvLabel";
            // 
            // receiveAllReimbCheckBox
            // 
            resources.ApplyResources(this.receiveAllReimbCheckBox, "receiveAllReimbCheckBox");
            this.receiveAllReimbCheckBox.Checked = true;
            this.receiveAllReimbCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.receiveAllReimbCheckBox.Name = "receiveAllReimbCheckBox";
            this.receiveAllReimbCheckBox.UseVisualStyleBackColor = true;
            this.receiveAllReimbCheckBox.CheckedChanged += new System.EventHandler(this.receiveAllCheckBox_CheckedChanged);
            // 
            // chooseInputStructureFileButton
            // 
            resources.ApplyResources(this.chooseInputStructureFileButton, "chooseInputStructureFileButton");
            this.chooseInputStructureFileButton.BackColor = System.Drawing.Color.White;
            this.chooseInputStructureFileButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(244, 155, 0);
            this.chooseInputStructureFileButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(253, 235, 205);
            this.chooseInputStructureFileButton.Name = "chooseInputStructureFileButton";
            this.chooseInputStructureFileButton.UseVisualStyleBackColor = false;
            this.chooseInputStructureFileButton.Click += new System.EventHandler(this.chooseInputStructureFileButton_Click);
            // 
            // inputStructureFileTextBox
            // 
            resources.ApplyResources(this.inputStructureFileTextBox, "inputStructureFileTextBox");
            this.inputStructureFileTextBox.Name = "inputStructureFileTextBox";
            this.inputStructureFileTextBox.TextChanged += new System.EventHandler(this.inputStructureFileTextBox_TextChanged);
            // 
            // inputStructureFileLabel
            // 
            resources.ApplyResources(this.inputStructureFileLabel, "inputStructureFileLabel");
            this.inputStructureFileLabel.Name = "inputStructureFileLabel";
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
            // openFileDialog
            // 
            resources.ApplyResources(this.openFileDialog, "openFileDialog");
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
            // saveFileDialog
            // 
            resources.ApplyResources(this.saveFileDialog, "saveFileDialog");
            // 
            // panelHeader
            // 
            resources.ApplyResources(this.panelHeader, "panelHeader");
            this.panelHeader.BackColor = System.Drawing.Color.FromArgb(244, 155, 0);
            this.panelHeader.Controls.Add(this.labelHeader);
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
            // connectEFT
            // 
            this.connectEFT.ImpersonateUserName = null;
            this.connectEFT.LoggingHandler = null;
            this.connectEFT.Mandant = "MANDANT_PLACEHOLDER";
            this.connectEFT.Password = "PASSWORD_PLACEHOLDER";
            this.connectEFT.ProxyAddress = null;
            this.connectEFT.SecureId = null;
            this.connectEFT.Username = "demo@demo.example";
            // 
            // EFTTransForm
            // 
            this.AcceptButton = this.closeButton;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.closeButton;
            this.Controls.Add(this.panelHeader);
            this.Controls.Add(this.statusGroupBox);
            this.Controls.Add(this.outputGroupBox);
            this.Controls.Add(this.sourceGroupBox);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.controlButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "EFTTransForm";
            this.ShowInTaskbar = false;
            this.Closing += new System.ComponentModel.CancelEventHandler(this.TransForm_Closing);
            this.TextChanged += new System.EventHandler(this.TransForm_TextChanged);
            this.sourceGroupBox.ResumeLayout(false);
            this.sourceGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.maxReimbCountNumUpDown)).EndInit();
            this.outputGroupBox.ResumeLayout(false);
            this.outputGroupBox.PerformLayout();
            this.statusGroupBox.ResumeLayout(false);
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
