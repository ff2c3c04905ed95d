/*
 * Collects a bank clearing number, source account, three address lines, three purpose lines, a
 * charge option, a processing date, an input file and an output .dta path, then runs a DTA export
 * on a background thread. Edits to most fields call ValidateForm, which colours missing or invalid
 * fields and enables the start button only when every check passes. The start button runs
 * StartTransformation on a worker thread, which calls transform: ImportDTAData reads the input
 * file, fillFormFields copies the form values into fields, and DTAExport.writeDTA writes the
 * output. The worker puts each status message in the shared modifyMessage slot and then has the UI
 * thread append or update it in the message control. Clicking the start button again while the
 * worker is alive aborts it.
 */
using System;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using FIBUExport.Common;
using FIBUExport.Transformation.Export.DTA;
using FIBUExport.Transformation.Import.DTA;
using FIBUExport.Transformation.Export;
using FIBUExport.Transformation.Import;
using FIBUExport.Configuration;
using FIBUExport.Resources;
using FIBUGUI.Classes;
using System.Reflection;
using System.Resources;

namespace FIBUGUI.GUI.Export.DTA
{
    public partial class DTATransform : Form
    {
        #region Data members

        /// <summary>
        /// Worker thread for the current run; buttonStart_Click checks IsAlive on it to decide
        /// between starting a new run and aborting the current one.
        /// </summary>
        Thread transformThread;
        /// <summary>
        /// Single slot shared by worker and UI thread: the worker stores a message here and then
        /// invokes messageAppender or messageUpdater, which read it on the UI thread.
        /// </summary>
        MessageObject modifyMessage;
        FIBUExport.Transformation.Export.Export export;
        /// <summary>
        /// Set once the user agrees to overwrite the output file, so ValidateForm does not ask
        /// again on every later validation; textBoxOutputFile_Leave clears it.
        /// </summary>
        bool overwritingExportFile = false;

        /// <summary>
        /// Three address lines and three purpose lines, filled by fillFormFields from the matching
        /// text boxes and passed to writeDTA.
        /// </summary>
        private string[] adresseAuftraggeber = new string[3];
        private string[] verwendungszweck = new string[3];
        private string selectedDate;
        private string dtaOutputFile;
        private MethodInvoker callMessageAppender;
        private MethodInvoker callMessageUpdater;
        /// <summary>
        /// The status message that updateStatusMessage changes in place; it is null until
        /// appendStatusMessage has run, so an update must follow an append.
        /// </summary>
        private StatusMessage msg;
        private delegate void ControlStartStopCallBack(bool isStart);
        private delegate void ProgrressBarStartStoppCallBack(bool isStart);

        #endregion

        #region Constructors

        public DTATransform()
        {
            InitializeComponent();
            // LoadForm reads and positions controls, so it must run after InitializeComponent has
            // created them.
            LoadForm();
        }

        #endregion

        #region Used defined methods

        /// <summary>
        /// Method to load the form
        /// </summary>
        private void LoadForm()
        {
            export = ExportHelper.Instance.getExportInstance();
            // The export instance is given a DTA import strategy before any transformation runs.
            export.ImportStrategy = new ImportDTA();

            openFileDialog.InitialDirectory = FibuSyncConfiguration.Instance.Settings.GetImportPath(TransformationType.DTAEXPORT);
            saveFileDialog.InitialDirectory = FibuSyncConfiguration.Instance.Settings.GetExportPath(TransformationType.DTAEXPORT);

            FileVersionHandler handler = new FileVersionHandler();
            // The default output path is the configured DTA export folder plus the export's base
            // file name and ".dta", passed through FileVersionHandler before it is shown.
            textBoxOutputFile.Text = handler.GetVersionedFullFilename(Path.Combine(
                FibuSyncConfiguration.Instance.Settings.GetExportPath(TransformationType.DTAEXPORT), 
                export.FileNameWithoutExtension + ".dta"));

            saveFileDialog.FileName = export.FileNameWithoutExtension + ".dta";

            openFileDialog.Filter = Constants.CSV_FILTER;
            saveFileDialog.Filter = Util.GenericFileFilter(".dta", true);

            labelHeader.Text = this.Text;

            // location right side:
            labelHeader.Location = new System.Drawing.Point(this.Width - labelHeader.Width - 6, labelHeader.Location.Y - 3);

            // Runs once at load so the empty required fields are coloured and the start button
            // starts out disabled.
            ValidateForm();
        }

