/*
 * Lets the user enter an InBOX user name and a password typed twice, checks them on every edit,
 * and reports the result to the wizard through the ValidationEvent passed to ShowPage. Validate
 * keeps inboxUsername and inboxPwd as the last fully valid entries, and ConfigUpdate copies them
 * into the connector config. In edit mode the fields stay locked until changeLoginButton_Click
 * decrypts the stored InBOXConfig with a password from a dialog. Only then does ConfigChanged
 * become true, and UpdateEncryptedConfig writes the edited values back, encrypted with that same
 * password.
 */
using System;
using System.Text;
using System.Windows.Forms;
using FIBUGUI.Classes;
using FIBUGUI.CustomControls;
using FIBUExport.Connectivity;
using FIBUExport.Configuration.ConnectivityFolder;
using FIBUExport.Resources;

namespace FIBUGUI.GUI.Configuration.ConnectivityManagement
{
    public partial class InBOXControl : UserControl, IKeyPage
    {
        private ValidationEvent validation = null;
        private string inboxUsername = string.Empty;
        private string inboxPwd = string.Empty;
        /// <summary>
        /// Password entered in ConnectorPwdEntryForm; it decrypts inBOXConfig and is used again to
        /// re-encrypt it on save.
        /// </summary>
        private string currentPwd = string.Empty;
        private bool isValid = false;
        /// <summary>
        /// Stays null until the login change dialog succeeds, which is exactly what ConfigChanged
        /// tests.
        /// </summary>
        private InBOXConfig inBOXConfig = null;
        private Connector connector;

        private delegate void SetTextCallback(string text);
        private delegate void SetObjectTextCallback(object sender, string text);
        
        public InBOXControl()
        {
            this.InitializeComponent();
        }

        public void Initialize(Connector c, bool isEdit)
        {
            this.connector = c;
            if (isEdit)
            {
                this.inBOXGroupBox.Enabled = !isEdit;
                this.changeLoginButton.Visible = isEdit;
                // Setting Text raises TextChanged, so Validate already runs here, with both
                // password boxes holding the same fixed text and therefore matching.
                this.userNameTextBox.Text = connector.Parameters["UserName"];
                this.initPwdTextBox.Text = "xxxxxxxx";
                this.initPwd2TextBox.Text = "xxxxxxxx";                
            }
        }

        // Interface Methods

        #region IAppPage Members

        /// <summary>
        /// Sets the Validation-Event.
        /// </summary>
        /// <param name="vEvent">ValidationEvent Delegate</param>
        public void ShowPage(ValidationEvent vEvent)
        {
            // Only the first delegate is kept; a later call with another vEvent leaves the first
            // subscriber in place.
            if (null == this.validation)
            {
                this.validation += vEvent;
            }

            this.Visible = true;
            // Runs a full check at once, so the wizard learns the page state without waiting for
            // an edit.
            this.Validate(this, null);
        }

        /// <summary>
        /// Cancels the Operation and hides the Control's visibility.
        /// </summary>
        public void Cancel()
        {
            this.Visible = false;
        }

        #endregion

        #region IConnectorControl Members

        /// <summary>
        /// Updates the ConnectorConfigData.
        /// </summary>
        /// <param name="config">Configpart which needs to be updated.</param>
        public void ConfigUpdate(ref ConnectorConfigData config)
        {
            // Uses the last valid values rather than the current box text, so a half-typed invalid
            // entry never reaches the config.
            config.UserName = this.inboxUsername;
            config.KeyFilePwd = this.inboxPwd;                        
        }

        /// <summary>
        /// Updates the encrypted config.
        /// Does nothing unless ConfigChanged returns true.
        /// </summary>
        public void UpdateEncryptedConfig()
        {
            // Without a decrypted inBOXConfig there is nothing to re-encrypt, so the stored
            // EncryptedConfig is left as it is.
            if (this.ConfigChanged)
            {
                inBOXConfig.Password = this.inboxPwd;
                // The login's user name may have been changed too.
                inBOXConfig.UserName = this.inboxUsername;
                connector.Parameters["UserName"] = this.inboxUsername;
                inBOXConfig.serialize(connector.EncryptedConfig, currentPwd);
            }
        }

