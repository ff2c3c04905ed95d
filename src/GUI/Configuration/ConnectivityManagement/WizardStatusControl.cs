/*
 * Shows the progress of a connector configuration run: a marquee progress bar, a stop button and a
 * message list fed by connector events. OnConnectorCallBack, exposed as CallBackHandler, turns
 * each ConnectorEvent into a new or updated StatusMessage. It passes that message to the list
 * through Invoke, because the shared modifyMessage field is read by messageAppender or
 * messageUpdater on the UI thread. StartStop(true) begins a run and clears earlier messages, and
 * the ConfigEnd event ends it. ShowFinishMessages then picks a closing notice from
 * keyPackSentRequired.
 */
using System;
using System.Windows.Forms;
using FIBUExport.Connectivity;
using FIBUExport.Common;
using FIBUExport.Configuration;
using FIBUExport.Resources;

namespace FIBUGUI.GUI.Configuration.ConnectivityManagement
{
    public partial class WizardStatusControl : UserControl
    {
        /// <summary>
        /// Set by a successful ConfigSent; cleared by a successful KeyPackConfigSent or by
        /// StartStop(true).
        /// </summary>
        private bool keyPackSentRequired;
        /// <summary>
        /// Message of the step in progress; ConfigStart and KeyPackConfigStart create it, and the
        /// Sent events and the stop button change it in place.
        /// </summary>
        private StatusMessage statusMsg;
        /// <summary>
        /// Hand-off slot for messageAppender and messageUpdater, which take no arguments so that
        /// they fit MethodInvoker.
        /// </summary>
        private FIBUExport.Common.MessageObject modifyMessage;
        private ConnectorCallBack callBackHandler;
        /// <summary>
        /// Delegate the owner sets to abort connector creation; the stop button calls it only if it
        /// is set.
        /// </summary>
        public ConnectorCreationAbortion AbortionHandler;

        private delegate void StartStopCallBack(bool isStart);
        
        public  WizardStatusControl()
        {
            this.InitializeComponent();
            // Bound once here, so CallBackHandler returns the same delegate for every run.
            this.callBackHandler += new ConnectorCallBack(this.OnConnectorCallBack);
        }

        // Properties

        /// <summary>
        /// Callback Handler
        /// </summary>
        public ConnectorCallBack CallBackHandler
        {
            get
            {
                return this.callBackHandler;
            }
        }

        // Methods

        private void messageAppender()
        {
            this.messageControl.AddMessage(this.modifyMessage);
        }

        private void messageUpdater()
        {
            this.messageControl.UpdateMessage(this.modifyMessage);
        }

        public void setModifyMessage(FIBUExport.Common.MessageObject message)
        {
            this.modifyMessage = message;
        }

        public void StartStop(bool isStart)
        {
            // Also called from OnConnectorCallBack on ConfigEnd, possibly off the UI thread;
            // Invoke re-enters this method on the UI thread and waits for it.
            if (this.InvokeRequired)
            {
                StartStopCallBack cb = new StartStopCallBack(this.StartStop);
                this.Invoke(cb, new object[] { isStart });
            }
            else
            {
                this.stopButton.Enabled = isStart;

                if (isStart)
                {
                    // Reset so that a flag left over from an earlier run does not change this
                    // run's finish notice.
                    this.keyPackSentRequired = false;
                    this.messageControl.Clear();
                    this.progressBar.Style = ProgressBarStyle.Marquee;
                    this.messageControl.AddMessage(new StatusMessage(Classification.Processing, Resource.GetString("S858"), Resource.GetString("S859")));                    
                }
                else
                {
                    this.progressBar.Style = ProgressBarStyle.Blocks;
                }
            }
        }

        /// <summary>
        /// Eventhandler for stopping the configuration of a connector.
        /// Writes a warning to the message list.
        /// </summary>
        /// <param name="sender">Button stop</param>
        /// <param name="e">EventArguments</param>
        private void stopButton_Click(object sender, EventArgs e)
        {
            if (this.AbortionHandler != null)
            {
                // The abort delegate runs first; the current step message is then turned into a
                // warning and stamped with the stop time.
                this.AbortionHandler.Invoke();
            }

            this.statusMsg.Classification = Classification.Warning;
            this.statusMsg.Title = Resource.GetString("S858");
            this.statusMsg.Message = Resource.GetString("S862");
            this.statusMsg.EndTime = DateTime.Now;
            this.messageControl.UpdateMessage(this.statusMsg);
        }

