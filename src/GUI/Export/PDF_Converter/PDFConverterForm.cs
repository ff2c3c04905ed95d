/*
 * Lets the user pick one or more files (dialog pattern *.zip) and a target path, then hands them
 * to EDocuments on a background thread and lists the resulting files in a message control. The
 * start button either launches a worker running StartTransformation or, if that worker is still
 * alive, aborts it. The worker passes messages to the UI through the shared modifyMessage field:
 * each set is followed by a synchronous Invoke of messageAppender, which reads the field on the UI
 * thread. The button, progress-bar and message-box helpers move themselves onto the UI thread when
 * the worker calls them.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using FIBUExport.Common;
using FIBUExport.Configuration;
using FIBUExport.Resources;
using System.Diagnostics;
using FIBUExport.Connectivity;
using FIBUGUI.GUI.Misc;

namespace FIBUGUI.GUI.Export.PDF_Converter
{
	/// <summary>
	/// Description of PDF_Converter_Form.
	/// </summary>
	public class PDFConverterForm : Form
	{
		#region Attributes	
		/// <summary>
		/// Stays set after the worker ends, so controlButton_Click can check IsAlive to choose
		/// between starting a new run and aborting the current one.
		/// </summary>
		private Thread transformThread = null;
				
		/// <summary>
		/// Single hand-off slot with no locking; it holds up only because each Invoke blocks until
		/// the UI thread has read the value, before the next value is set.
		/// </summary>
		private MessageObject modifyMessage = null;
		
		/// <summary>
		/// Full paths copied from the dialog on each click and read by the worker thread.
		/// </summary>
		private string[] inputFiles;
					
		/// <summary>
		/// Output text box contents at click time, given to EDocuments as its target.
		/// </summary>
		private string outputFile = string.Empty;

		#endregion
		
		#region Contructor
		/// <summary>
		/// Instantiate Component
		/// </summary>
		public PDFConverterForm()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
	        
			// The input box is still empty here, so the start button begins disabled and the input
			// box tinted.
			ValidateForm();
			
			outputFileTextBox.Text = MasterConfiguration.Instance.FibuPath.RECEIPT_PATH;
		}
		#endregion
		
		#region Methods
		
		/// <summary>
		/// Starts Transformthread with Parsing Prozess
		/// </summary>
		private void StartTransformation()
		{
			MethodInvoker appendMessage = new MethodInvoker(messageAppender);
			try
			{
				// Switches the button to its stop state first, so a second click during the run
				// aborts instead of starting again.
				ControlStartStop(true);
				
				setModifyMessage(new StatusMessage(Classification.Information, Resource.GetString("S506"), string.Empty));
				
				// Blocks the worker until messageAppender has shown the status message.
				Invoke(appendMessage);

				ProgressBarStartStopp(true);

				// Every selected file is added before AllFiles and Folder are read.
				EDocuments doc = new EDocuments(EDocType.Receipt, outputFile);
				foreach(var inputFile in inputFiles)
				{
					doc.AddReceivedFile(inputFile);
				}
				
				var files = doc.AllFiles;
				// Caps the messages: with 6 files one summary points at doc.Folder; with 3 files
				// three messages each point at Path.Combine(Folder, name).
				if(files.Count > 5)
				{
					showProcessMessage(Classification.Information, Resource.GetString("S0931"), 
					                   string.Format(Resource.GetString("S1096"), files.Count, doc.Folder),
					                   doc.Folder);	
				}
				else
				{
					foreach(var f in doc.AllFiles)
					{
						var p = Path.Combine(doc.Folder, f);
						showProcessMessage(Classification.Information, Resource.GetString("S0931"), 
						                   string.Format(Resource.GetString("S0932"), f),
						                   p);
					}
				}
				
				Util.LogMessage(new LogMessage(Classification.Success, Resource.GetString("S0931"), 
				                               string.Format(Resource.GetString("S1096"), files.Count, doc.Folder)));
				
				// Final success status, shown through the same set-then-Invoke pair as the start
				// message.
				setModifyMessage(new StatusMessage(FIBUExport.Configuration.Classification.Success, Resource.GetString("S508"), Resource.GetString("S507"), DateTime.MinValue));
				
				Invoke(appendMessage);
			}
			catch (ThreadAbortException)
			{
				// Reached when controlButton_Click aborts the worker; MessageBoxShow moves the
				// dialog onto the UI thread.
				MessageBoxShow(Resource.GetString("S516"),Resource.GetString("S288"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			catch (Exception ex)
			{
				
				// A Yes answer opens ExceptionForm with the caught exception.
				if(MessageBoxShow(Resource.GetString("S263"),Resource.GetString("S517"), MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
				{
					ExceptionForm form = new ExceptionForm();
					
					form.setException(ex);
					form.ShowDialog();
				}
			}
			finally
			{
				// Puts the button, progress bar and close button back into their idle state after
				// success, abort or error alike.
				ControlStartStop(false);
			}
		}
		
		
		void controlButton_Click(object sender, EventArgs e)
		{
			// The start button is only enabled after ValidateForm sees text, which is set only
			// after the dialog returns OK, so FileNames holds the confirmed selection.
			inputFiles = inputFileDialog.FileNames;
			outputFile = outputFileTextBox.Text;
			
			if (transformThread == null || (!transformThread.IsAlive))
			{
				transformThread = new Thread(new ThreadStart(StartTransformation));
				transformThread.Priority = ThreadPriority.BelowNormal;
				// The worker takes the UI thread's culture, so culture-dependent lookups on it
				// give the same results as on the UI thread.
				transformThread.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
				transformThread.Start();
			}
			else
			{
				if (transformThread != null && transformThread.IsAlive == true)
				{
					// Abort raises ThreadAbortException inside StartTransformation, where its
					// catch and finally blocks still run.
					transformThread.Abort();
				}
			}
		}
		
		/// <summary>
		/// Delegat for Invoke
		/// </summary>
		void messageAppender()
		{
			// Must run on the UI thread through Invoke; it reads whatever modifyMessage holds at
			// that moment.
			messageControl.AddMessage(modifyMessage);
		}
		
		/// <summary>
		/// Delegat for Invoke
		/// </summary>
		void messageUpdater()
		{
			messageControl.UpdateMessage(modifyMessage);
		}

		/// <summary>
		/// Wraps the message with a path the message control receives alongside it, then shows it
		/// synchronously like the status messages.
		/// </summary>
		private void showProcessMessage(Classification classification, string title, string message, string processPath)
		{
			setModifyMessage(new ProcessMessage(classification, title, message ,processPath));
			
			Invoke(new MethodInvoker(messageAppender));
		}
		
		/// <summary>
		/// Sets message to be modified
		/// </summary>
		public void setModifyMessage(MessageObject message)
		{
			modifyMessage = message;
		}
		
		/// <summary>
		/// Sets and resets depending GUI-Elements according to ThreadStatus
		/// </summary>
		private delegate void ControlStartStopCallBack(bool isStart);
		/// <summary>
		/// If called from the worker, it re-invokes itself on the UI thread with the same flag; the
		/// else branch then changes the controls.
		/// </summary>
		private void ControlStartStop(bool isStart)
		{
			if (okButton.InvokeRequired)
			{
				ControlStartStopCallBack d = new ControlStartStopCallBack(ControlStartStop);
				
				Invoke(d, new object[] {isStart});
			}
			else
			{
				if (isStart)
				{
					okButton.Text = Resource.GetString("S487");
					okButton.Image = global::FIBUGUI.Properties.Resources.media_stop_red_24;
					
					cancleButton.Enabled = false;
				}
				else
				{
					okButton.Text = Resource.GetString("S279");
					okButton.Image = global::FIBUGUI.Properties.Resources.media_play_green;
					
					cancleButton.Enabled = true;
					ProgressBarStartStopp(false);
					
					// A minimized form is restored when a run ends, so the result is visible.
					if (WindowState == FormWindowState.Minimized)
					{
						Show();
						WindowState = FormWindowState.Normal;
					}
				}
			}
		}
		
		/// <summary>
		/// Shows DialogMessage Blocking or Threadsafe
		/// </summary>
		private delegate DialogResult MessageBoxShowCallBack(string title, string text, MessageBoxButtons messageBoxButtons, MessageBoxIcon messageBoxIcon);
		/// <summary>
		/// Takes title before text, while MessageBox.Show takes text before caption; on the worker,
		/// Invoke returns the result as object, hence the cast.
		/// </summary>
		private DialogResult MessageBoxShow(string title, string text, MessageBoxButtons messageBoxButtons, MessageBoxIcon messageBoxIcon)
		{
			DialogResult _result;
			
			if (this.InvokeRequired)
			{
				MessageBoxShowCallBack d = new MessageBoxShowCallBack(MessageBoxShow);
				
				_result = (DialogResult)Invoke(d, new object[] {title, text, messageBoxButtons, messageBoxIcon});
			}
			else
			{
				_result = MessageBox.Show(this, text, title, messageBoxButtons, messageBoxIcon);
			}
			
			return _result;
		}
		
		/// <summary>
		/// Captures FileBrowser-Dialog
		/// </summary>
		void inputFileButton_Click(object sender, EventArgs e)
		{			
			if (inputFileDialog.ShowDialog() == DialogResult.OK)
			{

				var fileBuilder = new StringBuilder();
				
				foreach(var file in inputFileDialog.FileNames)
				{
					// Builds a display string such as ` "a.zip" "b.zip"` from file names only;
					// full paths stay in the dialog.
					fileBuilder.Append(string.Format(" \"{0}\"", Path.GetFileName(file)));
				}
				
				inputFilesTextBox.Text = fileBuilder.ToString();
				
				// Refills the output path from configuration only if the user left it blank.
				if(outputFileTextBox.Text.Trim() == "")
				{
					outputFileTextBox.Text = MasterConfiguration.Instance.FibuPath.RECEIPT_PATH;
				}
				
				ValidateForm();
			}
		}

		/// <summary>
		/// Start or Stop the ProgressBar-Segment
		/// </summary>
		private delegate void ProgrressBarStartStoppCallBack(bool isStart);
		/// <summary>
		/// Marquee while running, Blocks when idle; marshals itself to the UI thread like
		/// ControlStartStop.
		/// </summary>
		private void ProgressBarStartStopp(bool isStart)
		{
			if (progressBar.InvokeRequired)
			{
				ProgrressBarStartStoppCallBack d = new ProgrressBarStartStoppCallBack(ProgressBarStartStopp);
				
				Invoke(d, new object[] {isStart});
			}
			else
			{
				if (isStart == true)
				{
					progressBar.Style = ProgressBarStyle.Marquee;
				}
				else
				{
					progressBar.Style = ProgressBarStyle.Blocks;
				}
			}
		}
		
		/// <summary>
		/// Validates that all necessary Files / Folders are provided.
		/// </summary>
		private void ValidateForm()
		{
			// Only the input box is checked; the output path is not validated here, and
			// whitespace-only input counts as empty.
			bool structureIsValid = true;
			
			if (inputFilesTextBox.Text.Trim() == "")
			{
				structureIsValid = false;
				
				inputFilesTextBox.BackColor = Color.MistyRose;
			}
			else
			{
				inputFilesTextBox.BackColor = SystemColors.Window;
			}
			
			if (structureIsValid)
			{
				okButton.Enabled = structureIsValid;
			}
			else
			{
				okButton.Enabled = structureIsValid;
			}
		}
		
		#endregion
		
		#region Designer
		
		private System.ComponentModel.IContainer components = null;
		private FIBUGUI.CustomControls.AppPanel panelHeader;
		private FIBUGUI.CustomControls.AppLabel labelHeader;
		private System.Windows.Forms.GroupBox groupBox;
		private System.Windows.Forms.ProgressBar progressBar;
		private System.Windows.Forms.Label outputFileLabel;
		private System.Windows.Forms.Label inputFileLabel;
		private FIBUGUI.CustomControls.AppButton inputFileButton;
		private System.Windows.Forms.TextBox inputFilesTextBox;
		private System.Windows.Forms.TextBox outputFileTextBox;
		private FIBUGUI.CustomControls.AppButton cancleButton;
		private FIBUGUI.CustomControls.AppButton okButton;
		private System.Windows.Forms.OpenFileDialog inputFileDialog;
		private FIBUGUI.CustomControls.AppButton outputFileButton;
		private FIBUGUI.MessageControl.MessageControl messageControl;
		
		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Designer components are disposed only on an explicit Dispose, not from the finalizer
			// path.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// </summary>
		private void InitializeComponent()
		{
			this.panelHeader = new FIBUGUI.CustomControls.AppPanel();
			this.labelHeader = new FIBUGUI.CustomControls.AppLabel();
			this.groupBox = new System.Windows.Forms.GroupBox();
			this.messageControl = new FIBUGUI.MessageControl.MessageControl();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.outputFileLabel = new System.Windows.Forms.Label();
			this.outputFileButton = new FIBUGUI.CustomControls.AppButton();
			this.inputFileLabel = new System.Windows.Forms.Label();
			this.inputFileButton = new FIBUGUI.CustomControls.AppButton();
			this.inputFilesTextBox = new System.Windows.Forms.TextBox();
			this.outputFileTextBox = new System.Windows.Forms.TextBox();
			this.cancleButton = new FIBUGUI.CustomControls.AppButton();
			this.okButton = new FIBUGUI.CustomControls.AppButton();
			this.inputFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.panelHeader.SuspendLayout();
			this.groupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelHeader
			// 
			this.panelHeader.BackColor = System.Drawing.Color.RoyalBlue;
			this.panelHeader.Controls.Add(this.labelHeader);
			this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelHeader.ForeColor = System.Drawing.Color.AliceBlue;
			this.panelHeader.Location = new System.Drawing.Point(0, 0);
			this.panelHeader.Name = "panelHeader";
			this.panelHeader.Size = new System.Drawing.Size(539, 60);
			this.panelHeader.TabIndex = 33;
			// 
			// labelHeader
			// 
			this.labelHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.labelHeader.AutoSize = true;
			this.labelHeader.BackColor = System.Drawing.Color.Transparent;
			this.labelHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 21.75F);
			this.labelHeader.ForeColor = System.Drawing.Color.White;
			this.labelHeader.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelHeader.Location = new System.Drawing.Point(527, 25);
			this.labelHeader.Name = "labelHeader";
			this.labelHeader.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.labelHeader.Size = new System.Drawing.Size(0, 33);
			this.labelHeader.TabIndex = 3;
			this.labelHeader.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// groupBox
			// 
			this.groupBox.BackColor = System.Drawing.Color.Transparent;
			this.groupBox.Controls.Add(this.messageControl);
			this.groupBox.Controls.Add(this.progressBar);
			this.groupBox.Controls.Add(this.outputFileLabel);
			this.groupBox.Controls.Add(this.outputFileButton);
			this.groupBox.Controls.Add(this.inputFileLabel);
			this.groupBox.Controls.Add(this.inputFileButton);
			this.groupBox.Controls.Add(this.inputFilesTextBox);
			this.groupBox.Controls.Add(this.outputFileTextBox);
			this.groupBox.Location = new System.Drawing.Point(12, 66);
			this.groupBox.Name = "groupBox";
			this.groupBox.Size = new System.Drawing.Size(515, 247);
			this.groupBox.TabIndex = 44;
			this.groupBox.TabStop = false;
			// 
			// messageControl
			// 
			this.messageControl.AutoSize = true;
			this.messageControl.BackColor = System.Drawing.SystemColors.ControlDark;
			this.messageControl.EventLog = false;
			this.messageControl.Location = new System.Drawing.Point(6, 77);
			this.messageControl.Name = "messageControl";
			this.messageControl.Size = new System.Drawing.Size(503, 142);
			this.messageControl.TabIndex = 43;
			// 
			// progressBar
			// 
			this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.progressBar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.progressBar.Location = new System.Drawing.Point(6, 225);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(503, 16);
			this.progressBar.TabIndex = 42;
			// 
			// outputFileLabel
			// 
			this.outputFileLabel.AutoSize = true;
			this.outputFileLabel.BackColor = System.Drawing.Color.Transparent;
			this.outputFileLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.outputFileLabel.Location = new System.Drawing.Point(6, 48);
			this.outputFileLabel.Name = "outputFileLabel";
			this.outputFileLabel.Size = new System.Drawing.Size(95, 20);
			this.outputFileLabel.TabIndex = 36;
			this.outputFileLabel.Text = "PDF Belege";
			// 
			// outputFileButton
			// 
			this.outputFileButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.outputFileButton.BackColor = System.Drawing.Color.White;
			this.outputFileButton.FlatAppearance.BorderColor = System.Drawing.Color.RoyalBlue;
			this.outputFileButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightBlue;
			this.outputFileButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.outputFileButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.outputFileButton.Image = global::FIBUGUI.Properties.Resources.find;
			this.outputFileButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.outputFileButton.Location = new System.Drawing.Point(477, 45);
			this.outputFileButton.Name = "outputFileButton";
			this.outputFileButton.Size = new System.Drawing.Size(32, 20);
			this.outputFileButton.TabIndex = 4;
			this.outputFileButton.UseVisualStyleBackColor = false;
			// 
			// inputFileLabel
			// 
			this.inputFileLabel.AutoSize = true;
			this.inputFileLabel.BackColor = System.Drawing.Color.Transparent;
			this.inputFileLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.inputFileLabel.Location = new System.Drawing.Point(6, 22);
			this.inputFileLabel.Name = "inputFileLabel";
			this.inputFileLabel.Size = new System.Drawing.Size(100, 20);
			this.inputFileLabel.TabIndex = 35;
			this.inputFileLabel.Text = "PDF ZIP-File";
			// 
			// inputFileButton
			// 
			this.inputFileButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.inputFileButton.BackColor = System.Drawing.Color.White;
			this.inputFileButton.FlatAppearance.BorderColor = System.Drawing.Color.RoyalBlue;
			this.inputFileButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightBlue;
			this.inputFileButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.inputFileButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.inputFileButton.Image = global::FIBUGUI.Properties.Resources.find;
			this.inputFileButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.inputFileButton.Location = new System.Drawing.Point(477, 19);
			this.inputFileButton.Name = "inputFileButton";
			this.inputFileButton.Size = new System.Drawing.Size(32, 20);
			this.inputFileButton.TabIndex = 2;
			this.inputFileButton.UseVisualStyleBackColor = false;
			this.inputFileButton.Click += new System.EventHandler(this.inputFileButton_Click);
			// 
			// inputFilesTextBox
			// 
			this.inputFilesTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.inputFilesTextBox.Enabled = false;
			this.inputFilesTextBox.Location = new System.Drawing.Point(112, 19);
			this.inputFilesTextBox.Name = "inputFilesTextBox";
			this.inputFilesTextBox.Size = new System.Drawing.Size(359, 26);
			this.inputFilesTextBox.TabIndex = 1;
			// 
			// outputFileTextBox
			// 
			this.outputFileTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.outputFileTextBox.Location = new System.Drawing.Point(112, 45);
			this.outputFileTextBox.Name = "outputFileTextBox";
			this.outputFileTextBox.Size = new System.Drawing.Size(359, 26);
			this.outputFileTextBox.TabIndex = 3;
			// 
			// cancleButton
			// 
			this.cancleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cancleButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancleButton.FlatAppearance.BorderColor = System.Drawing.Color.RoyalBlue;
			this.cancleButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightBlue;
			this.cancleButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cancleButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.cancleButton.Location = new System.Drawing.Point(12, 319);
			this.cancleButton.Name = "cancleButton";
			this.cancleButton.Size = new System.Drawing.Size(90, 32);
			this.cancleButton.TabIndex = 46;
			this.cancleButton.Text = "Close";
			this.cancleButton.UseVisualStyleBackColor = true;
			// 
			// okButton
			// 
			this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.okButton.FlatAppearance.BorderColor = System.Drawing.Color.RoyalBlue;
			this.okButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightBlue;
			this.okButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.okButton.Image = global::FIBUGUI.Properties.Resources.media_play_green;
			this.okButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.okButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.okButton.Location = new System.Drawing.Point(437, 319);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(90, 32);
			this.okButton.TabIndex = 45;
			this.okButton.Text = "Start";
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += new System.EventHandler(this.controlButton_Click);
			// 
			// inputFileDialog
			// 
			this.inputFileDialog.FileName = "*.zip";
			this.inputFileDialog.Multiselect = true;
			// 
			// PDFConverterForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.BackgroundImage = global::FIBUGUI.Properties.Resources.BackgroundImage1;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.ClientSize = new System.Drawing.Size(539, 363);
			this.Controls.Add(this.cancleButton);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.groupBox);
			this.Controls.Add(this.panelHeader);
			this.Name = "PDFConverterForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "PDF Converter";
			this.panelHeader.ResumeLayout(false);
			this.panelHeader.PerformLayout();
			this.groupBox.ResumeLayout(false);
			this.groupBox.PerformLayout();
			this.ResumeLayout(false);
		}
		
		#endregion
	}
}