        /// <summary>
        /// Returns the State of the Control.
        /// </summary>
        public bool IsValid
        {
            get
            {
                return this.isValid;
            }
        }

        /// <summary>
        /// Determines wether the Config has changed
        /// </summary>
        public bool ConfigChanged
        {
            get
            {
                return null != inBOXConfig;
            }
        }

        #endregion

        #region Control Events

        /// <summary>
        /// Wired to TextChanged of all three boxes. Every box is reset to white first, so a field
        /// corrected since the last call loses its red mark. Each failing box is then marked
        /// MistyRose: an empty password, an empty or differing confirmation, or an empty user name.
        /// For example, "abc" and "abd" mark only the confirmation box and report false.
        /// </summary>
        private void Validate(object sender, EventArgs e)
        {
            bool validated = true;
            this.initPwdTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.initPwd2TextBox.BackColor = System.Drawing.SystemColors.Window;            
            this.userNameTextBox.BackColor = System.Drawing.SystemColors.Window;            

            if (this.initPwdTextBox.Text.Equals(string.Empty))
            {
                validated = false;
                this.initPwdTextBox.BackColor = System.Drawing.Color.MistyRose;
            }

            if (this.initPwd2TextBox.Text.Equals(string.Empty))
            {
                validated = false;
                this.initPwd2TextBox.BackColor = System.Drawing.Color.MistyRose;
            }
            else if (!this.initPwd2TextBox.Text.Equals(this.initPwdTextBox.Text))
            {
                validated = false;
                this.initPwd2TextBox.BackColor = System.Drawing.Color.MistyRose;
            }

            if (this.userNameTextBox.Text.Equals(string.Empty))
            {
                validated = false;
                this.userNameTextBox.BackColor = System.Drawing.Color.MistyRose;
            }


            // The wizard gets the result before the stored values change; on failure inboxUsername
            // and inboxPwd keep their earlier valid values.
            if (this.validation != null)
            {
                this.validation(validated);
            }

            if (validated)
            {
                this.inboxUsername = userNameTextBox.Text;
                this.inboxPwd = initPwdTextBox.Text;
            }

            this.isValid = validated;
        }

        /// <summary>
        /// Wired to Leave of the confirmation box, so a mismatch is reported with a message as soon
        /// as the user moves on. An empty confirmation is left to Validate.
        /// </summary>
        private void ValidatePassword(object sender, EventArgs e)
        {
            bool validated = true;

            if (this.initPwd2TextBox.Text.Length > 0 && !this.initPwd2TextBox.Text.Equals(this.initPwdTextBox.Text))
            {
                validated = false;
                this.initPwd2TextBox.BackColor = System.Drawing.Color.MistyRose;
                this.initPwd2TextBox.Focus();
                // Clearing raises TextChanged, so Validate runs again and records the page as
                // invalid because the confirmation is now empty.
                this.initPwd2TextBox.Clear();
                MessageBox.Show(Resource.GetString("S810"), Resource.GetString("S263"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Matching entries keep the page only as valid as its last full check (required fields filled).
            validated = validated && this.isValid;
            if (this.validation != null)
            {
                this.validation(validated);
            }
            this.isValid = validated;
        }

        #endregion

        private void changeLoginButton_Click(object sender, EventArgs e)
        {
            if (connector != null)
            {
                // On Cancel the group box stays locked and inBOXConfig stays null.
                ConnectorPwdEntryForm entryForm = new ConnectorPwdEntryForm(connector);
                if (entryForm.ShowDialog() == DialogResult.OK)
                {
                    this.inBOXGroupBox.Enabled = true;
                    currentPwd = entryForm.Password;
                    inBOXConfig = InBOXConfig.deserialize(connector.EncryptedConfig, currentPwd);
                    // Filling both boxes with the decrypted password triggers Validate, so the
                    // page becomes valid again with the stored login.
                    this.initPwdTextBox.Text = inBOXConfig.Password;
                    this.initPwd2TextBox.Text = inBOXConfig.Password;                    
                }
            }
        }
    }
}