        private void comboBoxCharge_SelectedIndexChanged(object sender, EventArgs e)
        {
            ValidateForm();
        }

        private void textBox_TextChanged(object sender, EventArgs e)
        {
            ValidateForm();
        }

        private void textBoxOutputFile_Leave(object sender, EventArgs e)
        {
            // Editing the output path invalidates an earlier overwrite answer, so the question is
            // asked again for the new name.
            overwritingExportFile = false;

            ValidateForm();
        }

        /// <summary>
        /// Method to validate the form
        /// </summary>
        private void ValidateForm()
        {
            // Starts true and is cleared by any failing check; its final value becomes
            // buttonStart.Enabled, so true here means every required field passed.
            bool iserror = true;

            // The bank clearing number must be non-blank and pass Util.isNumeric.
            if (this.textBoxBankClearing.Text.Trim().Length == 0 || !Util.isNumeric(this.textBoxBankClearing.Text))
            {
                iserror = false;
                this.textBoxBankClearing.BackColor = Color.MistyRose;
            }
            else
                this.textBoxBankClearing.BackColor = SystemColors.Window;
            
            // The account only passes once every required position of the mask is filled.
            if (!this.textBoxSourceAccount.MaskCompleted)
            {
                iserror = false;
                this.textBoxSourceAccount.BackColor = Color.MistyRose;
            }
            else
                this.textBoxSourceAccount.BackColor = SystemColors.Window;

            if (this.textBoxInputFile.Text.Trim().Length == 0)
            {
                iserror = false;
                this.textBoxInputFile.BackColor = Color.MistyRose;
            }
            else
                this.textBoxInputFile.BackColor = SystemColors.Window;
            
            // All three address lines are required; the purpose lines and the date are not checked
            // here.
            if (this.textBoxAdress1.Text.Trim().Length == 0)
            {
                iserror = false;
                this.textBoxAdress1.BackColor = Color.MistyRose;
            }
            else
                this.textBoxAdress1.BackColor = SystemColors.Window;

            if (this.textBoxAdress2.Text.Trim().Length == 0)
            {
                iserror = false;
                this.textBoxAdress2.BackColor = Color.MistyRose;
            }
            else
                this.textBoxAdress2.BackColor = SystemColors.Window;
            
            if (this.textBoxAdress3.Text.Trim().Length == 0)
            {
                iserror = false;
                this.textBoxAdress3.BackColor = Color.MistyRose;
            }
            else
                this.textBoxAdress3.BackColor = SystemColors.Window;
            
            if (this.textBoxOutputFile.Text.Length > 0)
            {
                try
                {
                    // GetDirectoryName can throw on a malformed path; the catch below then marks
                    // the field instead of letting the exception escape the event handler.
                    if (System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(this.textBoxOutputFile.Text)))
                    {
                        FileVersionHandler handler = new FileVersionHandler();

                        // If the handler returns a different name than the one entered, the user
                        // is asked whether to keep it: No replaces the text with the handler's
                        // name, Yes sets overwritingExportFile so later validations skip the
                        // question.
                        if (handler.GetVersionedFullFilename(this.textBoxOutputFile.Text) != this.textBoxOutputFile.Text)
                        {
                            if (!overwritingExportFile)
                            {
                                if (MessageBox.Show(Resource.GetString("S050"), Resource.GetString("S545"),
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                                    this.textBoxOutputFile.Text = handler.GetVersionedFullFilename(this.textBoxOutputFile.Text);
                                else
                                    overwritingExportFile = true;

                                this.textBoxOutputFile.BackColor = SystemColors.Window;
                            }
                        }
                        else
                            this.textBoxOutputFile.BackColor = SystemColors.Window;
                    }
                    else
                    {
                        // A directory that does not exist fails validation.
                        iserror = false;
						this.textBoxOutputFile.BackColor = Color.MistyRose;
                    }
                    
                }
                catch
                {
					this.textBoxOutputFile.BackColor = Color.MistyRose;
                    iserror = false;
                }
            }
            else
            {
                iserror = false;
                this.textBoxOutputFile.BackColor = Color.MistyRose;
            }

            // A selection is required because writeDTA receives SelectedIndex as the charge
            // option.
            if(this.comboBoxCharge.SelectedIndex < 0)
            {
                iserror = false;
                this.comboBoxCharge.BackColor = Color.MistyRose;
            }
            else
            {
                this.comboBoxCharge.BackColor = SystemColors.Window;
            }

            buttonStart.Enabled = iserror;
        }

        private void buttonInputFile_Click(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                StringBuilder file = new StringBuilder();
                foreach (string s in openFileDialog.FileNames)
                {
                    // Each chosen file is shown by name only, quoted and prefixed with a space;
                    // the transformation later reads openFileDialog.FileName, not this text.
                    file.Append(String.Format(" \"{0}\"", Path.GetFileName(s)));
                }
                this.textBoxInputFile.Text = file.ToString();
            }

            ValidateForm();
        }

