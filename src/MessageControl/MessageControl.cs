/*
 * Shows message objects as rows of a grid bound to an in-memory Messages table keyed by message
 * Id. Callers add, update, delete or clear rows by Id. The grid's row events fill in the Details2
 * link text and turn Duration into short text. A click on that link hands the stored MessageObject
 * to DetailButtonClicked subscribers. setLayout shows or hides columns for a given form, and Print
 * sends the grid to its print document.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Janus.Windows.GridEX;
using FIBUExport.Common;
using FIBUExport.Resources;

namespace FIBUGUI.MessageControl
{
    /// <summary>
    /// Description of MessageControl.
    /// </summary>
    public partial class MessageControl : System.Windows.Forms.UserControl
    {
      	private bool eventLog;

        /// <summary>
        /// Raised from a link click on a collection, process or create message; with no subscriber
        /// the click does nothing.
        /// </summary>
        public event DetailButtonEventHandler DetailButtonClicked;
    	public delegate void DetailButtonEventHandler (object sender, DetailEventArgs e);
    	   	
        public MessageControl()
        {
         	InitializeComponent();
        }

        /// <summary>
        /// New rows are inserted at index 0, so the newest message is listed first. Id is the
        /// table's primary key, so adding a message whose Id is already present makes the table
        /// throw.
        /// </summary>
        public void AddMessage(MessageObject message)
        {
        	DataRow row = this.messagesDataTable.NewRow();

            LogMessage logMessage = null;
            if (message is LogMessage)
            {
                logMessage = (LogMessage)message;
            }
            row["Id"] = message.Id;
            row["Type"] = message.GetType().Name;
            row["Classification"] = message.Classification;
            row["Title"] = message.Title;
            row["Message"] = message.Message;
            // Log messages are stamped with their event time, all others with their creation time.
            row["TimeStamp"] = logMessage != null ? logMessage.EventTime : message.CreationTime;
            row["Duration"] = message.DurationGet;
            // The object itself is kept in the row so a link click can pass it on without another
            // lookup.
            row["MessageObject"] = message;

            this.messagesDataTable.Rows.InsertAt(row, 0);
        }

        public void UpdateMessage(MessageObject message)
        {
            // Finds the row by primary key; a message that is not in the table is ignored rather
            // than added.
            DataRow row = this.messagesDataTable.Rows.Find(message.Id);
            if (row != null)
            {
                row["Type"] = message.GetType().Name;
                row["Classification"] = message.Classification;
                row["Title"] = message.Title;
                row["Message"] = message.Message;
                row["TimeStamp"] = message.CreationTime;
                row["Duration"] = message.DurationGet;
                row["MessageObject"] = message;
            }
        }

        public void DeleteMessage(Guid id)
        {
            // An Id that has no row is ignored.
            DataRow row = this.messagesDataTable.Rows.Find(id);
            if (row != null)
            {
                row.Delete();
            }
        }

        public void Clear()
        {
            this.messagesDataTable.Clear();
        }

        /// <summary>
        /// Runs for each row the grid loads. A call from another thread is re-sent to the control's
        /// thread through Invoke, nothing is done while the control is disposing, and any exception
        /// is swallowed so one row cannot stop loading.
        /// </summary>
        private void gridEX_LoadingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
        {		
        	try {

        	if (!this.Disposing) {
        		
	            if (this.InvokeRequired)
	            {
	                this.Invoke(new Janus.Windows.GridEX.RowLoadEventHandler(gridEX_LoadingRow), new object[] { sender, e});
	            } else {
		            // Only data records get link text, chosen by the stored type name; other row
		            // types are left as they are.
		            if (e.Row.RowType == RowType.Record)
		            {
		                string messageType = ((System.Data.DataRowView)(e.Row.DataRow)).Row["Type"] as string;
		
		                // show detail button in case of important messages
		                if ((messageType == typeof(CollectionMessage).Name) ||
		                    (messageType == typeof(ProcessMessage).Name))
		                {
		                    e.Row.Cells["Details2"].Text = "Details";
		                }
		                
		                // show detail button in case of important messages
		                if (messageType == typeof(CreateMessage).Name)
		                {
		                	e.Row.Cells["Details2"].Text = Resource.GetString("S1023");
		                }		                
		            }			                              			
	            }
         	}        	
        	} catch(Exception) {}
        }

        void gridEX_LinkClicked(object sender, Janus.Windows.GridEX.ColumnActionEventArgs e)
        {
            // The message is taken from the row that GetRow returns, not from the event arguments.
            GridEXRow gridRow = this.gridEX.GetRow();

            // Get clicked message
            string messageType = gridRow.Cells["Type"].Value as string;
            if (messageType != null)
            {
                if ((messageType == typeof(CollectionMessage).Name) ||
                    (messageType == typeof(ProcessMessage).Name))
                {
                    if (this.DetailButtonClicked != null)
                    {
                        // The as cast gives null for anything that is not a MessageObject, and
                        // then no event is raised.
                        MessageObject message = ((System.Data.DataRowView)gridRow.DataRow).Row["MessageObject"] as MessageObject;
                        if (message != null)
                        {
                            this.DetailButtonClicked.Invoke(this, new DetailEventArgs(message));
                            return;
                        }
                    }
                }                              
                else if (messageType == typeof(CreateMessage).Name)
                {
                    if (this.DetailButtonClicked != null)
                    {
                        MessageObject message = ((System.Data.DataRowView)gridRow.DataRow).Row["MessageObject"] as MessageObject;
                        if (message != null)
                        {
                            this.DetailButtonClicked.Invoke(this, new DetailEventArgs(message));
                        }
                    }                	
                }
            }
        }

        /// <summary>
        /// Shows the TimeSpan in its largest fitting unit by formatting a DateTime built from its
        /// ticks: 1 h 30 min gives "1:30 h", 90 s gives "1:30 min", 5.2 s gives "05 s", 0.4 s gives
        /// "&lt; 1 s", and zero leaves the cell empty.
        /// </summary>
        void gridEX_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
        {
            TimeSpan duration = (TimeSpan)e.Row.Cells["Duration"].Value;
            if (duration == TimeSpan.Zero)
            {
                e.Row.Cells["Duration"].Text = string.Empty;
            }
            else if (duration.Hours >= 1)
            {
                e.Row.Cells["Duration"].Text = string.Format("{0:H:mm} h", new DateTime(duration.Ticks));
            }
            else if (duration.Minutes >= 1)
            {
                e.Row.Cells["Duration"].Text = string.Format("{0:m:ss} min", new DateTime(duration.Ticks));
            }
            else if (duration.Seconds >= 1)
            {
                e.Row.Cells["Duration"].Text = string.Format("{0:ss} s", new DateTime(duration.Ticks));
            }
            else
            {
                e.Row.Cells["Duration"].Text = "< 1 s";
            }
        }
        /// <summary>
        /// Picks columns by the form's Name: the import-export form hides TimeStamp and Duration
        /// and shows Details2, the info form hides Details2, and any other name leaves the layout
        /// unchanged.
        /// </summary>
        public void setLayout(Form form)       
        {
        	//import export form layout
        	if (form.Name == "ImportExportForm")
        	{
                gridEX.RootTable.Columns["TimeStamp"].Visible = false;
                gridEX.RootTable.Columns["Duration"].Visible = false;
                gridEX.RootTable.Columns["Details2"].Visible = true;
        	}
        	//info form layout
            if (form.Name == "InfoForm")
            {
                gridEX.RootTable.Columns["Details2"].Visible = false;
            }
        }
        
        /// <summary>
        /// Prints through the print document that the designer code binds to this grid.
        /// </summary>
        public void Print()
        {
        	this.gridEXPrintDocument.Print();
        }

        public bool EventLog
        {
        	get { return this.eventLog; }
        	set { this.eventLog = value; }
        }
    }

    /// <summary>
    /// Event data for DetailButtonClicked, carrying the message whose link was clicked.
    /// </summary>
    public class DetailEventArgs : System.EventArgs
    {
    	private MessageObject message;
    	
    	public DetailEventArgs(MessageObject message)
    	{
    		this.message = message;
    	}
    	
    	public MessageObject Message
    	{
    		get { return this.message; }
    	}
    }
}
