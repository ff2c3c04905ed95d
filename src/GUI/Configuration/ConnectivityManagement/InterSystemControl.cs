/*
 * Drives a configuration page that collects a key file, two INI files and a password entered
 * twice, and reports through a ValidationEvent callback whether the page is complete. ShowPage
 * stores the callback, runs Validate once and creates a key reader. When the reader finds a key
 * file, it fills the key field, and also each INI field whose file sits beside the key and passes
 * the reader's check. The browse buttons open one shared file dialog and send the chosen file
 * through the reader's manual check to the field of the pressed button. Every field change re-runs
 * Validate, whose result IsValid returns, and ConfigUpdate copies the entered values into the
 * connector configuration.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using FIBU = FIBUExport;
using FIBUExport.Configuration;
using FIBUExport.Connectivity;
using FIBUExport.Configuration.ConnectivityFolder;
using FIBUExport.Resources;

namespace FIBUGUI.GUI.Configuration.ConnectivityManagement
{
    public class InterSystemControl : UserControl, IKeyPage
    {
        /// <summary>
        /// Callback that receives the result of every check. ShowPage sets it only while it is
        /// still null, so the handler from the first call is kept and later handlers are ignored.
        /// </summary>
        private ValidationEvent validation = null;
        /// <summary>
        /// Result of the most recent Validate or ValidatePassword run, returned by IsValid.
        /// </summary>
        private bool isValid = false;
        /// <summary>
        /// Set the first time all three file paths are filled in, so the information message in
        /// Validate appears at most once per control instance.
        /// </summary>
        private bool requiredFilesExist = false;
        /// <summary>
        /// Created on the first ShowPage and reused afterwards. The browse path calls
        /// ChooseFileManually on it, so ShowPage must run before any file is chosen.
        /// </summary>
        private IReadKeyMedium keyReader = null;
        private System.ComponentModel.IContainer components = null;

        public InterSystemControl()
        {
            InitializeComponent();
        }

        #region public methods

        public void Initialize(Connector c, bool isEdit)
        {
        }

        #region IKeyPage interface
        /// <summary>
        /// The callback is attached before Validate runs so the caller gets the page's current
        /// state at once, e.g. false with the three file fields tinted when the page opens empty.
        /// </summary>
        public void ShowPage(ValidationEvent vEvent)
        {
            if (this.validation == null)
            {
                this.validation += vEvent;
            }

            this.Visible = true;
            Validate(this, null);

            if (this.keyReader == null)
            {
                // The reader reports a found key file through OnIssKeyFileLocated, and that
                // handler is written to accept calls from a thread other than the UI thread.
                this.keyReader = new ReadInterSystemKey(new KeyFileEvent(OnIssKeyFileLocated));
            }
        }

        /// <summary>
        /// Hides the page and stops the reader waiting for a key medium. The reader is kept, so a
        /// later ShowPage reuses it instead of creating another; before the first ShowPage there is
        /// no reader and only the page is hidden.
        /// </summary>
        public void Cancel()
        {
            //hide user control
            this.Visible = false;

            //stop key media search
            if (this.keyReader != null)
            {
                this.keyReader.CancelWaitForKeyMedium();
            }
        }

        public void ConfigUpdate(ref ConnectorConfigData config)
        {
            //update required fields
            config.KeyFile = issKeyFileTextBox.Text;
            // Only the first password box is stored; Validate requires the confirmation box to
            // equal it before the page counts as valid.
            config.KeyFilePwd = initPwdTextBox.Text;
            // The two INI paths are registered under fixed names, the same names
            // OnIssKeyFileLocated looks for next to the key file.
            config.AddFile("PARAMETERS.INI", iniComFileTextBox.Text);
            config.AddFile("SESSIONS.INI", iniSessionFileTextBox.Text);
        }

        public void UpdateEncryptedConfig()
        {
            return;
        }

        public bool IsValid
        {
            get
            {
                return this.isValid;
            }
        }

        public bool ConfigChanged
        {
            get
            {
                return false;
            }
        }
        #endregion
        #endregion

        #region private event handler on UI actions
        /// <summary>
        /// validate the content on the dialog and enable/disable data.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Validate(object sender, EventArgs e)
        {
            // Recomputes the whole page: every field is first reset to the normal background and
            // only the fields failing now are tinted, so a field fixed since the last run loses
            // its mark.
            bool valid = true;

            issKeyFileTextBox.BackColor = SystemColors.Window;
            iniComFileTextBox.BackColor = SystemColors.Window;
            iniSessionFileTextBox.BackColor = SystemColors.Window;
            initPwdTextBox.BackColor = SystemColors.Window;
            initPwd2TextBox.BackColor = SystemColors.Window;

            // File paths are trimmed before the emptiness test, so a path of only spaces counts as
            // missing; the password boxes below are not trimmed, so spaces there count as a value.
            if (issKeyFileTextBox.Text.Trim().Equals(string.Empty))
            {
                valid = false;
                issKeyFileTextBox.BackColor = Color.MistyRose;
            }
            if (iniComFileTextBox.Text.Trim().Equals(string.Empty))
            {
                valid = false;
                iniComFileTextBox.BackColor = Color.MistyRose;
            }
            if (iniSessionFileTextBox.Text.Trim().Equals(string.Empty))
            {
                valid = false;
                iniSessionFileTextBox.BackColor = Color.MistyRose;
            }

            // Runs only once all three file paths are set, and only once per instance because the
            // flag is never reset; focus then moves to the first password box.
            if (valid && !this.requiredFilesExist)
            {
                this.requiredFilesExist = true;
                MessageBox.Show(Resource.GetString("S857"), Resource.GetString("S264"),
                    MessageBoxButtons.OK, MessageBoxIcon.Information);

                initPwdTextBox.Focus();
            }

            if (initPwdTextBox.Text.Equals(string.Empty))
            {
                valid = false;
                initPwdTextBox.BackColor = Color.MistyRose;
            }
            // An empty confirmation box fails, and so does one that differs from the first box,
            // e.g. "abc" against "abd" leaves the page invalid with the confirmation box tinted.
            if (initPwd2TextBox.Text.Equals(string.Empty))
            {
                valid = false;
                initPwd2TextBox.BackColor = Color.MistyRose;
            }
            else if (!initPwd2TextBox.Text.Equals(initPwdTextBox.Text))
            {
                valid = false;
                initPwd2TextBox.BackColor = Color.MistyRose;
            }

            // The callback runs before isValid is updated, so a handler that reads IsValid during
            // the call still sees the previous result.
            if (this.validation != null)
            {
                validation(valid);
            }

            this.isValid = valid;
        }

        /// <summary>
        /// validate the content on the password dialog and enable/disable data.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ValidatePassword(object sender, EventArgs e)
        {
            // Runs when focus leaves the confirmation box. An empty box passes this check, so a
            // mismatch is reported only once something has been typed.
            bool valid = true;

            if (initPwd2TextBox.Text.Length > 0 && !initPwd2TextBox.Text.Equals(
                initPwdTextBox.Text))
            {
                valid = false;
                initPwd2TextBox.BackColor = Color.MistyRose;
                initPwd2TextBox.Focus();
                // Clearing a non-empty box raises TextChanged, so Validate runs here and marks the
                // page invalid before the message box opens.
                initPwd2TextBox.Clear();
                MessageBox.Show(Resource.GetString("S810"), Resource.GetString("S263"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Matching entries keep the page only as valid as its last full check (required fields filled).
            valid = valid && this.isValid;
            if (this.validation != null)
            {
                validation(valid);
            }

            this.isValid = valid;
        }

        /// <summary>
        /// event thrown when the key file was located automatically
        /// </summary>
        /// <param name="filename">key file location</param>
        private void OnIssKeyFileLocated(string filename)
        {
            //check thread context
            if (this.InvokeRequired)
            {
                // Invoke waits until the UI thread has run this same method with the same file
                // name, which then takes the else branch.
                SetTextCallback uiAdapter = new SetTextCallback(OnIssKeyFileLocated);
                this.Invoke(uiAdapter, new object[] { filename });
            }
            else
            {
                // Setting Text raises TextChanged, so each field filled here re-runs Validate. The
                // field is made read-only and its button disabled so the located file cannot be
                // replaced from this page.
                issKeyFileTextBox.Text = filename;
                issKeyFileTextBox.ReadOnly = true;
                issKeyFileTextBox.BackColor = SystemColors.Window;
                issKeyFileBrowseButton.Enabled = false;

                //set remaining files
                string folder = Path.GetDirectoryName(filename);
                string iniComFile = Path.Combine(folder, "PARAMETERS.INI");
                string iniSessFile = Path.Combine(folder, "SESSIONS.INI");

                // A file that is missing or fails the reader's check leaves its field and browse
                // button as they were, so it can still be chosen by hand.
                if (File.Exists(iniComFile) && keyReader.CheckKeyFile(iniComFile))
                {
                    iniComFileTextBox.Text = iniComFile;
                    iniComFileTextBox.ReadOnly = true;
                    iniComFileTextBox.BackColor = SystemColors.Window;
                    iniComFileBrowseButton.Enabled = false;
                }

                if (File.Exists(iniSessFile) && keyReader.CheckKeyFile(iniSessFile))
                {
                    iniSessionFileTextBox.Text = iniSessFile;
                    iniSessionFileTextBox.ReadOnly = true;
                    iniSessionFileTextBox.BackColor = SystemColors.Window;
                    iniSessionFileBrowseButton.Enabled = false;
                }
            }
        }

        /// <summary>
        /// event thrown when InterSystem file was located
        /// </summary>
        /// <param name="sender">button who activated browsing</param>
        /// <param name="filename">InterSystem file location</param>
        private void OnInterSystemFileLocated(object sender, string filename)
        {
            //check thread context
            if (this.InvokeRequired)
            {
                SetObjectTextCallback uiAdapter = new SetObjectTextCallback(OnInterSystemFileLocated);
                this.Invoke(uiAdapter, new object[] { sender, filename });
            }
            else
            {
                //iss key button?
                if (sender.Equals(issKeyFileBrowseButton))
                {
                    issKeyFileTextBox.Text = filename;
                    issKeyFileTextBox.ReadOnly = true;
                    issKeyFileTextBox.BackColor = SystemColors.Window;
                    issKeyFileBrowseButton.Enabled = false;
                }
                else
                    //ini com file button?
                    if (sender.Equals(iniComFileBrowseButton))
                    {
                        iniComFileTextBox.Text = filename;
                        iniComFileTextBox.ReadOnly = true;
                        iniComFileTextBox.BackColor = SystemColors.Window;
                        iniComFileBrowseButton.Enabled = false;
                    }
                    else
                        //ini session file button?
                        if (sender.Equals(iniSessionFileBrowseButton))
                        {
                            iniSessionFileTextBox.Text = filename;
                            iniSessionFileTextBox.ReadOnly = true;
                            iniSessionFileTextBox.BackColor = SystemColors.Window;
                            iniSessionFileBrowseButton.Enabled = false;
                        }
            }
        }

        /// <summary>
        /// validate a selected file
        /// </summary>
        /// <param name="sender">button who activated browsing</param>
        /// <param name="filename">selected InterSystem file</param>
        /// <returns>true, if selected succesfully</returns>
        private bool ValidateInterSystemFile(object sender, string filename)
        {
            // An accepted file goes to the field of the button that opened the dialog; a rejected
            // one shows an error and leaves every field unchanged.
            if (this.keyReader.ChooseFileManually(filename))
            {
                OnInterSystemFileLocated(sender, filename);
            }
            else
            {
                MessageBox.Show(Resource.GetString("S856"), Resource.GetString("S263"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// browse for InterSystem file
        /// </summary>
        /// <param name="sender">button who activated filedialog</param>
        private void openInterSystemFileDialog(object sender)
        {
            // The caller sets the dialog's suggested file name and filter first; cancelling the
            // dialog does nothing.
            if (this.openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                ValidateInterSystemFile(sender, this.openFileDialog.FileName);
            }
        }

        /// <summary>
        /// browse for key file
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">event arguments where additional info is stored</param>
        private void issKeyFileBrowseButton_Click(object sender, EventArgs e)
        {
            // The button itself is passed on as sender, so the chosen file lands in the key field
            // rather than an INI field.
            this.openFileDialog.FileName = "INTERSYS.ISS";
            this.openFileDialog.Filter = Constants.ISSKEY_FILTER;

            openInterSystemFileDialog(sender);
        }

        /// <summary>
        /// browse for com ini file
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">event arguments where additional info is stored</param>
        private void iniComFileBrowseButton_Click(object sender, EventArgs e)
        {
            openFileDialog.FileName = "PARAMETERS.INI";
            openFileDialog.Filter = Constants.INICOM_FILTER;

            openInterSystemFileDialog(sender);
        }

        /// <summary>
        /// browse for session ini file
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">event arguments where additional info is stored</param>
        private void iniSessionFileBrowseButton_Click(object sender, EventArgs e)
        {
            openFileDialog.FileName = "SESSIONS.INI";
            openFileDialog.Filter = Constants.INISESS_FILTER;

            openInterSystemFileDialog(sender);
        }

        // delegate to change ui controls from background thread
        private delegate void SetObjectTextCallback(object sender, string text);
        /// <summary>
        /// These signatures match OnIssKeyFileLocated and OnInterSystemFileLocated, so each handler
        /// can pass itself to Invoke.
        /// </summary>
        private delegate void SetTextCallback(string text);
        #endregion

        #region cleanup
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InterSystemControl));
            this.interSystemGroupBox = new System.Windows.Forms.GroupBox();
            this.label31 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.initPwd2TextBox = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.initPwdTextBox = new System.Windows.Forms.TextBox();
            this.iniSessionFileTextBox = new System.Windows.Forms.TextBox();
            this.iniSessionFileBrowseButton = new FIBUGUI.CustomControls.AppButton();
            this.label25 = new System.Windows.Forms.Label();
            this.iniComFileTextBox = new System.Windows.Forms.TextBox();
            this.iniComFileBrowseButton = new FIBUGUI.CustomControls.AppButton();
            this.label24 = new System.Windows.Forms.Label();
            this.issKeyFileTextBox = new System.Windows.Forms.TextBox();
            this.issKeyFileBrowseButton = new FIBUGUI.CustomControls.AppButton();
            this.label26 = new System.Windows.Forms.Label();
            this.panelHeader = new FIBUGUI.CustomControls.AppPanel();
            this.labelDescription = new FIBUGUI.CustomControls.AppLabel();
            this.labelHeader = new FIBUGUI.CustomControls.AppLabel();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.interSystemGroupBox.SuspendLayout();
            this.panelHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // interSystemGroupBox
            // 
            resources.ApplyResources(this.interSystemGroupBox, "interSystemGroupBox");
            this.interSystemGroupBox.Controls.Add(this.label31);
            this.interSystemGroupBox.Controls.Add(this.label29);
            this.interSystemGroupBox.Controls.Add(this.initPwd2TextBox);
            this.interSystemGroupBox.Controls.Add(this.label30);
            this.interSystemGroupBox.Controls.Add(this.initPwdTextBox);
            this.interSystemGroupBox.Controls.Add(this.iniSessionFileTextBox);
            this.interSystemGroupBox.Controls.Add(this.iniSessionFileBrowseButton);
            this.interSystemGroupBox.Controls.Add(this.label25);
            this.interSystemGroupBox.Controls.Add(this.iniComFileTextBox);
            this.interSystemGroupBox.Controls.Add(this.iniComFileBrowseButton);
            this.interSystemGroupBox.Controls.Add(this.label24);
            this.interSystemGroupBox.Controls.Add(this.issKeyFileTextBox);
            this.interSystemGroupBox.Controls.Add(this.issKeyFileBrowseButton);
            this.interSystemGroupBox.Controls.Add(this.label26);
            this.interSystemGroupBox.Name = "interSystemGroupBox";
            this.interSystemGroupBox.TabStop = false;
            // 
            // label31
            // 
            resources.ApplyResources(this.label31, "label31");
            this.label31.BackColor = System.Drawing.Color.Transparent;
            this.label31.Name = "label31";
            // 
            // label29
            // 
            resources.ApplyResources(this.label29, "label29");
            this.label29.BackColor = System.Drawing.Color.Transparent;
            this.label29.Name = "label29";
            // 
            // initPwd2TextBox
            // 
            this.initPwd2TextBox.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.initPwd2TextBox, "initPwd2TextBox");
            this.initPwd2TextBox.Name = "initPwd2TextBox";
            this.initPwd2TextBox.UseSystemPasswordChar = true;
            this.initPwd2TextBox.TextChanged += new System.EventHandler(this.Validate);
            this.initPwd2TextBox.Leave += new System.EventHandler(this.ValidatePassword);
            // 
            // label30
            // 
            resources.ApplyResources(this.label30, "label30");
            this.label30.BackColor = System.Drawing.Color.Transparent;
            this.label30.Name = "label30";
            // 
            // initPwdTextBox
            // 
            this.initPwdTextBox.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.initPwdTextBox, "initPwdTextBox");
            this.initPwdTextBox.Name = "initPwdTextBox";
            this.initPwdTextBox.UseSystemPasswordChar = true;
            this.initPwdTextBox.TextChanged += new System.EventHandler(this.Validate);
            // 
            // iniSessionFileTextBox
            // 
            resources.ApplyResources(this.iniSessionFileTextBox, "iniSessionFileTextBox");
            this.iniSessionFileTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.iniSessionFileTextBox.Name = "iniSessionFileTextBox";
            this.iniSessionFileTextBox.ReadOnly = true;
            this.iniSessionFileTextBox.TextChanged += new System.EventHandler(this.Validate);
            // 
            // iniSessionFileBrowseButton
            // 
            resources.ApplyResources(this.iniSessionFileBrowseButton, "iniSessionFileBrowseButton");
            this.iniSessionFileBrowseButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(155)))), ((int)(((byte)(0)))));
            this.iniSessionFileBrowseButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(235)))), ((int)(((byte)(205)))));
            this.iniSessionFileBrowseButton.Image = global::FIBUGUI.Properties.Resources.find;
            this.iniSessionFileBrowseButton.Name = "iniSessionFileBrowseButton";
            this.iniSessionFileBrowseButton.UseVisualStyleBackColor = true;
            this.iniSessionFileBrowseButton.Click += new System.EventHandler(this.iniSessionFileBrowseButton_Click);
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.BackColor = System.Drawing.Color.Transparent;
            this.label25.Name = "label25";
            // 
            // iniComFileTextBox
            // 
            resources.ApplyResources(this.iniComFileTextBox, "iniComFileTextBox");
            this.iniComFileTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.iniComFileTextBox.Name = "iniComFileTextBox";
            this.iniComFileTextBox.ReadOnly = true;
            this.iniComFileTextBox.TextChanged += new System.EventHandler(this.Validate);
            // 
            // iniComFileBrowseButton
            // 
            resources.ApplyResources(this.iniComFileBrowseButton, "iniComFileBrowseButton");
            this.iniComFileBrowseButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(155)))), ((int)(((byte)(0)))));
            this.iniComFileBrowseButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(235)))), ((int)(((byte)(205)))));
            this.iniComFileBrowseButton.Image = global::FIBUGUI.Properties.Resources.find;
            this.iniComFileBrowseButton.Name = "iniComFileBrowseButton";
            this.iniComFileBrowseButton.UseVisualStyleBackColor = true;
            this.iniComFileBrowseButton.Click += new System.EventHandler(this.iniComFileBrowseButton_Click);
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.BackColor = System.Drawing.Color.Transparent;
            this.label24.Name = "label24";
            // 
            // issKeyFileTextBox
            // 
            resources.ApplyResources(this.issKeyFileTextBox, "issKeyFileTextBox");
            this.issKeyFileTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.issKeyFileTextBox.Name = "issKeyFileTextBox";
            this.issKeyFileTextBox.ReadOnly = true;
            this.issKeyFileTextBox.TextChanged += new System.EventHandler(this.Validate);
            // 
            // issKeyFileBrowseButton
            // 
            resources.ApplyResources(this.issKeyFileBrowseButton, "issKeyFileBrowseButton");
            this.issKeyFileBrowseButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(155)))), ((int)(((byte)(0)))));
            this.issKeyFileBrowseButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(235)))), ((int)(((byte)(205)))));
            this.issKeyFileBrowseButton.Image = global::FIBUGUI.Properties.Resources.find;
            this.issKeyFileBrowseButton.Name = "issKeyFileBrowseButton";
            this.issKeyFileBrowseButton.UseVisualStyleBackColor = true;
            this.issKeyFileBrowseButton.Click += new System.EventHandler(this.issKeyFileBrowseButton_Click);
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.BackColor = System.Drawing.Color.Transparent;
            this.label26.Name = "label26";
            // 
            // panelHeader
            // 
            this.panelHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(155)))), ((int)(((byte)(0))))); 
            this.panelHeader.Controls.Add(this.labelDescription);
            this.panelHeader.Controls.Add(this.labelHeader);
            resources.ApplyResources(this.panelHeader, "panelHeader");
            this.panelHeader.Name = "panelHeader";
            // 
            // labelDescription
            // 
            resources.ApplyResources(this.labelDescription, "labelDescription");
            this.labelDescription.Name = "labelDescription";
            // 
            // labelHeader
            // 
            resources.ApplyResources(this.labelHeader, "labelHeader");
            this.labelHeader.Name = "labelHeader";
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "openFileDialog";
            // 
            // InterSystemControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.interSystemGroupBox);
            this.Controls.Add(this.panelHeader);
            this.Name = "InterSystemControl";
            this.interSystemGroupBox.ResumeLayout(false);
            this.interSystemGroupBox.PerformLayout();
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox interSystemGroupBox;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label29;
        /// <summary>
        /// InitializeComponent wires TextChanged to Validate and Leave to ValidatePassword for this
        /// box. The other text boxes run only Validate, and the three path boxes start read-only.
        /// </summary>
        private System.Windows.Forms.TextBox initPwd2TextBox;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.TextBox initPwdTextBox;
        private System.Windows.Forms.TextBox iniSessionFileTextBox;
        private FIBUGUI.CustomControls.AppButton iniSessionFileBrowseButton;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox iniComFileTextBox;
        private FIBUGUI.CustomControls.AppButton iniComFileBrowseButton;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox issKeyFileTextBox;
        private FIBUGUI.CustomControls.AppButton issKeyFileBrowseButton;
        private System.Windows.Forms.Label label26;
        private FIBUGUI.CustomControls.AppPanel panelHeader;
        private FIBUGUI.CustomControls.AppLabel labelDescription;
        private FIBUGUI.CustomControls.AppLabel labelHeader;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        #endregion
    }
}