        private void buttonOutputFile_Click(object sender, EventArgs e)
        {
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
                this.textBoxOutputFile.Text = saveFileDialog.FileName;

            ValidateForm();
        }

        /// <summary>
        /// Switches the start button between run and stop appearance; when called from the worker
        /// it re-enters itself on the UI thread through Invoke.
        /// </summary>
        private void ControlStartStop(bool isStart)
        {
            if (this.buttonStart.InvokeRequired)
            {
                ControlStartStopCallBack d = new ControlStartStopCallBack(ControlStartStop);
                this.Invoke(d, new object[] { isStart });
            }
            else
            {
                if (isStart)
                {
                    this.buttonStart.Text = Resource.GetString("S487");
                    this.buttonStart.Image = FIBUGUI.Properties.Resources.media_stop_red_24;
                    // Closing is blocked while a run is active.
                    this.buttonClose.Enabled = false;
                }
                else
                {
                    this.buttonStart.Text = Resource.GetString("S279");
                    this.buttonStart.Image = Properties.Resources.media_play_green;
                    this.buttonClose.Enabled = true;
                    // Also returns the progress bar to block style, since the stop path covers
                    // success, failure and abort alike.
                    ProgressBarStartStopp(false);

                    // A window minimised during the run is restored so the user sees the result.
                    if (this.WindowState == FormWindowState.Minimized)
                    {
                        this.Show();
                        this.WindowState = FormWindowState.Normal;
                    }
                }
            }
        }

        /// <summary>
        /// Marquee style shows activity without a known total; Blocks stops the animation. Off the
        /// UI thread the call is re-entered there through Invoke.
        /// </summary>
        private void ProgressBarStartStopp(bool isStart)
        {
            if (this.progressBar.InvokeRequired)
            {
                ProgrressBarStartStoppCallBack d = new ProgrressBarStartStoppCallBack(ProgressBarStartStopp);
                this.Invoke(d, new object[] { isStart });
            }
            else
            {
                if (isStart)
                    this.progressBar.Style = ProgressBarStyle.Marquee;
                else
                    this.progressBar.Style = ProgressBarStyle.Blocks;
            }
        }

