/*
 * Drives a configuration page that takes a key file and a password entered twice, and reports
 * through a ValidationEvent callback whether the page is complete. ShowPage stores the callback,
 * runs Validate and creates a key reader that reports a found key file through OnKeyFileLocated.
 * The browse button sends a chosen file through the reader's manual check to that same handler.
 * Edits re-run Validate, whose result IsValid returns, and ConfigUpdate copies the key file path
 * and password into the connector configuration.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FIBU = FIBUExport;
using FIBUExport.Configuration;
using FIBUExport.Connectivity;
using FIBUExport.Configuration.ConnectivityFolder;
using FIBUExport.Resources;

namespace FIBUGUI.GUI.Configuration.ConnectivityManagement
{
    public class UBSKeyDirectControl : UserControl, IKeyPage
    {
        /// <summary>
        /// Set only while still null, so the handler from the first ShowPage is kept and later ones
        /// are ignored.
        /// </summary>
        private ValidationEvent validation = null;
        private bool isValid = false;
        /// <summary>
        /// Created on the first ShowPage and reused after Cancel. ValidateUBSKeyFile calls it, so
        /// ShowPage must run before the browse button is used.
        /// </summary>
        private IReadKeyMedium keyReader = null;
        private System.ComponentModel.IContainer components = null;

        public UBSKeyDirectControl()
        {
            InitializeComponent();
        }

        #region public methods

        public void Initialize(Connector c, bool isEdit)
        {
        }

        #region IKeyPage interface
        public void ShowPage(ValidationEvent vEvent)
        {
            if (this.validation == null)
            {
                this.validation += vEvent;
            }

            this.Visible = true;
            // The callback is attached first so the caller gets the initial result, which is false
            // while the fields are empty.
            Validate(this, null);

            if (this.keyReader == null)
            {
                this.keyReader = new ReadUBSKeyCD(new KeyFileEvent(OnKeyFileLocated));
            }
        }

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
            config.KeyFile = keyFileTextBox.Text;
            // Only the first password box is stored; Validate has already required the
            // confirmation box to match it.
            config.KeyFilePwd = keyFilePwdTextBox.Text;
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
            // Backgrounds are reset before the checks so only fields failing now stay tinted. The
            // key file path is trimmed, but the passwords are not, so spaces there count as a
            // value.
            bool valid = true;

            keyFileTextBox.BackColor = SystemColors.Window;
            keyFilePwdTextBox.BackColor = SystemColors.Window;
            keyFilePwd2TextBox.BackColor = SystemColors.Window;

            if (keyFileTextBox.Text.Trim().Equals(string.Empty))
            {
                valid = false;
                keyFileTextBox.BackColor = Color.MistyRose;
            }
            if (keyFilePwdTextBox.Text.Equals(string.Empty))
            {
                valid = false;
                keyFilePwdTextBox.BackColor = Color.MistyRose;
            }
            // An empty confirmation box fails, and so does one that differs from the first box,
            // e.g. "abc" against "abd".
            if (keyFilePwd2TextBox.Text.Equals(string.Empty))
            {
                valid = false;
                keyFilePwd2TextBox.BackColor = Color.MistyRose;
            }
            else if (!keyFilePwd2TextBox.Text.Equals(keyFilePwdTextBox.Text))
            {
                valid = false;
                keyFilePwd2TextBox.BackColor = Color.MistyRose;
            }
            

            // The callback runs before isValid changes, so IsValid read inside it still gives the
            // previous result.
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
            // Runs when focus leaves the confirmation box; an empty box passes here, and only a
            // typed mismatch is reported.
            bool valid = true;

            if (keyFilePwd2TextBox.Text.Length > 0 && !keyFilePwd2TextBox.Text.Equals(
                keyFilePwdTextBox.Text))
            {
                valid = false;
                keyFilePwd2TextBox.BackColor = Color.MistyRose;
                keyFilePwd2TextBox.Focus();
                // Clearing a non-empty box raises TextChanged, so Validate marks the page invalid
                // before the error message appears.
                keyFilePwd2TextBox.Clear();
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
        /// <param name="keyFile">key file location</param>
        private void OnKeyFileLocated(string keyFile)
        {
            //check thread context
            if (this.InvokeRequired)
            {
                // Invoke blocks until the UI thread reruns this method with the same path, which
                // then takes the else branch.
                SetTextCallback uiAdapter = new SetTextCallback(OnKeyFileLocated);
                this.Invoke(uiAdapter, new object[] { keyFile });
            }
            else
            {
                // The new text re-runs Validate through TextChanged. Making the field read-only
                // and disabling the button stops the located file from being replaced on this
                // page.
                keyFileTextBox.Text = keyFile;
                keyFileTextBox.ReadOnly = true;
                chooseKeyFileButton.Enabled = false;
                keyFileTextBox.BackColor = SystemColors.Window;

                // Both files found by the reader and files picked by hand end here, so this
                // message follows either way; focus then moves to the password box.
                MessageBox.Show(Resource.GetString("S809"), Resource.GetString("S264"),
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                keyFilePwdTextBox.Focus();
            }
        }

        /// <summary>
        /// validate a selected file
        /// </summary>
        /// <param name="keyFile">selected UBSKey file</param>
        /// <returns>true, if selected succesfully</returns>
        private bool ValidateUBSKeyFile(string keyFile)
        {
            // A rejected file shows an error and leaves the current key file field unchanged.
            if (this.keyReader.ChooseFileManually(keyFile))
            {
                OnKeyFileLocated(keyFile);
            }
            else
            {
                MessageBox.Show(Resource.GetString("S808"), Resource.GetString("S263"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// browse for key file
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">event arguments where additional info is stored</param>
        private void chooseKeyFileButton_Click(object sender, EventArgs e)
        {
            // The dialog opens on whatever path the key file field currently holds, filtered to
            // key files.
            this.openFileDialog.FileName = keyFileTextBox.Text;
            this.openFileDialog.Filter = Constants.UBSKEY_FILTER;

            if (this.openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                ValidateUBSKeyFile(this.openFileDialog.FileName);
            }
        }

        // delegate to change ui controls from background thread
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UBSKeyDirectControl));
            this.groupBoxSettings = new System.Windows.Forms.GroupBox();
            this.label11 = new System.Windows.Forms.Label();
            this.keyFilePwd2TextBox = new System.Windows.Forms.TextBox();
            this.keyFileTextBox = new System.Windows.Forms.TextBox();
            this.chooseKeyFileButton = new FIBUGUI.CustomControls.AppButton();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.keyFilePwdTextBox = new System.Windows.Forms.TextBox();
            this.panelHeader = new FIBUGUI.CustomControls.AppPanel();
            this.labelDescription = new FIBUGUI.CustomControls.AppLabel();
            this.labelHeader = new FIBUGUI.CustomControls.AppLabel();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.groupBoxSettings.SuspendLayout();
            this.panelHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxSettings
            // 
            resources.ApplyResources(this.groupBoxSettings, "groupBoxSettings");
            this.groupBoxSettings.Controls.Add(this.label11);
            this.groupBoxSettings.Controls.Add(this.keyFilePwd2TextBox);
            this.groupBoxSettings.Controls.Add(this.keyFileTextBox);
            this.groupBoxSettings.Controls.Add(this.chooseKeyFileButton);
            this.groupBoxSettings.Controls.Add(this.label6);
            this.groupBoxSettings.Controls.Add(this.label5);
            this.groupBoxSettings.Controls.Add(this.keyFilePwdTextBox);
            this.groupBoxSettings.Name = "groupBoxSettings";
            this.groupBoxSettings.TabStop = false;
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Name = "label11";
            // 
            // keyFilePwd2TextBox
            // 
            this.keyFilePwd2TextBox.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.keyFilePwd2TextBox, "keyFilePwd2TextBox");
            this.keyFilePwd2TextBox.Name = "keyFilePwd2TextBox";
            this.keyFilePwd2TextBox.UseSystemPasswordChar = true;
            this.keyFilePwd2TextBox.TextChanged += new System.EventHandler(this.Validate);
            this.keyFilePwd2TextBox.Leave += new System.EventHandler(this.ValidatePassword);
            // 
            // keyFileTextBox
            // 
            resources.ApplyResources(this.keyFileTextBox, "keyFileTextBox");
            this.keyFileTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.keyFileTextBox.Name = "keyFileTextBox";
            this.keyFileTextBox.ReadOnly = true;
            this.keyFileTextBox.TextChanged += new System.EventHandler(this.Validate);
            // 
            // chooseKeyFileButton
            // 
            resources.ApplyResources(this.chooseKeyFileButton, "chooseKeyFileButton");
            this.chooseKeyFileButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(155)))), ((int)(((byte)(0)))));
            this.chooseKeyFileButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(235)))), ((int)(((byte)(205)))));
            this.chooseKeyFileButton.Image = global::FIBUGUI.Properties.Resources.find;
            this.chooseKeyFileButton.Name = "chooseKeyFileButton";
            this.chooseKeyFileButton.UseVisualStyleBackColor = true;
            this.chooseKeyFileButton.Click += new System.EventHandler(this.chooseKeyFileButton_Click);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Name = "label6";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Name = "label5";
            // 
            // keyFilePwdTextBox
            // 
            this.keyFilePwdTextBox.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.keyFilePwdTextBox, "keyFilePwdTextBox");
            this.keyFilePwdTextBox.Name = "keyFilePwdTextBox";
            this.keyFilePwdTextBox.UseSystemPasswordChar = true;
            this.keyFilePwdTextBox.TextChanged += new System.EventHandler(this.Validate);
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
            // UBSKeyDirectControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.groupBoxSettings);
            this.Controls.Add(this.panelHeader);
            this.Name = "UBSKeyDirectControl";
            this.groupBoxSettings.ResumeLayout(false);
            this.groupBoxSettings.PerformLayout();
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBoxSettings;
        private System.Windows.Forms.Label label11;
        /// <summary>
        /// InitializeComponent wires TextChanged to Validate and Leave to ValidatePassword for this
        /// box; the key file box starts read-only and runs only Validate.
        /// </summary>
        private System.Windows.Forms.TextBox keyFilePwd2TextBox;
        private System.Windows.Forms.TextBox keyFileTextBox;
        private FIBUGUI.CustomControls.AppButton chooseKeyFileButton;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox keyFilePwdTextBox;
        private FIBUGUI.CustomControls.AppPanel panelHeader;
        private FIBUGUI.CustomControls.AppLabel labelDescription;
        private FIBUGUI.CustomControls.AppLabel labelHeader;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        #endregion
    }
}
