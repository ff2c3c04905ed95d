/*
 * Lists messages in a message control and lets the user switch to a saved log file picked from a
 * combo box. The constructor loads the given messages, scans LOG_PATH for fibulog XML files and
 * fills the combo box in the same order, so a combo index is also an index into the file list. The
 * static helpers each open a different view: ShowInfoForm a non-modal viewer, ShowInfoHTML an HTML
 * table in a temp file opened by the shell, RunProcess a SWIFT preview or a shell-opened file, and
 * CreateProcess a missing-accounts dialog. The last three catch any exception from their try block
 * and show it in a modal ExceptionForm.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using FIBUExport.Common;
using FIBUExport.Configuration;
using FIBUExport.Resources;
using FIBUGUI.GUI.Export.CSV;
using FIBUGUI.GUI.Export.Swift;
using System.Text.RegularExpressions;
using FIBUGUI.MessageControl;

namespace FIBUGUI.GUI.Misc
{
    public class EventViewerForm : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label titleLabel;
        private FIBUGUI.CustomControls.AppButton closeButton;
        private MessageControl.MessageControl messageControl;
        private FIBUGUI.CustomControls.AppPanel panelHeader;
        private FIBUGUI.CustomControls.AppLabel labelHeader;
        private FIBUGUI.CustomControls.AppMenu menuStrip1;
        private FIBUGUI.CustomControls.AppMenuItem accountAddToolStripMenuItem;
        private Janus.Windows.EditControls.UIComboBox logComboBox;
        /// <summary>
        /// Position i matches combo box item i; filled once by getLogFilenames.
        /// </summary>
        private List<FileInfo> filename = new List<FileInfo>();

        public EventViewerForm(String formTitle, String title, CollectionMessage messages)
        {
            InitializeComponent();
            messageControl.setLayout(this);
            this.Text = formTitle;
            this.titleLabel.Text = title;
            loadMessages(messages);
            // Must run before setLogComboBox, which copies these files into the combo box.
            getLogFilenames();
            setLogComboBox();
            labelHeader.Text = this.Text;
            // Right-aligns the header label 8 pixels from the form's edge and moves it up 3
            // pixels.
            labelHeader.Location = new System.Drawing.Point(this.Width - labelHeader.Width - 8, labelHeader.Location.Y - 3);
        }

        /// <summary>
        /// Appends to whatever the control already shows; callers that replace the list clear it
        /// first.
        /// </summary>
        private void loadMessages(CollectionMessage messages)
        {
            foreach (MessageObject message in messages.Messages)
            {
                messageControl.AddMessage(message);
            }
        }

        /// <summary>
        /// Show is non-modal, so this returns immediately and the form stays open.
        /// </summary>
        public static void ShowInfoForm(CollectionMessage message)
        {
            EventViewerForm form = new EventViewerForm(Resource.GetString("S763"), Resource.GetString("S764"), message);
            form.Show();
        }

        /// <summary>
        /// Reads style.css outside the try block, so a failure while reading it propagates to the
        /// caller instead of opening an ExceptionForm.
        /// </summary>
        public static void ShowInfoHTML(CollectionMessage message)
        {
            StringBuilder res = new StringBuilder();
            //HTML Beginning
            using (System.IO.StreamReader reader = new System.IO.StreamReader(System.IO.Path.Combine(MasterConfiguration.Instance.FibuPath.PREVIEW_PATH, "style.css")))
            {
                string styleCss = reader.ReadToEnd();
                reader.Close();
                res.AppendLine(String.Format("<html><head><STYLE TYPE='text/css'><!-- {0} --></STYLE></head>", styleCss));

            }
            res.AppendLine(@"<body>");
            res.AppendLine(@" <h2>");
            // The S758 resource is a format string filled with the collection title as {0} and its
            // creation time as {1}.
            res.AppendLine(String.Format(Resource.GetString("S758"), message.Title, message.CreationTime.ToString()));
            res.AppendLine(@" </h2>");
            res.AppendLine(@" <table>");
            //Header
            res.AppendLine(@"     <tr>");
            res.AppendLine(@"         <th class='top'>" + Resource.GetString("S764") + "</th>");
            res.AppendLine(@"         <th class='top'>" + Resource.GetString("S765") + "</th>");
            res.AppendLine(@"         <th class='top'>" + Resource.GetString("S766") + "</th>");

            //body
            foreach (MessageObject temp in message.Messages)
            {
                res.AppendLine(@"     <tr>");
                    res.AppendLine(@"         <td>");
                        // Title, classification and message text are written into the cells
                        // exactly as they are.
                        res.AppendLine(temp.Title);
                    res.AppendLine(@"         </td>");
                    res.AppendLine(@"         <td>");
                        res.AppendLine(temp.Classification.ToString());
                    res.AppendLine(@"         </td>");
                    res.AppendLine(@"         <td>");
                    
                        res.AppendLine(temp.Message);
                    res.AppendLine(@"         </td>");
                res.AppendLine(@"     </tr>");
            }
            res.AppendLine(@"     </tr>");
            
            res.AppendLine(@" </table>");
            res.AppendLine(@"</body>");
            res.AppendLine(@"</html>");

            try
            {
                // Uses a fixed file name in the temp folder and overwrites it (append is false) as
                // UTF-8 on every call.
                string filePath = Path.Combine(Path.GetTempPath(), "fibusyncInfo.html");

                StreamWriter writer = new StreamWriter(filePath, false, Encoding.UTF8);
                writer.Write(res.ToString());
                writer.Flush();
                writer.Close();

                // Starting a file path opens it with the program associated with .html.
                System.Diagnostics.Process.Start(filePath);
            }
            catch (Exception exp)
            {
                ExceptionForm eForm = new ExceptionForm();
                eForm.setException(exp);
                eForm.ShowDialog();
            }
        }

        /// <summary>
        /// SWIFT files open in a modal preview form; any other file type is opened by the shell's
        /// default program.
        /// </summary>
        public static void RunProcess(ProcessMessage message)
        {
            try
            {
                if (message.FileType == FileType.SWIFT)
                {
                    SwiftPreviewForm swiftForm = new SwiftPreviewForm(message.ProcessFileName);
                    swiftForm.ShowDialog();
                }
                else
                {
                    System.Diagnostics.Process.Start(message.ProcessFileName);
                }
            }
            catch (Exception exp)
            {
                ExceptionForm eForm = new ExceptionForm();
                eForm.setException(exp);
                eForm.ShowDialog();
            }
        }

        /// <summary>
        /// Returns the missing-accounts dialog's result, or Abort after showing any exception.
        /// </summary>
        public static DialogResult CreateProcess(CreateMessage message)
        {
            try
            {
                CSVMissingAccountsForm csvform = new CSVMissingAccountsForm(message.MissingAccounts);
                csvform.ShowDialog();
                return csvform.DialogResult;
            }
            catch (Exception exp)
            {
                ExceptionForm eForm = new ExceptionForm();
                eForm.setException(exp);
                eForm.ShowDialog();
            }
            return DialogResult.Abort;
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void printButton_Click(object sender, EventArgs e)
        {
            messageControl.Print();
        }


        private void logComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            messageControl.Clear();
            // Maps the selected index into the file list by position and passes GetLog only the
            // file name, not the full path.
            loadMessages(FIBUExport.Common.Util.GetLog(filename[logComboBox.SelectedIndex].Name));
        }

        private void getLogFilenames()
        {
            DirectoryInfo directory = new DirectoryInfo(MasterConfiguration.Instance.FibuPath.LOG_PATH);
            foreach (FileInfo file in directory.GetFiles())
            {
                // The regex is not anchored at the start, allows zero digits and its dot matches
                // any character. For example, "fibulog_12.xml", "fibulog_.xml" and
                // "old_fibulog_3.xml" all pass. Files are kept in GetFiles order.
                if (file.Extension == ".xml" && Regex.IsMatch(file.Name, @"fibulog_[0-9]*.xml$"))
                {
                    filename.Add(file);
                }
            }
        }

        private void setLogComboBox()
        {
            foreach (FileInfo file in filename)
            {
                this.logComboBox.Items.Add(file.Name);
            }
        }

        /// <summary>
        /// This printer menu item is wired in InitializeComponent and prints the message control.
        /// </summary>
        private void accountAddToolStripMenuItem_Click(object sender, EventArgs e)
        {
            messageControl.Print();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Initialize

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EventViewerForm));
            this.titleLabel = new System.Windows.Forms.Label();
            this.logComboBox = new Janus.Windows.EditControls.UIComboBox();
            this.panelHeader = new FIBUGUI.CustomControls.AppPanel();
            this.labelHeader = new FIBUGUI.CustomControls.AppLabel();
            this.menuStrip1 = new FIBUGUI.CustomControls.AppMenu();
            this.accountAddToolStripMenuItem = new FIBUGUI.CustomControls.AppMenuItem();
            this.messageControl = new FIBUGUI.MessageControl.MessageControl();
            this.closeButton = new FIBUGUI.CustomControls.AppButton();
            this.panelHeader.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // titleLabel
            // 
            resources.ApplyResources(this.titleLabel, "titleLabel");
            this.titleLabel.Name = "titleLabel";
            // 
            // logComboBox
            // 
            resources.ApplyResources(this.logComboBox, "logComboBox");
            this.logComboBox.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this.logComboBox.Name = "logComboBox";
            this.logComboBox.SelectedIndexChanged += new System.EventHandler(this.logComboBox_SelectedIndexChanged);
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
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(155)))), ((int)(((byte)(0)))));
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.accountAddToolStripMenuItem});
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Name = "menuStrip1";
            // 
            // accountAddToolStripMenuItem
            // 
            this.accountAddToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.accountAddToolStripMenuItem.Image = global::FIBUGUI.Properties.Resources.printer;
            this.accountAddToolStripMenuItem.Name = "accountAddToolStripMenuItem";
            resources.ApplyResources(this.accountAddToolStripMenuItem, "accountAddToolStripMenuItem");
            this.accountAddToolStripMenuItem.Click += new System.EventHandler(this.accountAddToolStripMenuItem_Click);
            // 
            // messageControl
            // 
            resources.ApplyResources(this.messageControl, "messageControl");
            this.messageControl.BackColor = System.Drawing.SystemColors.ControlDark;
            this.messageControl.EventLog = false;
            this.messageControl.Name = "messageControl";
            // 
            // closeButton
            // 
            resources.ApplyResources(this.closeButton, "closeButton");
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.closeButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(155)))), ((int)(((byte)(0)))));
            this.closeButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(235)))), ((int)(((byte)(205)))));
            this.closeButton.Name = "closeButton";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // EventViewerForm
            // 
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::FIBUGUI.Properties.Resources.BackgroundImage3;
            this.Controls.Add(this.logComboBox);
            this.Controls.Add(this.panelHeader);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.messageControl);
            this.Controls.Add(this.titleLabel);
            this.Controls.Add(this.closeButton);
            this.Name = "EventViewerForm";
            this.ShowInTaskbar = false;
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