        private void buttonStart_Click(object sender, EventArgs e)
        {
            // The same button starts a run when no worker is alive and aborts the running worker
            // otherwise.
            if (transformThread == null || !transformThread.IsAlive)
            {
                this.messageControl.Clear();

                transformThread = new Thread(this.StartTransformation);
                transformThread.Priority = ThreadPriority.BelowNormal;
                // The worker copies the UI culture so Resource.GetString on it returns texts in
                // the same language as the form.
                transformThread.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentUICulture;
                transformThread.Start();
            }
            else
            {
                if (transformThread != null && transformThread.IsAlive)
                    transformThread.Abort();
            }
        }

        private void StartTransformation()
        {
            MethodInvoker callAppender = new MethodInvoker(messageAppender);
            MethodInvoker callUpdater = new MethodInvoker(messageUpdater);

            try
            {
                this.ControlStartStop(true);
                this.setModifyMessage(new StatusMessage(Classification.Information, Resource.GetString("S506"), ""));
                this.Invoke(callAppender);
                ProgressBarStartStopp(true);

                // The full path of the file chosen in the open dialog is used as the input.
                string importFile = this.openFileDialog.FileName;

                this.transform(importFile);

                // msg is the last status message posted by transform; it is turned into a success
                // entry naming the output file.
                msg.Classification = Classification.Success;
                msg.Title = Resource.GetString("S529");
                msg.Message = String.Format(Resource.GetString("S530"), this.dtaOutputFile);
                msg.EndTime = DateTime.Now;
                this.setModifyMessage(msg);
                this.Invoke(callUpdater);

                this.setModifyMessage(new StatusMessage(Classification.Success, Resource.GetString("S508"), Resource.GetString("S507"), DateTime.MinValue));
                this.Invoke(callAppender);
            }
            catch (OutOfMemoryException)
            {
                // Each catch posts its own error message; the general case also writes the full
                // exception text to the log through Util.LogMessage.
                this.setModifyMessage(new StatusMessage(Classification.Error, Resource.GetString("S510"), Resource.GetString("S635")));
                this.Invoke(callAppender);
            }
            catch (ThreadAbortException)
            {
                this.setModifyMessage(new StatusMessage(Classification.Error, Resource.GetString("S510"), Resource.GetString("S509")));
                this.Invoke(callAppender);
            }
            catch (Exception ex)
            {
                this.setModifyMessage(new LogMessage(Classification.Error, Resource.GetString("S511"), Resource.GetString("S514") + ex.Message));
                this.Invoke(callAppender);
                Util.LogMessage(new LogMessage(Classification.Error, Resource.GetString("S513"), Resource.GetString("S514") + ex.ToString()));
            }
            finally
            {
                // Runs on every outcome, including abort, so the buttons and progress bar always
                // return to their idle state.
                this.ControlStartStop(false);
            }
        }

        private void transform(string dataFile)
        {
            // Spaces are stripped from the masked account text before it reaches DTAExport.
            DTAExport dta = new DTAExport(this.textBoxBankClearing.Text, this.textBoxSourceAccount.Text.Replace(" ", ""));
            // These delegates must be set before appendStatusMessage and updateStatusMessage,
            // which pass them to BeginInvoke.
            this.callMessageAppender = new MethodInvoker(messageAppender);
            this.callMessageUpdater = new MethodInvoker(messageUpdater);

            // read data:
            this.appendStatusMessage(Classification.Processing, Resource.GetString("S636"), Resource.GetString("S637"));
            ImportDTAData data = new ImportDTAData();
            data.ReadFile(dataFile);

            // An input with no parsed lines posts an error and throws, so StartTransformation's
            // general catch also reports and logs it and no output is written.
            if (data.ParsedLines.Count == 0)
            {
                string msg = Resource.GetString("S638");
                this.setModifyMessage(new InfoMessage(Classification.Error, Resource.GetString("S639"), msg));
                this.Invoke(this.callMessageAppender);
                throw new Exception(msg);
            }
            
            // Singular or plural wording is chosen from the count: one line selects S601 and S641,
            // any other count selects S599 and S642.
            this.updateStatusMessage(Classification.Success, Resource.GetString("S636"),
                                        String.Format(Resource.GetString("S640"),
                                            data.ParsedLines.Count == 1 ? Resource.GetString("S601") : Resource.GetString("S599"),
                                            data.ParsedLines.Count.ToString(),
                                            data.ParsedLines.Count == 1 ? Resource.GetString("S641") : Resource.GetString("S642")));

            // create dta datafile:
            this.appendStatusMessage(Classification.Processing, Resource.GetString("S023"), Resource.GetString("S318"));
            // The form values are copied into fields right before writing, so the output uses the
            // values present at that moment.
            this.fillFormFields();

            dta.writeDTA(this.dtaOutputFile, data.ParsedLines, 
                            this.adresseAuftraggeber, this.verwendungszweck, this.comboBoxCharge.SelectedIndex, this.selectedDate);
    }

