/*
 * Runs a RAF collector in the background from a Windows Forms dialog and shows its messages and
 * file progress. On load the form picks a working directory from configuration, makes it the
 * process's current directory, builds the collector over XML data access, and routes the
 * collector's message and progress events to the message list and progress bar. The control button
 * starts the collector on a long-running task and then acts as a Stop button; a continuation
 * reports any fault and puts the buttons back in their idle state. Collector events and the
 * continuation arrive off the UI thread, so each UI update method passes itself to the UI thread
 * with Invoke before it touches a control. Load must run before a start, because the collector is
 * only created there.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Abrantix.EP2.RafCollector.Module;
using Abrantix.EP2.RafCollector.Module.Contracts;
using Abrantix.EP2.RafCollector.Module.DataAccess.Xml;
using FIBUExport.Common;
using FIBUExport.Configuration;
using FIBUExport.Resources;
using FIBUExport.Transformation.Export;
using FIBUGUI.GUI.Misc;
using FIBUGUI.MessageControl;

namespace FIBUGUI.GUI.Export.RAF
{

    public class RAFTransForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Set from inside the task to the thread that runs the collector, and kept after the run
        /// ends; the Closing handler reads it to decide whether to ask for confirmation.
        /// </summary>
        private Thread transformThread;
        MessageObject modifyMessage;
        FIBUExport.Transformation.Export.Export export;
        /// <summary>
        /// Created in the Load handler, so it is null until the form has loaded.
        /// </summary>
        private Abrantix.EP2.RafCollector.Module.RafCollector rafCollector;
        /// <summary>
        /// A new source is made for each run. The Stop branch can only be reached after
        /// ControlStartStop(true) has run on the UI thread just before this field is assigned, so
        /// the field is set by then.
        /// </summary>
        private CancellationTokenSource cancellationTokenSource;
        private System.ComponentModel.IContainer components = null;

        public RAFTransForm()
        {

            InitializeComponent();
            export = ExportHelper.Instance.getExportInstance();

            var actualPath = MasterConfiguration.Instance.FibuPath.ACTUAL_FULL_PATH;
            this.labelHeader.Text = this.Text;
            // Right-aligns the header label and lifts it 3 pixels: for a form 500 wide and a label
            // 120 wide, X = 500 - 120 - 6 = 374.
            this.labelHeader.Location = new Point { X = this.Width - labelHeader.Width - 6, Y = this.labelHeader.Location.Y - 3 };
        }

        #region Events
        private void controlButton_Click(object sender, EventArgs e)
        {
            // While a run is active (Close disabled) the button is its Stop button.
            if (!closeButton.Enabled)
            {
                // Cancel only signals the token that Run received. The buttons are reset by the
                // continuation once the task finishes.
                cancellationTokenSource.Cancel();
                return;
            }
            try
            {
                // The UI switches to the running state before the task exists, which disables
                // Close, so the next click on this button takes the Stop branch.
                ControlStartStop(true);
                cancellationTokenSource = new CancellationTokenSource();
                // If the token is already cancelled when StartNew is called, the task never runs.
                // The lambda ignores ct and reads the field directly. The run gets a thread of its
                // own, kept in transformThread for the close prompt.
                var task = Task.Factory.StartNew((ct) =>
                {
                    transformThread = Thread.CurrentThread;
                    rafCollector.Run(cancellationTokenSource.Token);
                }, cancellationTokenSource.Token, cancellationTokenSource.Token, TaskCreationOptions.LongRunning, TaskScheduler.Default);

                // The continuation runs whether the task faulted, was cancelled or completed, and
                // it is not scheduled on the UI thread. This is why ControlStartStop and
                // AppendMessage marshal through Invoke.
                task.ContinueWith(b =>
                {
                    // If Run throws OperationCanceledException for this token, the task ends
                    // Canceled rather than Faulted, so a stop adds no error entry. Only the first
                    // inner exception's message is shown.
                    bool taskFailed = task.IsFaulted;
                    if (taskFailed)
                        AppendMessage(new MessageObject(Classification.Error, "RAF-Kollektor", task.Exception.InnerException.Message));
                    ControlStartStop(false);
                });
            }
            catch (Exception ex)
            {
                // This catch handles only failures while starting the task; exceptions thrown by
                // Run reach the continuation.
                AppendMessage(new MessageObject(Classification.Error, "RAF-Kollektor", ex.Message));
                ControlStartStop(false);
            }
        }

        private void TransForm_Closing(object sender, CancelEventArgs e)
        {
            // IsAlive excludes a run that has already ended, so closing after a finished run asks
            // nothing.
            if (transformThread != null && transformThread.IsAlive)
            {
                ProgressBarStartStopp(false);
                if (MessageBox.Show(FIBUExport.Resources.Resource.GetString("S003"), FIBUExport.Resources.Resource.GetString("S505"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    // Keeps the form open and restores the marquee that was stopped while the
                    // dialog was shown.
                    e.Cancel = true;
                    ProgressBarStartStopp(true);
                    return;
                }
                transformThread.Abort();
            }
        }

        #endregion Events

        #region Methods
        /// <summary>
        /// Called from the collector's progress event on its worker thread. Invoke is synchronous,
        /// so the collector waits until the bar has been updated.
        /// </summary>
        private void UpdateProgress(int currentFileCount, int totalFileCount)
        {
            if(this.InvokeRequired)
            {
                this.Invoke(new Action(() => UpdateProgress(currentFileCount, totalFileCount)));
                return;
            }

            // Clamps a count past the total, so a report of 12 of 10 shows as 10 of 10.
            if (currentFileCount > totalFileCount)
                currentFileCount = totalFileCount;

            // ProgressBar throws when Value is set above Maximum, so the order of the two
            // assignments depends on the old maximum. With Maximum 100 and 150 of 200, Maximum is
            // raised to 200 first and then Value is set to 150.
            if (currentFileCount <= progressBar.Maximum)
            {
                progressBar.Value = currentFileCount;
                progressBar.Maximum = totalFileCount;
            }
            else
            {
                progressBar.Maximum = totalFileCount;
                progressBar.Value = currentFileCount;
            }
        }

        private delegate void ControlStartStopCallBack(bool isStart);

        /// <summary>
        /// Toggles the running and idle states. The enabled state of closeButton serves as the
        /// running flag that controlButton_Click checks.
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
                if (isStart)
                {
                    this.controlButton.Text = Resource.GetString("S487");
                    this.controlButton.Image = global::FIBUGUI.Properties.Resources.media_stop_red_24;
                    this.closeButton.Enabled = false;
                }
                else
                {
                    this.controlButton.Text = Resource.GetString("S279");
                    this.controlButton.Image = global::FIBUGUI.Properties.Resources.media_play_green;
                    this.closeButton.Enabled = true;
                    // Going idle returns the bar to Blocks style and brings back a minimized
                    // window, so the result is visible.
                    ProgressBarStartStopp(false);
                    if (this.WindowState == FormWindowState.Minimized)
                    {
                        Show();
                        this.WindowState = FormWindowState.Normal;
                    }
                }
            }
        }

        private delegate void ProgrressBarStartStoppCallBack(bool isStart);

        /// <summary>
        /// Marquee shows indefinite activity; Blocks shows the Value set by UpdateProgress.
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
                {
                    this.progressBar.Style = ProgressBarStyle.Marquee;
                }
                else
                {
                    this.progressBar.Style = ProgressBarStyle.Blocks;
                }
            }
        }


        #region messageMethods

        /// <summary>
        /// Marked obsolete as an error, so any call to this member fails to compile; messages go
        /// through AppendMessage.
        /// </summary>
        [Obsolete("Use AppendMessage instead", true)]
        private void messageAppender()
        {
            this.messageControl.AddMessage(modifyMessage);
        }

        /// <summary>
        /// Callers on other threads block inside Invoke until the message has been added to the
        /// list.
        /// </summary>
        private void AppendMessage(MessageObject message)
        {
            if(this.InvokeRequired)
            {
                this.Invoke(new Action(() => AppendMessage(message)));
                return;
            }

            this.messageControl.AddMessage(message);
        }

        /// <summary>
        /// Uses the same marshalling as AppendMessage, but passes the message to the control's
        /// UpdateMessage.
        /// </summary>
        private void UpdateMessage(MessageObject message)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() => UpdateMessage(message)));
                return;
            }
            this.messageControl.UpdateMessage(message);
        }

        private delegate void delegateVersionedFilename();
        [Obsolete("Use UpdateMessage instead", true)]
        private void messageUpdater()
        {
            this.messageControl.UpdateMessage(modifyMessage);
        }

        [Obsolete("", true)]
        public void setModifyMessage(MessageObject message)
        {
            modifyMessage = message;
        }

        /// <summary>
        /// Dispatches on the runtime type of the message; a message of any other type does nothing
        /// when its detail button is clicked.
        /// </summary>
        private void messageControl_DetailButtonClicked(object sender, FIBUGUI.MessageControl.DetailEventArgs e)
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

        #endregion messageMethods

        #endregion Methods

        private void RAFTransForm_Load(object sender, EventArgs e)
        {
            // An empty setting keeps the current directory, "." means the directory of the
            // executing assembly, and any other value is used exactly as configured.
            string workingPath = MasterConfiguration.Instance.FibuPath.RAF_PATH;
            if (string.IsNullOrEmpty(workingPath))
            {
                workingPath = Environment.CurrentDirectory;
            }
            else if (workingPath == ".")
            {
                workingPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            }
            if (!Directory.Exists(workingPath))
                throw new ApplicationException($"Could not find working directory '{workingPath}'.");

            // Changes the current directory for the whole process, so it affects every relative
            // path resolved afterwards, not just those used by this form.
            Environment.CurrentDirectory = workingPath;

            IRafCollectorDataAccess rafDataAccess = new XmlDataAccess();

            rafCollector = new Abrantix.EP2.RafCollector.Module.RafCollector(rafDataAccess);
            // Raised on the collector's thread; the title carries the severity name, for example
            // "RAF-Kollektor Warning".
            rafCollector.OnMessage += (messageSender, messageArgs) =>
            {
                StatusMessage mt = new StatusMessage(getClassification(messageArgs.Severity), $"RAF-Kollektor {messageArgs.Severity}", messageArgs.Message);
                AppendMessage(mt);

            };
            rafCollector.OnProgress += (progressSender, progressArgs) =>
            {
                UpdateProgress(progressArgs.CompletedFileCount, progressArgs.TotalFileCount);
            };
        }

        /// <summary>
        /// Severities Error and Exception both map to Error. Any unlisted severity
        /// yields Information.
        /// </summary>
        private Classification getClassification(MessageSeverity e)
        {
            switch (e)
            {
                case MessageSeverity.Information:
                    return Classification.Information;
                case MessageSeverity.Error:
                    return Classification.Error;
                case MessageSeverity.Warning:
                    return Classification.Warning;
                case MessageSeverity.Exception:
                    return Classification.Error;
                default:
                    return Classification.Information;
            }

        }

        /// <summary>
        /// Disposes the designer container when managed resources are being released, then disposes
        /// the base form.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RAFTransForm));
            this.controlButton = new FIBUGUI.CustomControls.AppButton();
            this.closeButton = new FIBUGUI.CustomControls.AppButton();
            this.statusGroupBox = new System.Windows.Forms.GroupBox();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.messageControl = new FIBUGUI.MessageControl.MessageControl();
            this.panelHeader = new FIBUGUI.CustomControls.AppPanel();
            this.labelHeader = new FIBUGUI.CustomControls.AppLabel();
            this.statusGroupBox.SuspendLayout();
            this.panelHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // controlButton
            // 
            resources.ApplyResources(this.controlButton, "controlButton");
            this.controlButton.FlatAppearance.BorderColor = System.Drawing.Color.RoyalBlue;
            this.controlButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightBlue;
            this.controlButton.Name = "controlButton";
            this.controlButton.UseVisualStyleBackColor = true;
            this.controlButton.Click += new System.EventHandler(this.controlButton_Click);
            // 
            // closeButton
            // 
            resources.ApplyResources(this.closeButton, "closeButton");
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.FlatAppearance.BorderColor = System.Drawing.Color.RoyalBlue;
            this.closeButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightBlue;
            this.closeButton.Name = "closeButton";
            this.closeButton.UseVisualStyleBackColor = true;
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
            this.labelHeader.ForeColor = System.Drawing.Color.AliceBlue;
            this.labelHeader.Name = "labelHeader";
            // 
            // RAFTransForm
            // 
            this.AcceptButton = this.closeButton;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::FIBUGUI.Properties.Resources.BackgroundImage3;
            this.CancelButton = this.closeButton;
            this.Controls.Add(this.panelHeader);
            this.Controls.Add(this.statusGroupBox);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.controlButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "RAFTransForm";
            this.ShowInTaskbar = false;
            this.Closing += new System.ComponentModel.CancelEventHandler(this.TransForm_Closing);
            this.Load += new System.EventHandler(this.RAFTransForm_Load);
            this.statusGroupBox.ResumeLayout(false);
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion Windows Form Designer generated code

        private CustomControls.AppButton controlButton;
        /// <summary>
        /// Serves as both AcceptButton and CancelButton with DialogResult.Cancel, so Enter and
        /// Escape close the dialog while the button is enabled.
        /// </summary>
        private FIBUGUI.CustomControls.AppButton closeButton;
        private System.Windows.Forms.GroupBox statusGroupBox;
        private FIBUGUI.MessageControl.MessageControl messageControl;
        private System.Windows.Forms.ProgressBar progressBar;
        private CustomControls.AppPanel panelHeader;
        private CustomControls.AppLabel labelHeader;
    }
}