        private void OnConnectorCallBack(ConnectorEvent e, object ctx)
        {
            MethodInvoker addMessage = new MethodInvoker(this.messageAppender);
            MethodInvoker updateMessage = new MethodInvoker(this.messageUpdater);

            // Each Sent case edits the statusMsg created by the latest Start case, so a Start
            // event has to come before its Sent event. Events not listed here are ignored.
            switch (e)
            {
                case ConnectorEvent.ConfigStart:
                    this.statusMsg = new StatusMessage(Classification.Processing, Resource.GetString("S863"), Resource.GetString("S864"), DateTime.Now);
                    this.setModifyMessage(this.statusMsg);

                    // Invoke is synchronous, so the message list has read modifyMessage before the
                    // next event can overwrite it.
                    this.Invoke(addMessage);

                    break;
                case ConnectorEvent.ConfigSent:
                    // ctx carries the success flag; Convert.ToBoolean treats a null ctx as false,
                    // so null counts as a failure.
                    if (Convert.ToBoolean(ctx))
                    {
                        // After a successful config send, a key pack is still outstanding until
                        // KeyPackConfigSent succeeds.
                        this.keyPackSentRequired = true;
                        this.statusMsg.Classification = Classification.Information;
                        this.statusMsg.Message = Resource.GetString("S867");
                    }
                    else
                    {
                        this.statusMsg.Classification = Classification.Warning;
                        this.statusMsg.Message = Resource.GetString("S868");
                    }
                    this.statusMsg.Title = Resource.GetString("S863");
                    this.statusMsg.EndTime = DateTime.Now;
                    this.setModifyMessage(this.statusMsg);
                    this.Invoke(updateMessage);
                    break;
                case ConnectorEvent.KeyPackConfigStart:
                    this.statusMsg = new StatusMessage(Classification.Processing, Resource.GetString("S865"), Resource.GetString("S866"), DateTime.Now);
                    this.setModifyMessage(this.statusMsg);
                    this.Invoke(addMessage);
                    break;
                case ConnectorEvent.KeyPackConfigSent:
                    if (Convert.ToBoolean(ctx))
                    {                        
                        this.keyPackSentRequired = false;
                        this.statusMsg.Classification = Classification.Information;
                        this.statusMsg.Message = Resource.GetString("S867");
                    }
                    else
                    {
                        this.statusMsg.Classification = Classification.Warning;
                        this.statusMsg.Message = Resource.GetString("S868");
                    }
                    this.statusMsg.Title = Resource.GetString("S865");
                    this.statusMsg.EndTime = DateTime.Now;
                    this.setModifyMessage(this.statusMsg);
                    this.Invoke(updateMessage);
                    break;
                case ConnectorEvent.ConfigEnd:
                    // Stops the marquee and disables the stop button before the closing message is
                    // added.
                    this.StartStop(false);
                    StatusMessage doneMsg;

                    if (Convert.ToBoolean(ctx))
                    {
                        // The closing message is a new entry rather than an update of statusMsg,
                        // so the step messages stay in the list.
                        doneMsg = new StatusMessage(Classification.Information, Resource.GetString("S858"), Resource.GetString("S860"));
                    }
                    else
                    {
                        doneMsg = new StatusMessage(Classification.Warning, Resource.GetString("S858"), Resource.GetString("S861"));
                    }
                    doneMsg.EndTime = DateTime.Now;
                    this.setModifyMessage(doneMsg);
                    this.Invoke(addMessage);

                    break;
            }
       }

        /// <summary>
        /// Does nothing while the control is hidden. Shows the S869 notice if keyPackSentRequired
        /// is still set; otherwise it shows the S860 text that a successful ConfigEnd also adds.
        /// </summary>
        public void ShowFinishMessages()
        {
            if (this.Visible)
            {
                if (this.keyPackSentRequired == true)
                {                    
                    MessageBox.Show(Resource.GetString("S869"), Resource.GetString("S264"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show(Resource.GetString("S860"), Resource.GetString("S264"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }
    }
}