        public void fillFormFields()
        {
            this.dtaOutputFile = this.textBoxOutputFile.Text;
            this.adresseAuftraggeber[0] = this.textBoxAdress1.Text;
            this.adresseAuftraggeber[1] = this.textBoxAdress2.Text;
            this.adresseAuftraggeber[2] = this.textBoxAdress3.Text;
            this.verwendungszweck[0] = this.textBoxPurpose1.Text;
            this.verwendungszweck[1] = this.textBoxPurpose2.Text;
            this.verwendungszweck[2] = this.textBoxPurpose3.Text;
            // The date is formatted as six digits: two-digit year, month and day.
            this.selectedDate = this.dateTimePicker.Value.Date.ToString("yyMMdd");
        }
		#region Message control callback methods

		public void setModifyMessage(MessageObject message)
		{
			this.modifyMessage = message;
		}

        private void messageAppender()
        {
            this.messageControl.AddMessage(this.modifyMessage);
        }

        private void messageUpdater()
        {
            this.messageControl.UpdateMessage(this.modifyMessage);
        }

        private void appendMessage(MessageObject msgObject)
        {
            this.setModifyMessage(msgObject);
            // BeginInvoke returns at once, so the 100 ms pause gives the UI thread time to read
            // modifyMessage before the worker can replace it; the helpers below follow the same
            // pattern.
            this.BeginInvoke(this.callMessageAppender);
            Thread.Sleep(100);
        }

        /// <summary>
        /// Changes the given message object in place, so the control updates the entry it already
        /// shows for that object.
        /// </summary>
        private void updateMessage(MessageObject msgObject, Classification classification, string title, string message)
        {
            msgObject.Classification = classification;
            msgObject.Title = title;
            msgObject.Message = message;
            this.setModifyMessage(msgObject);
            this.BeginInvoke(this.callMessageUpdater);
            Thread.Sleep(100);
        }

        /// <summary>
        /// Methode um die Statusmeldung im Statusbereich zu setzen
        /// </summary>
        /// <param name="classification"></param>
        /// <param name="title"></param>
        /// <param name="message"></param>
        private void appendStatusMessage(Classification classification, string title, string message)
        {
            // Starts a new status entry and keeps it in msg so updateStatusMessage can later
            // change the same entry.
            this.msg = new StatusMessage(classification, title, message);
            this.setModifyMessage(this.msg);
            this.BeginInvoke(this.callMessageAppender);
            Thread.Sleep(100);
        }

        /// <summary>
        /// Methode um die Statusmeldung im Statusbereich zu aktualisieren
        /// </summary>
        /// <param name="classification"></param>
        /// <param name="title"></param>
        /// <param name="message"></param>
        private void updateStatusMessage(Classification classification, string title, string message)
        {
            this.msg.Classification = classification;
            this.msg.Title = title;
            this.msg.Message = message;
            // Setting EndTime marks the entry as finished in the message control.
            this.msg.EndTime = DateTime.Now;
            this.setModifyMessage(this.msg);
            this.BeginInvoke(this.callMessageUpdater);
            Thread.Sleep(100);
        }

        #endregion

        #endregion

    }
}
