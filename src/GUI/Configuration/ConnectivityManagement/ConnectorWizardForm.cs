/*
 * Runs a multi-page wizard that creates a new connector or edits an existing one. The user picks a
 * bank institution, a name, the export file prefix, the extension and target folders, then enters
 * bank-specific key data and an encryption password. The constructor trims the page list for
 * editing and LoadForm fills the controls; validators tied to control events switch the wizard's
 * Next button page by page. Leaving the institution page copies the entries into a preview
 * connector for the end page, and finishing copies them into the real connector. For a new
 * connector the setup then runs on a background thread whose result comes back through
 * OnConfigFinshed, and FormClosing holds the form open until that setup has succeeded.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using FIBUExport;
using FIBUExport.Configuration;
using FIBUExport.Configuration.Bankware;
using FIBUExport.Configuration.DataType;
using FIBUExport.Connectivity;
using FIBUGUI.GUI.Export;
using Gui.Wizard;
using FIBUExport.Configuration.ConnectivityFolder;
using FIBUExport.Resources;
using FIBULicence;


namespace FIBUGUI.GUI.Configuration.ConnectivityManagement
{
    /// <summary>
    /// Summary description for ConnectorWizardForm.
    /// </summary>
    public class ConnectorWizardForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Stays false while the prefix box should follow the typed connector name. Any accepted
        /// edit of the prefix box sets it to true, and LoadForm, the name-driven update and the
        /// reset button set it back.
        /// </summary>
        private bool filePrefixChanged;
        /// <summary>
        /// Set when the end page is left with Next; FormClosing uses it together with finalResult
        /// to hold a new-connector wizard open until setup succeeds.
        /// </summary>
        private bool finished;
        /// <summary>
        /// Outcome of the last setup run; written on the worker thread before the UI-thread marshal
        /// and read by FormClosing.
        /// </summary>
        private bool finalResult;
        /// <summary>
        /// Edit mode means fewer pages and fields prefilled from the connector, and on finish only
        /// the key data is reconfigured.
        /// </summary>
        private bool isEdit;
        /// <summary>
        /// Becomes true at the end of LoadForm; until then InstitutionPageUniqueChecks marks a
        /// clashing file name without showing its message box.
        /// </summary>
        private bool loaded;
        /// <summary>
        /// Characters that may not appear in Windows file names; they are stripped from the
        /// connector name and rejected in the prefix and extension boxes.
        /// </summary>
        private char[] prohibitedFilenameChars = new char[] {'\\', '/', ':', '*', '?', '"', '<', '>', '|'};
        /// <summary>
        /// Matches the signature of OnConfigFinshed so that method can re-invoke itself on the UI
        /// thread.
        /// </summary>
        private delegate void SetConfigCallback(bool result, string message);
        /// <summary>
        /// Scratch connector filled when the institution page is left, so the end page can show a
        /// summary before the real connector is written.
        /// </summary>
        private Connector connectorPreview = new Connector();

        /// <summary>
        /// Fixed start of every name-derived prefix, and the initial prefix of a new connector.
        /// </summary>
        private string defaultPrefix = "MT940";
        /// <summary>
        /// Initial extension; LoadForm replaces it with the configured default, which the reset
        /// button then restores.
        /// </summary>
        private string defaultExtension = "sta";

        /// <summary>
        /// The bank-specific key control currently hosted on the key page, or null until that page
        /// is first shown.
        /// </summary>
        private IKeyPage keyPageCtrl;
        private Connector connector;
        /// <summary>
        /// Created once in LoadForm and reused by the help picture box, so repeated clicks show the
        /// same window.
        /// </summary>
        private BookingTextHelpForm dateHelpForm;
        /// <summary>
        /// Worker running createCredentialsStart; null until the setup of a new connector starts.
        /// </summary>
        private Thread configurationThread;

        private System.ComponentModel.IContainer components;
        private Wizard connectorWizard;
        private InfoPage infoPage;
        private WizardPage startPage;
        private Label lblPageTitle;
        private Label lblDescription;
        private WizardPage institutionsPage;
        private Label labelDescriptionPage2;
        private Label labelTitlePage2;
        private CustomControls.AppPanel panelHeaderPage2;
        private Label label1;
        private Label label2;
        private Janus.Windows.EditControls.UIComboBox institutionComboBox;
        private Label label7;
        private WizardPage keyPage;
        private FolderBrowserDialog folderBrowserDialog;
        private WizardPage endPage;
        private TextBox nameTextBox;
        private Label label8;
        private TextBox descTextBox;
        private Label label9;
        private Label label10;
        private TextBox destinationFolderTextBox;
        private OpenFileDialog openFileDialog;
        private GroupBox swiftMt940GroupBox;
        private Label label16;
        private TextBox filePreviewTextBox;
        private TextBox fileExtensionTextBox;
        private Label label17;
        private TextBox filePrefixTextBox;
        private Label label18;
        private WizardPage securityPage;
        private Panel panel2;
        private Label label19;
        private Label label20;
        private GroupBox groupBoxSecurity;
        private Label label15;
        private Label label12;
        private TextBox personalPwd2TextBox;
        private Label label13;
        private TextBox personalPwdTextBox;
        private PictureBox filenameFormatPictureBox;
        private CustomControls.AppButton changePwdButton;
        private Label label21;
        private CheckBox individualPwdCheckBox;
        private TextBox commonPwdTextBox;
        private Label label22;
        private Label invalidPwdlabel;
        private CustomControls.AppButton commonPwdButton;
        private Label label23;
        private PictureBox pictureBox4;
        private CustomControls.AppButton resetPrefixButton;
        private CustomControls.AppButton destinationFolderButton;
        private UBSKeyDirectControl ubsKeyDirectCtrl;
        private InterSystemControl interSystemCtrl;
        private ZKBeLinkControl zkbELinkCtrl;
        private WizardClosureControl closureControl;
        private WizardStatusControl statusControl;
        private GroupBox eDocGroupBox;
        private CustomControls.AppButton eDocPathButton;
        private TextBox eDocFolderTextBox;
        private Label eDocPathLabel;
        private CheckBox eDocDownloadCheckBox;
        private Label eDocDownloadLabel;
        private System.Windows.Forms.ToolTip toolTip;
        private InBOXControl inBOXControl;
        private CheckBox esrDownloadCheckBox;
        private Label esrDownloadLabel;
        #region ConnectorWizardForm

        /// <summary>
        /// conn is the connector the wizard fills in. In edit mode Next starts disabled until a
        /// validator enables it, and the start and security pages are dropped. The key page stays
        /// only for connectors with password-based authentication, so the wizard shows either
        /// institutions, key and end, or institutions and end.
        /// </summary>
        public ConnectorWizardForm(Connector conn, bool edit)
        {
            InitializeComponent();
            isEdit = edit;
            connector = conn;

            if (isEdit)
            {
                connectorWizard.NextEnabled = false;
                Text = Resource.GetString("S832");
                connectorWizard.Pages.Remove(startPage);

                if (!connector.IsPasswordBasedAuthentication)
                {
                    connectorWizard.Pages.Remove(keyPage);
                }
                connectorWizard.Pages.Remove(securityPage);

                changePwdButton.Visible = true;
            }

            // Runs after InitializeComponent and after isEdit and connector are set, because
            // LoadForm reads all of them.
            LoadForm();
        }
        #endregion

        #region LoadForm

        /// <summary>
        /// Fills the institution list from the bank pool and shows the eDoc group only when the
        /// licence allows it. It then copies either the connector's stored values (edit) or
        /// defaults (new) into the controls.
        /// </summary>
        private void LoadForm()
        {
            dateHelpForm = new BookingTextHelpForm((new DataTypeDate()).GetHelpHTML());
            //empty values on page 2, and get default values for edit
            foreach (Bank bank in FibuSyncConfiguration.Instance.BankPool.Banks)
            {
                // Each item shows the bank name and carries the bank id as its value; BankId reads
                // that value back.
                institutionComboBox.Items.Add(new Janus.Windows.EditControls.UIComboBoxItem(bank.Name, bank.Id));
            }

            if (Licence.Instance.EnableEDocs)
            {
                eDocGroupBox.Visible = true;
            }
            else
            {
                eDocGroupBox.Visible = false;
            }
            if (isEdit)
            {
                nameTextBox.Text = connector.Name;
                descTextBox.Text = connector.Description;

                filePrefixTextBox.Text = connector.FilePrefix;
                fileExtensionTextBox.Text = connector.FileExtension;

                //our bookbuttons don't have  values set, so getting combo index each loop
                for (int i = 0; i < institutionComboBox.Items.Count; i++)
                {
                    // Selects the bank whose id matches the connector's institute and locks the
                    // combo, so the bank of an existing connector can't be changed. With no match
                    // nothing is selected, and ValidateInstitutionPage keeps Next off.
                    if (connector.Institute.Equals(institutionComboBox.Items[i].Value))
                    {
                        institutionComboBox.SelectedIndex = i;
                        institutionComboBox.ReadOnly = true;
                        break;
                    }
                }

                eDocDownloadCheckBox.Checked = connector.EDocDownloadEnabled;
                esrDownloadCheckBox.Checked = connector.EsrDownloadEnabled;
            }
            else
            {
                // Setting the text raises filePrefixTextBox_TextChanged, which marks the prefix as
                // changed; filePrefixChanged is reset further down.
                filePrefixTextBox.Text = defaultPrefix;
                //initial values
                fileExtensionTextBox.Text = defaultExtension;
                defaultExtension = FibuSyncConfiguration.Instance.Settings.SwiftDefaultFileExt;
                // The configured default replaces the built-in one only when it is non-empty and
                // not the wildcard '*'; for example, 'txt' gives the extension 'txt'.
                if ((defaultExtension.Length > 0) && (defaultExtension != "*"))
                {
                    fileExtensionTextBox.Text = defaultExtension;
                }
            }

            // In both modes the folder boxes start from the connector's stored paths.
            destinationFolderTextBox.Text = connector.DestinationPathMT940;
            eDocFolderTextBox.Text = connector.DestinationPathEDoc;
            // The prefix set above follows the typed name (new connectors) until the user edits it.
            filePrefixChanged = isEdit;

            loaded = true;
        }
        #endregion

        #region validators

        /// <summary>
        /// Clears all error colours, then marks each failing field MistyRose: no bank selected, a
        /// blank name, or a non-empty folder that does not exist. Empty folder boxes pass. The
        /// result alone sets Next, overriding any earlier NextEnabled decision.
        /// </summary>
        private void ValidateInstitutionPage(object sender, EventArgs e)
        {
            bool valid = true;

            institutionComboBox.BackColor = SystemColors.Window;
            nameTextBox.BackColor = SystemColors.Window;
            fileExtensionTextBox.BackColor = SystemColors.Window;
            filePrefixTextBox.BackColor = SystemColors.Window;
            destinationFolderTextBox.BackColor = SystemColors.Window;
            eDocFolderTextBox.BackColor = SystemColors.Window;

            if (institutionComboBox.SelectedValue == null)
            {
                valid = false;
                institutionComboBox.BackColor = Color.MistyRose;
            }

            if (nameTextBox.Text.Trim().Length == 0)
            {
                valid = false;
                nameTextBox.BackColor = Color.MistyRose;
            }

            string sPath = destinationFolderTextBox.Text.Trim();
            if (sPath.Length > 0 && !Directory.Exists(sPath))
            {
                valid = false;
                destinationFolderTextBox.BackColor = Color.MistyRose;
            }

            sPath = eDocFolderTextBox.Text.Trim();
            if (sPath.Length > 0 && !Directory.Exists(sPath))
            {
                valid = false;
                eDocFolderTextBox.BackColor = Color.MistyRose;
            }

            connectorWizard.NextEnabled = valid;
        }

        /// <summary>
        /// Enables either the two personal password boxes or the common box, depending on the check
        /// box. Each enabled box needs at least 4 characters; ValidatePassword checks separately
        /// that the personal pair matches.
        /// </summary>
        private void ValidateSecurityPage(object sender, EventArgs e)
        {
            bool valid = true;
            //reset errors
            personalPwdTextBox.BackColor = SystemColors.Window;
            personalPwd2TextBox.BackColor = SystemColors.Window;
            commonPwdTextBox.BackColor = SystemColors.Window;

            bool individual = individualPwdCheckBox.Checked;
            personalPwdTextBox.Enabled = individual;
            personalPwd2TextBox.Enabled = individual;
            commonPwdTextBox.Enabled = !individual;

            // While no common password is set up, the common box stays disabled and the button
            // label changes, so the user sets one through commonPwdButton_Click.
            if (!FibuSyncConfiguration.Instance.Settings.ConnectorSettings.HasPassword)
            {
                commonPwdTextBox.Enabled = false;
                commonPwdButton.Text = Resource.GetString("S849");
            }

            if (individual)
            {
                if (personalPwdTextBox.Text.Length < 4)
                {
                    valid = false;
                    personalPwdTextBox.BackColor = Color.MistyRose;
                }

                if (personalPwd2TextBox.Text.Length < 4)
                {
                    valid = false;
                    personalPwd2TextBox.BackColor = Color.MistyRose;
                }
            }
            else
            {
                if (commonPwdTextBox.Text.Length < 4)
                {
                    valid = false;
                    commonPwdTextBox.BackColor = Color.MistyRose;
                }
                // Typing again hides the invalid-password notice raised by commonPwdTextBox_Leave.
                if (commonPwdTextBox.Text.Length > 0)
                {
                    invalidPwdlabel.Visible = false;
                }
            }

            connectorWizard.NextEnabled = valid;
        }

        private void ValidateKeyPage(object sender, EventArgs e)
        {
            //Validate all controls
            connectorWizard.NextEnabled = keyPageCtrl.IsValid;
        }
        #endregion

        #region _

        private bool IsIndividualPwd
        {
            get { return individualPwdCheckBox.Checked; }
        }

        /// <summary>
        /// Password handed to the setup: the personal one when individual passwords are chosen,
        /// otherwise the common one.
        /// </summary>
        private string EncryptionPassword
        {
            get
            {
                if (IsIndividualPwd)
                {
                    return personalPwdTextBox.Text;
                }

                return commonPwdTextBox.Text;
            }
        }

        /// <summary>
        /// Switches the end page to the summary of connectorPreview, which was filled when the
        /// institution page was left.
        /// </summary>
        private void showOverviewInfo()
        {
            statusControl.Visible = false;
            closureControl.Visible = true;
            closureControl.ShowConnectorHTML(connectorPreview);
        }

        /// <summary>
        /// Only connectors that report a setup status get the progress control; the others keep the
        /// summary visible during setup.
        /// </summary>
        private void showStatusInfo()
        {
            if (connector.IsSetupStatusRequired)
            {
                closureControl.Visible = false;
                statusControl.Visible = true;
            }
        }

        /// <summary>
        /// Called on the worker thread at the end of createCredentialsStart. Off the UI thread it
        /// re-calls itself through Invoke, so the UI work below runs on the UI thread.
        /// </summary>
        private void OnConfigFinshed(bool success, string message)
        {
            finalResult = success;

            //make a callback if necessary (cross thread)
            if (InvokeRequired)
            {
                SetConfigCallback d = new SetConfigCallback(OnConfigFinshed);
                Invoke(d, new object[] {success, message});
            }
            else
            {
                if (success)
                {
                    statusControl.ShowFinishMessages();

                    // finalResult is already true at this point, so the Close that follows passes
                    // FormClosing.
                    DialogResult = System.Windows.Forms.DialogResult.OK;

                    Close();
                }
                else
                {
                    // On failure Cancel is re-enabled and the form stays open showing the error.
                    // If there is exception text, it is appended to the base message after a blank
                    // line.
                    connectorWizard.CancelEnabled = true;

                    string errorMessage = Resource.GetString("S807");

                    if (message != null && message.Length > 0)
                    {
                        errorMessage = errorMessage + "\n\n" + message;
                    }

                    MessageBox.Show(errorMessage, Resource.GetString("S263"), MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Registered as the status control's abort handler. It stops the connector's process,
        /// aborts the worker, and restores the Cancel button and the status control through
        /// createCredentialsStartStop(false).
        /// </summary>
        private void createCredentialsAbort()
        {
            connector.AbortProcess();

            if (configurationThread != null)
            {
                configurationThread.Abort();
            }

            createCredentialsStartStop(false);
        }

        /// <summary>
        /// Body of the worker thread. It builds the config data from the chosen password, lets the
        /// key control add its bank-specific entries, hooks up status reporting when needed, and
        /// runs the setup. An exception is turned into a failure carrying its message before
        /// OnConfigFinshed reports the result.
        /// </summary>
        private void createCredentialsStart()
        {
            bool success = false;
            string message = null;
            try
            {
                ConnectorConfigData configData = new ConnectorConfigData(EncryptionPassword, IsIndividualPwd);

                // update configuration with given credentials (ubs, zkb)
                keyPageCtrl.ConfigUpdate(ref configData);

                if (connector.IsSetupStatusRequired)
                {
                    //needed for connection stop
                    statusControl.AbortionHandler += new ConnectorCreationAbortion(createCredentialsAbort);

                    //could be more then one handler
                    configData.CallBackHandler += statusControl.CallBackHandler;
                }

                success = connector.SetupConfiguration(configData);
            }
            catch (Exception ex)
            {
                message = ex.Message;
            }

            OnConfigFinshed(success, message);
        }

        /// <summary>
        /// For new connectors, shows the status and starts the worker. For edits, rewrites the
        /// encrypted key config only when the key control reports a change; keyPageCtrl is null if
        /// the key page was never shown.
        /// </summary>
        private void createCredentials()
        {
            //configure sync config depending on wizard sensitive data
            //we need status messages
            if (!isEdit)
            {
                showStatusInfo();

                createCredentialsStartStop(true);
            }
            else
            {
                //on edition we will only configurate the keys
                if (keyPageCtrl != null && keyPageCtrl.ConfigChanged)
                {
                    keyPageCtrl.UpdateEncryptedConfig();
                }
            }
        }

        /// <summary>
        /// Needs a selected bank; ValidateInstitutionPage keeps Next off until there is one.
        /// </summary>
        private string BankId
        {
            get { return institutionComboBox.SelectedItem.Value.ToString(); }
        }

        /// <summary>
        /// Takes the selected bank
        /// </summary>
        private Bank BankInstitute
        {
            get
            {
                return FibuSyncConfiguration.Instance.BankPool.GetBank(BankId);
            }
        }

        /// <summary>
        /// Copies every institution-page entry into the given connector, without trimming. It fills
        /// the preview when that page is left and the real connector on finishing.
        /// </summary>
        private void updateConnectorDetails(Connector connector)
        {
            connector.Institute = BankId;
            connector.Name = nameTextBox.Text;
            connector.Description = descTextBox.Text;

            // File-Format
            connector.FileExtension = fileExtensionTextBox.Text;
            connector.FilePrefix = filePrefixTextBox.Text;
            connector.EDocDownloadEnabled = eDocDownloadCheckBox.Checked;
            connector.EsrDownloadEnabled = esrDownloadCheckBox.Checked;
            
            // Path
            connector.DestFolder = destinationFolderTextBox.Text;
            connector.EDocDestinationPath = eDocFolderTextBox.Text;
        }
        #endregion

        #region UI events

        /// <summary>
        /// Opens the browser at the current folder and takes the new path only on OK; the text
        /// change then revalidates the page.
        /// </summary>
        private void destinationFolderButton_Click(object sender, EventArgs e)
        {
            folderBrowserDialog.SelectedPath = destinationFolderTextBox.Text;
            if (folderBrowserDialog.ShowDialog(this) == DialogResult.OK)
            {
                destinationFolderTextBox.Text = folderBrowserDialog.SelectedPath;
            }
        }

        private void institutionsPage_ShowFromNext(object sender, EventArgs e)
        {
            ValidateInstitutionPage(sender, e);
        }

        /// <summary>
        /// Runs on arrival from either direction. The control is chosen by the selected bank's
        /// bankware and is only replaced and initialised when its type differs from the hosted one.
        /// Returning with the same bank therefore keeps what was entered.
        /// </summary>
        private void keyPage_Show(object sender, EventArgs e)
        {
            // takes the corresponding keyPage from any other file
            IKeyPage newKeyPageCtrl = KeyPageHelper.GetKeyPage(BankInstitute.Bankware);

            if (newKeyPageCtrl == null)
            {
                // A bankware with no matching key control stops the wizard with this exception.
                throw new ApplicationException(String.Format(
                        "IKeyPage '{0}' not found. Please check the IKeyPage attribute in 'bankwares.xml'.",
                        BankInstitute.Bankware.IKeyPage));
            }

            if ((keyPageCtrl == null) || (keyPageCtrl.GetType() != newKeyPageCtrl.GetType()))
            {
                keyPage.Controls.Clear();
                keyPage.Controls.Add(newKeyPageCtrl as UserControl);
                keyPageCtrl = newKeyPageCtrl;
                keyPageCtrl.Initialize(connector, isEdit);
            }

            // Each show passes the validation callback, through which the control turns Next on or
            // off.
            keyPageCtrl.ShowPage(new ValidationEvent(keyPage_Validation));
        }

        private void keyPage_Validation(bool isValid)
        {
            connectorWizard.NextEnabled = isValid;
        }

        private void securityPage_ShowFromNext(object sender, EventArgs e)
        {
            // Validating first makes Next reflect the current entries as soon as the page appears.
            ValidateSecurityPage(sender, e);
            commonPwdTextBox.Focus();
        }

        private void endPage_ShowFromNext(object sender, EventArgs e)
        {
            showOverviewInfo();
        }

        #region close

        private void institutionsPage_CloseFromNext(object sender, PageEventArgs e)
        {
            // Refreshed every time the page is left, so the end page shows the latest entries.
            updateConnectorDetails(connectorPreview);
        }

        private void endPage_CloseFromNext(object sender, PageEventArgs e)
        {
            // Set before the connector is written and setup starts, so FormClosing can tell a
            // finishing close from a cancel.
            finished = true;
            updateConnectorDetails(connector);

            createCredentials();
        }

        /// <summary>
        /// Cleanup, close connections, reset keys, idle
        /// </summary>
        private void DisposeForm()
        {
            if (configurationThread != null)
            {
                configurationThread.Abort();
            }

            // The key control's Cancel runs on every close that FormClosing lets through,
            // including after a successful setup.
            if (keyPageCtrl != null)
            {
                keyPageCtrl.Cancel();
            }
        }

        private void ConnectorWizardForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // If a new connector was finished but setup has not succeeded, the close is refused
            // and finished is cleared, so a later close such as Cancel after a failure goes
            // through. Successful setups, edits and plain cancels go straight to DisposeForm.
            if (!finalResult && finished && !isEdit)
            {
                //it's not finished so stay here
                e.Cancel = true;
                finished = false;
            }
            else
            {
                DisposeForm();
            }
        }
        #endregion

        #region filename section

        /// <summary>
        /// Renders the file-name pattern from the current prefix and extension through a throwaway
        /// Connector, then revalidates the page.
        /// </summary>
        private void UpdateFilenamePreview(object sender, EventArgs e)
        {
            Connector connector = new Connector();
            connector.FileExtension = fileExtensionTextBox.Text;
            connector.FilePrefix = filePrefixTextBox.Text;
            filePreviewTextBox.Text = connector.FilenameFormat;
            ValidateInstitutionPage(sender, e);
        }

        /// <summary>
        /// Runs on every name change while the prefix has not been edited by hand. Example: the
        /// name ' Bank A/B ' trims to 'Bank A/B', becomes 'Bank_A/B', loses '/' to give 'Bank_AB',
        /// and yields the prefix 'MT940_BANK_AB'. An empty name yields just 'MT940'.
        /// </summary>
        private void UpdateDefaultFilenamePrefix(object sender, EventArgs e)
        {
            if (!filePrefixChanged)
            {
                string prefix = string.Empty;
                string postfix = string.Empty;

                // cut off any not allowed chars
                if (nameTextBox.Text.Length > 0)
                {
                    postfix = nameTextBox.Text.Trim().Replace(" ", "_");
                    int pos;
                    while (0 <= (pos = postfix.IndexOfAny(prohibitedFilenameChars)))
                    {
                        postfix = postfix.Remove(pos, 1);
                    }

                    postfix = "_" + postfix.ToUpper();
                }

                // Writing the prefix raises filePrefixTextBox_TextChanged, which sets
                // filePrefixChanged to true; the next line undoes that so the prefix keeps
                // following the name.
                filePrefixTextBox.Text = String.Format("{0}{1}{2}", defaultPrefix, prefix, postfix);
                filePrefixChanged = false;
            }
        }

        /// <summary>
        /// Cuts off all none allowed chars and shows a message box
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns>Returns true if no not allowed char was in the text</returns>
        private bool ValidateFilenameChars(object sender, EventArgs e)
        {
            // Removes prohibited characters one at a time from the sending text box, for example
            // turning 'a:b' into 'ab', and reports an error when any were found. Senders other
            // than a TextBox count as valid.
            bool isValid = true;

            if (sender is TextBox)
            {
                TextBox textBox = (TextBox) sender;
                int pos = textBox.Text.IndexOfAny(prohibitedFilenameChars);
                while (0 <= pos)
                {
                    isValid = false;
                    // Assigning Text raises TextChanged again, so the handler re-enters with the
                    // shortened text before this loop goes on.
                    textBox.Text = textBox.Text.Remove(pos, 1);
                    pos = textBox.Text.IndexOfAny(prohibitedFilenameChars);
                }

                if (!isValid)
                {
                    MessageBox.Show(Resource.GetString("S831"), Resource.GetString("S263"), MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                }
            }

            return isValid;
        }
        
        private void filePrefixTextBox_TextChanged(object sender, EventArgs e)
        {
            // Only an accepted prefix counts as a manual edit; after that the name no longer
            // drives the prefix.
            if (ValidateFilenameChars(sender, e))
            {
                filePrefixChanged = true;

                UpdateFilenamePreview(sender, e);
            }
        }

        private void fileExtensionTextBox_TextChanged(object sender, EventArgs e)
        {
            if (ValidateFilenameChars(sender, e))
            {
                UpdateFilenamePreview(sender, e);
            }
        }
        #endregion

        /// <summary>
        /// Checks if passwords are equal.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ValidatePassword(object sender, EventArgs e)
        {
            bool isValid = true;

            // Runs when the repeat box loses focus. A non-empty repeat that differs from the first
            // entry is marked, refocused and cleared, and an error is shown. An empty repeat is
            // left to the length check.
            if (sender.Equals(personalPwd2TextBox))
            {
                //check if equal
                if (personalPwd2TextBox.Text.Length > 0 && !personalPwd2TextBox.Text.Equals(personalPwdTextBox.Text))
                {
                    isValid = false;
                    personalPwd2TextBox.BackColor = Color.MistyRose;
                    personalPwd2TextBox.Focus();
                    personalPwd2TextBox.Clear();
                }
            }

            if (!isValid)
            {
                MessageBox.Show(Resource.GetString("S810"), Resource.GetString("S263"), MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }

            // Matching entries still need the page's own checks (at least 4 characters).
            connectorWizard.NextEnabled = false;
            if (isValid) ValidateSecurityPage(sender, e);
        }

        private void ResetPrefixButton_Click(object sender, EventArgs e)
        {
            // Restores the default extension and derives the prefix again from the current name.
            fileExtensionTextBox.Text = defaultExtension;
            filePrefixChanged = false;
            UpdateDefaultFilenamePrefix(sender, e);
        }

        /// <summary>
        /// Shows the help text
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBoxPatternHelp_Click(object sender, EventArgs e)
        {
            // The single help window is shown owned by this form when not visible, and is brought
            // to the front in either case.
            if (!dateHelpForm.Visible)
            {
                dateHelpForm.Show(this);
            }

            dateHelpForm.BringToFront();
        }

        /// <summary>
        /// Opens the change pwd dialog
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void changePwdButton_Click(object sender, EventArgs e)
        {
            // The notice appears when the connector has no password, and the change dialog opens
            // either way.
            if (!connector.HasPassword)
            {
                MessageBox.Show(Resource.GetString("S851"), Resource.GetString("S264"), MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
            }

            ConnectorPwdChangeForm frm = new ConnectorPwdChangeForm(connector, true);
            if (frm.ShowDialog().Equals(DialogResult.OK))
            {
                MessageBox.Show(Resource.GetString("S847"), Resource.GetString("S264"), MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Changes the common password for the whole machine through the connector settings. On OK
        /// the new password goes into the common box, whose TextChanged runs ValidateSecurityPage.
        /// </summary>
        private void commonPwdButton_Click(object sender, EventArgs e)
        {
            //Change the common password, all passwords on this machine are affected
            ConnectorPwdChangeForm frm =
                new ConnectorPwdChangeForm(FibuSyncConfiguration.Instance.Settings.ConnectorSettings);
            if (frm.ShowDialog().Equals(DialogResult.OK))
            {
                //get new common pwd
                commonPwdTextBox.Text = frm.NewUserPassword;
                MessageBox.Show(Resource.GetString("S848"), Resource.GetString("S264"), MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
                commonPwdButton.Text = Resource.GetString("S962"); //change label
            }
        }

        private void commonPwdTextBox_Leave(object sender, EventArgs e)
        {
            // Once at least 4 characters are entered, the common password is checked against the
            // stored one; a wrong entry is cleared and refocused with the notice shown. Shorter
            // entries are left to the length check.
            if (commonPwdTextBox.Text.Length >= 4)
            {
                if (!FibuSyncConfiguration.Instance.Settings.ConnectorSettings.ValidatePassword(commonPwdTextBox.Text))
                {
                    invalidPwdlabel.Visible = true;
                    commonPwdTextBox.Clear();
                    commonPwdTextBox.Focus();
                }
            }
        }

        /// <summary>
        /// Checks filename and connector name. If NOT unique, a messagebox appears
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InstitutionPageUniqueChecks(object sender, EventArgs e)
        {
            // Runs on leaving the name, prefix or extension box. The name check comes first, and
            // the file check on the trimmed folder, prefix and extension runs only for a unique
            // name. Either failure marks the field and turns Next off until a validator runs
            // again.
            if (!FibuSyncConfiguration.Instance.ConnectorPool.IsConnectorUnique(connector, nameTextBox.Text))
            {
                MessageBox.Show(Resource.GetString("S833"), Resource.GetString("S263"), MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                nameTextBox.BackColor = Color.MistyRose;
                nameTextBox.Focus();
                connectorWizard.NextEnabled = false;
            }
            else if (!FibuSyncConfiguration.Instance.ConnectorPool.IsFileUnique(connector,
                                                                                destinationFolderTextBox.Text.Trim(),
                                                                                filePrefixTextBox.Text.Trim(),
                                                                                fileExtensionTextBox.Text.Trim()))
            {
                //only if load was executed
                if (loaded)
                {
                    MessageBox.Show(Resource.GetString("S830"), Resource.GetString("S263"), MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                }
                filePrefixTextBox.BackColor = Color.MistyRose;
                filePrefixTextBox.Focus();
                connectorWizard.NextEnabled = false;
            }
        }
        #endregion

        /// <summary>
        /// Starting disables Cancel and launches the worker at below-normal priority; stopping
        /// re-enables Cancel. The status control is started or stopped in both cases.
        /// </summary>
        private void createCredentialsStartStop(bool isStart)
        {
            connectorWizard.CancelEnabled = !isStart;

            // thread starten
            if (isStart)
            {
                configurationThread = new Thread(new ThreadStart(createCredentialsStart));
                configurationThread.Priority = ThreadPriority.BelowNormal;
                // Copied so that resource texts looked up on the worker use the form's language.
                configurationThread.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
                configurationThread.Start();
            }


            // dialog starten
            statusControl.StartStop(isStart);
        }

        private void eDocPathButton_Click(object sender, EventArgs e)
        {
            folderBrowserDialog.SelectedPath = eDocFolderTextBox.Text;
            if (folderBrowserDialog.ShowDialog(this) == DialogResult.OK)
            {
                eDocFolderTextBox.Text = folderBrowserDialog.SelectedPath;
            }
        }

        private void institutionComboBox_SelectedItemChanged(object sender, EventArgs e)
        {
            // A new bank can change which groups apply, so the controls are switched before the
            // page is validated.
            enableDisableInstitutionPageCtrls();
            ValidateInstitutionPage(sender, e);
        }

        private void enableDisableInstitutionPageCtrls()
        {
            // Enables the MT940 file group and the eDoc group according to what the bank's
            // bankware supports; needs a selected bank.
            swiftMt940GroupBox.Enabled = BankInstitute.Bankware.MT940;
            eDocGroupBox.Enabled = BankInstitute.Bankware.eDocs;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Releases the designer components on an explicit dispose; the worker and the key
            // control are handled by DisposeForm when the form closes.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConnectorWizardForm));
            this.labelDescriptionPage2 = new System.Windows.Forms.Label();
            this.labelTitlePage2 = new System.Windows.Forms.Label();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.filenameFormatPictureBox = new System.Windows.Forms.PictureBox();
            this.connectorWizard = new Gui.Wizard.Wizard();
            this.institutionsPage = new Gui.Wizard.WizardPage();
            this.eDocGroupBox = new System.Windows.Forms.GroupBox();
            this.eDocPathButton = new FIBUGUI.CustomControls.AppButton();
            this.eDocFolderTextBox = new System.Windows.Forms.TextBox();
            this.eDocPathLabel = new System.Windows.Forms.Label();
            this.eDocDownloadCheckBox = new System.Windows.Forms.CheckBox();
            this.eDocDownloadLabel = new System.Windows.Forms.Label();
            this.changePwdButton = new FIBUGUI.CustomControls.AppButton();
            this.swiftMt940GroupBox = new System.Windows.Forms.GroupBox();
            this.resetPrefixButton = new FIBUGUI.CustomControls.AppButton();
            this.label10 = new System.Windows.Forms.Label();
            this.fileExtensionTextBox = new System.Windows.Forms.TextBox();
            this.destinationFolderTextBox = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.filePrefixTextBox = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.filePreviewTextBox = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.destinationFolderButton = new FIBUGUI.CustomControls.AppButton();
            this.descTextBox = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.nameTextBox = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.institutionComboBox = new Janus.Windows.EditControls.UIComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.panelHeaderPage2 = new FIBUGUI.CustomControls.AppPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.startPage = new Gui.Wizard.WizardPage();
            this.infoPage = new Gui.Wizard.InfoPage();
            this.label23 = new System.Windows.Forms.Label();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.lblPageTitle = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.endPage = new Gui.Wizard.WizardPage();
            this.closureControl = new WizardClosureControl();
            this.statusControl = new WizardStatusControl();
            this.securityPage = new Gui.Wizard.WizardPage();
            this.groupBoxSecurity = new System.Windows.Forms.GroupBox();
            this.commonPwdButton = new FIBUGUI.CustomControls.AppButton();
            this.invalidPwdlabel = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.commonPwdTextBox = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.individualPwdCheckBox = new System.Windows.Forms.CheckBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.personalPwd2TextBox = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.personalPwdTextBox = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.keyPage = new Gui.Wizard.WizardPage();
            this.ubsKeyDirectCtrl = new UBSKeyDirectControl();
            this.inBOXControl = new InBOXControl();
            this.interSystemCtrl = new InterSystemControl();
            this.zkbELinkCtrl = new ZKBeLinkControl();
            this.esrDownloadLabel = new System.Windows.Forms.Label();
            this.esrDownloadCheckBox = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.filenameFormatPictureBox)).BeginInit();
            this.connectorWizard.SuspendLayout();
            this.institutionsPage.SuspendLayout();
            this.eDocGroupBox.SuspendLayout();
            this.swiftMt940GroupBox.SuspendLayout();
            this.panelHeaderPage2.SuspendLayout();
            this.startPage.SuspendLayout();
            this.infoPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.endPage.SuspendLayout();
            this.securityPage.SuspendLayout();
            this.groupBoxSecurity.SuspendLayout();
            this.panel2.SuspendLayout();
            this.keyPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelDescriptionPage2
            // 
            resources.ApplyResources(this.labelDescriptionPage2, "labelDescriptionPage2");
            this.labelDescriptionPage2.Name = "labelDescriptionPage2";
            // 
            // labelTitlePage2
            // 
            resources.ApplyResources(this.labelTitlePage2, "labelTitlePage2");
            this.labelTitlePage2.Name = "labelTitlePage2";
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "openFileDialog";
            // 
            // filenameFormatPictureBox
            // 
            this.filenameFormatPictureBox.BackColor = System.Drawing.Color.White;
            this.filenameFormatPictureBox.Image = global::FIBUGUI.Properties.Resources.help;
            resources.ApplyResources(this.filenameFormatPictureBox, "filenameFormatPictureBox");
            this.filenameFormatPictureBox.Name = "filenameFormatPictureBox";
            this.filenameFormatPictureBox.TabStop = false;
            this.toolTip.SetToolTip(this.filenameFormatPictureBox, resources.GetString("filenameFormatPictureBox.ToolTip"));
            this.filenameFormatPictureBox.Click += new System.EventHandler(this.pictureBoxPatternHelp_Click);
            // 
            // connectorWizard
            // 
            this.connectorWizard.BackColor = System.Drawing.Color.White;
            this.connectorWizard.Controls.Add(this.institutionsPage);
            this.connectorWizard.Controls.Add(this.startPage);
            this.connectorWizard.Controls.Add(this.endPage);
            this.connectorWizard.Controls.Add(this.securityPage);
            this.connectorWizard.Controls.Add(this.keyPage);
            resources.ApplyResources(this.connectorWizard, "connectorWizard");
            this.connectorWizard.Name = "connectorWizard";
            this.connectorWizard.Pages.AddRange(new Gui.Wizard.WizardPage[] {
            this.startPage,
            this.institutionsPage,
            this.keyPage,
            this.securityPage,
            this.endPage});
            // 
            // institutionsPage
            // 
            this.institutionsPage.Controls.Add(this.eDocGroupBox);
            this.institutionsPage.Controls.Add(this.changePwdButton);
            this.institutionsPage.Controls.Add(this.swiftMt940GroupBox);
            this.institutionsPage.Controls.Add(this.descTextBox);
            this.institutionsPage.Controls.Add(this.label9);
            this.institutionsPage.Controls.Add(this.nameTextBox);
            this.institutionsPage.Controls.Add(this.label8);
            this.institutionsPage.Controls.Add(this.institutionComboBox);
            this.institutionsPage.Controls.Add(this.label7);
            this.institutionsPage.Controls.Add(this.panelHeaderPage2);
            resources.ApplyResources(this.institutionsPage, "institutionsPage");
            this.institutionsPage.IsFinishPage = false;
            this.institutionsPage.Name = "institutionsPage";
            this.institutionsPage.CloseFromNext += new Gui.Wizard.PageEventHandler(this.institutionsPage_CloseFromNext);
            this.institutionsPage.ShowFromNext += new System.EventHandler(this.institutionsPage_ShowFromNext);
            // 
            // eDocGroupBox
            // 
            this.eDocGroupBox.Controls.Add(this.esrDownloadCheckBox);
            this.eDocGroupBox.Controls.Add(this.esrDownloadLabel);
            this.eDocGroupBox.Controls.Add(this.eDocPathButton);
            this.eDocGroupBox.Controls.Add(this.eDocFolderTextBox);
            this.eDocGroupBox.Controls.Add(this.eDocPathLabel);
            this.eDocGroupBox.Controls.Add(this.eDocDownloadCheckBox);
            this.eDocGroupBox.Controls.Add(this.eDocDownloadLabel);
            resources.ApplyResources(this.eDocGroupBox, "eDocGroupBox");
            this.eDocGroupBox.Name = "eDocGroupBox";
            this.eDocGroupBox.TabStop = false;
            // 
            // eDocPathButton
            // 
            resources.ApplyResources(this.eDocPathButton, "eDocPathButton");
            this.eDocPathButton.FlatAppearance.BorderColor = System.Drawing.Color.RoyalBlue;
            this.eDocPathButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightBlue;
            this.eDocPathButton.Image = global::FIBUGUI.Properties.Resources.find;
            this.eDocPathButton.Name = "eDocPathButton";
            this.eDocPathButton.UseVisualStyleBackColor = true;
            this.eDocPathButton.Click += new System.EventHandler(this.eDocPathButton_Click);
            // 
            // eDocFolderTextBox
            // 
            resources.ApplyResources(this.eDocFolderTextBox, "eDocFolderTextBox");
            this.eDocFolderTextBox.Name = "eDocFolderTextBox";
            this.eDocFolderTextBox.TextChanged += new System.EventHandler(this.ValidateInstitutionPage);
            // 
            // eDocPathLabel
            // 
            resources.ApplyResources(this.eDocPathLabel, "eDocPathLabel");
            this.eDocPathLabel.Name = "eDocPathLabel";
            // 
            // eDocDownloadCheckBox
            // 
            resources.ApplyResources(this.eDocDownloadCheckBox, "eDocDownloadCheckBox");
            this.eDocDownloadCheckBox.Name = "eDocDownloadCheckBox";
            this.eDocDownloadCheckBox.UseVisualStyleBackColor = true;
            // 
            // eDocDownloadLabel
            // 
            resources.ApplyResources(this.eDocDownloadLabel, "eDocDownloadLabel");
            this.eDocDownloadLabel.Name = "eDocDownloadLabel";
            // 
            // changePwdButton
            // 
            resources.ApplyResources(this.changePwdButton, "changePwdButton");
            this.changePwdButton.FlatAppearance.BorderColor = System.Drawing.Color.RoyalBlue;
            this.changePwdButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightBlue;
            this.changePwdButton.Image = global::FIBUGUI.Properties.Resources.lock2;
            this.changePwdButton.Name = "changePwdButton";
            this.changePwdButton.UseVisualStyleBackColor = true;
            this.changePwdButton.Click += new System.EventHandler(this.changePwdButton_Click);
            // 
            // swiftMt940GroupBox
            // 
            this.swiftMt940GroupBox.Controls.Add(this.filenameFormatPictureBox);
            this.swiftMt940GroupBox.Controls.Add(this.resetPrefixButton);
            this.swiftMt940GroupBox.Controls.Add(this.label10);
            this.swiftMt940GroupBox.Controls.Add(this.fileExtensionTextBox);
            this.swiftMt940GroupBox.Controls.Add(this.destinationFolderTextBox);
            this.swiftMt940GroupBox.Controls.Add(this.label17);
            this.swiftMt940GroupBox.Controls.Add(this.filePrefixTextBox);
            this.swiftMt940GroupBox.Controls.Add(this.label18);
            this.swiftMt940GroupBox.Controls.Add(this.filePreviewTextBox);
            this.swiftMt940GroupBox.Controls.Add(this.label16);
            this.swiftMt940GroupBox.Controls.Add(this.destinationFolderButton);
            resources.ApplyResources(this.swiftMt940GroupBox, "swiftMt940GroupBox");
            this.swiftMt940GroupBox.Name = "swiftMt940GroupBox";
            this.swiftMt940GroupBox.TabStop = false;
            // 
            // resetPrefixButton
            // 
            this.resetPrefixButton.FlatAppearance.BorderColor = System.Drawing.Color.RoyalBlue;
            this.resetPrefixButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightBlue;
            resources.ApplyResources(this.resetPrefixButton, "resetPrefixButton");
            this.resetPrefixButton.Name = "resetPrefixButton";
            this.resetPrefixButton.UseVisualStyleBackColor = true;
            this.resetPrefixButton.Click += new System.EventHandler(this.ResetPrefixButton_Click);
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Name = "label10";
            // 
            // fileExtensionTextBox
            // 
            resources.ApplyResources(this.fileExtensionTextBox, "fileExtensionTextBox");
            this.fileExtensionTextBox.Name = "fileExtensionTextBox";
            this.fileExtensionTextBox.TextChanged += new System.EventHandler(this.fileExtensionTextBox_TextChanged);
            this.fileExtensionTextBox.Leave += new System.EventHandler(this.InstitutionPageUniqueChecks);
            // 
            // destinationFolderTextBox
            // 
            resources.ApplyResources(this.destinationFolderTextBox, "destinationFolderTextBox");
            this.destinationFolderTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.destinationFolderTextBox.Name = "destinationFolderTextBox";
            this.destinationFolderTextBox.TextChanged += new System.EventHandler(this.ValidateInstitutionPage);
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // filePrefixTextBox
            // 
            resources.ApplyResources(this.filePrefixTextBox, "filePrefixTextBox");
            this.filePrefixTextBox.Name = "filePrefixTextBox";
            this.filePrefixTextBox.TextChanged += new System.EventHandler(this.filePrefixTextBox_TextChanged);
            this.filePrefixTextBox.Leave += new System.EventHandler(this.InstitutionPageUniqueChecks);
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // filePreviewTextBox
            // 
            resources.ApplyResources(this.filePreviewTextBox, "filePreviewTextBox");
            this.filePreviewTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.filePreviewTextBox.Name = "filePreviewTextBox";
            this.filePreviewTextBox.ReadOnly = true;
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.Name = "label16";
            // 
            // destinationFolderButton
            // 
            resources.ApplyResources(this.destinationFolderButton, "destinationFolderButton");
            this.destinationFolderButton.FlatAppearance.BorderColor = System.Drawing.Color.RoyalBlue;
            this.destinationFolderButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightBlue;
            this.destinationFolderButton.Image = global::FIBUGUI.Properties.Resources.find;
            this.destinationFolderButton.Name = "destinationFolderButton";
            this.destinationFolderButton.UseVisualStyleBackColor = true;
            this.destinationFolderButton.Click += new System.EventHandler(this.destinationFolderButton_Click);
            // 
            // descTextBox
            // 
            resources.ApplyResources(this.descTextBox, "descTextBox");
            this.descTextBox.Name = "descTextBox";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // nameTextBox
            // 
            resources.ApplyResources(this.nameTextBox, "nameTextBox");
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.TextChanged += new System.EventHandler(this.UpdateDefaultFilenamePrefix);
            this.nameTextBox.Leave += new System.EventHandler(this.InstitutionPageUniqueChecks);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // institutionComboBox
            // 
            this.institutionComboBox.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            resources.ApplyResources(this.institutionComboBox, "institutionComboBox");
            this.institutionComboBox.Name = "institutionComboBox";
            this.institutionComboBox.SelectedItemChanged += new System.EventHandler(this.institutionComboBox_SelectedItemChanged);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // panelHeaderPage2
            // 
            this.panelHeaderPage2.BackColor = System.Drawing.Color.RoyalBlue;
            this.panelHeaderPage2.Controls.Add(this.label1);
            this.panelHeaderPage2.Controls.Add(this.label2);
            resources.ApplyResources(this.panelHeaderPage2, "panelHeaderPage2");
            this.panelHeaderPage2.ForeColor = System.Drawing.Color.AliceBlue;
            this.panelHeaderPage2.Name = "panelHeaderPage2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // startPage
            // 
            this.startPage.Controls.Add(this.infoPage);
            resources.ApplyResources(this.startPage, "startPage");
            this.startPage.IsFinishPage = false;
            this.startPage.Name = "startPage";
            // 
            // infoPage
            // 
            this.infoPage.BackColor = System.Drawing.Color.White;
            this.infoPage.Controls.Add(this.label23);
            this.infoPage.Controls.Add(this.pictureBox4);
            this.infoPage.Controls.Add(this.lblPageTitle);
            this.infoPage.Controls.Add(this.lblDescription);
            resources.ApplyResources(this.infoPage, "infoPage");
            this.infoPage.Image = global::FIBUGUI.Properties.Resources.WizardStartImage2;
            this.infoPage.Name = "infoPage";
            this.infoPage.PageText = "";
            this.infoPage.PageTitle = "";
            // 
            // label23
            // 
            this.label23.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // pictureBox4
            // 
            resources.ApplyResources(this.pictureBox4, "pictureBox4");
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.TabStop = false;
            // 
            // lblPageTitle
            // 
            resources.ApplyResources(this.lblPageTitle, "lblPageTitle");
            this.lblPageTitle.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblPageTitle.Name = "lblPageTitle";
            // 
            // lblDescription
            // 
            resources.ApplyResources(this.lblDescription, "lblDescription");
            this.lblDescription.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblDescription.Name = "lblDescription";
            // 
            // endPage
            // 
            this.endPage.Controls.Add(this.closureControl);
            this.endPage.Controls.Add(this.statusControl);
            resources.ApplyResources(this.endPage, "endPage");
            this.endPage.IsFinishPage = true;
            this.endPage.Name = "endPage";
            this.endPage.CloseFromNext += new Gui.Wizard.PageEventHandler(this.endPage_CloseFromNext);
            this.endPage.ShowFromNext += new System.EventHandler(this.endPage_ShowFromNext);
            // 
            // closureControl
            // 
            resources.ApplyResources(this.closureControl, "closureControl");
            this.closureControl.BackColor = System.Drawing.Color.White;
            this.closureControl.Name = "closureControl";
            // 
            // statusControl
            // 
            this.statusControl.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.statusControl, "statusControl");
            this.statusControl.Name = "statusControl";
            // 
            // securityPage
            // 
            this.securityPage.BackColor = System.Drawing.Color.White;
            this.securityPage.Controls.Add(this.groupBoxSecurity);
            this.securityPage.Controls.Add(this.panel2);
            resources.ApplyResources(this.securityPage, "securityPage");
            this.securityPage.IsFinishPage = false;
            this.securityPage.Name = "securityPage";
            this.securityPage.ShowFromNext += new System.EventHandler(this.securityPage_ShowFromNext);
            // 
            // groupBoxSecurity
            // 
            resources.ApplyResources(this.groupBoxSecurity, "groupBoxSecurity");
            this.groupBoxSecurity.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxSecurity.Controls.Add(this.commonPwdButton);
            this.groupBoxSecurity.Controls.Add(this.invalidPwdlabel);
            this.groupBoxSecurity.Controls.Add(this.label22);
            this.groupBoxSecurity.Controls.Add(this.commonPwdTextBox);
            this.groupBoxSecurity.Controls.Add(this.label21);
            this.groupBoxSecurity.Controls.Add(this.individualPwdCheckBox);
            this.groupBoxSecurity.Controls.Add(this.label15);
            this.groupBoxSecurity.Controls.Add(this.label12);
            this.groupBoxSecurity.Controls.Add(this.personalPwd2TextBox);
            this.groupBoxSecurity.Controls.Add(this.label13);
            this.groupBoxSecurity.Controls.Add(this.personalPwdTextBox);
            this.groupBoxSecurity.Name = "groupBoxSecurity";
            this.groupBoxSecurity.TabStop = false;
            // 
            // commonPwdButton
            // 
            resources.ApplyResources(this.commonPwdButton, "commonPwdButton");
            this.commonPwdButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(155)))), ((int)(((byte)(0)))));
            this.commonPwdButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(235)))), ((int)(((byte)(205)))));
            this.commonPwdButton.Image = global::FIBUGUI.Properties.Resources.lock2;
            this.commonPwdButton.Name = "commonPwdButton";
            this.commonPwdButton.UseVisualStyleBackColor = true;
            this.commonPwdButton.Click += new System.EventHandler(this.commonPwdButton_Click);
            // 
            // invalidPwdlabel
            // 
            resources.ApplyResources(this.invalidPwdlabel, "invalidPwdlabel");
            this.invalidPwdlabel.BackColor = System.Drawing.Color.Transparent;
            this.invalidPwdlabel.ForeColor = System.Drawing.Color.Red;
            this.invalidPwdlabel.Name = "invalidPwdlabel";
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.BackColor = System.Drawing.Color.Transparent;
            this.label22.Name = "label22";
            // 
            // commonPwdTextBox
            // 
            resources.ApplyResources(this.commonPwdTextBox, "commonPwdTextBox");
            this.commonPwdTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.commonPwdTextBox.Name = "commonPwdTextBox";
            this.commonPwdTextBox.UseSystemPasswordChar = true;
            this.commonPwdTextBox.TextChanged += new System.EventHandler(this.ValidateSecurityPage);
            this.commonPwdTextBox.Leave += new System.EventHandler(this.commonPwdTextBox_Leave);
            // 
            // label21
            // 
            this.label21.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // individualPwdCheckBox
            // 
            resources.ApplyResources(this.individualPwdCheckBox, "individualPwdCheckBox");
            this.individualPwdCheckBox.Name = "individualPwdCheckBox";
            this.individualPwdCheckBox.UseVisualStyleBackColor = true;
            this.individualPwdCheckBox.CheckedChanged += new System.EventHandler(this.ValidateSecurityPage);
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Name = "label15";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Name = "label12";
            // 
            // personalPwd2TextBox
            // 
            resources.ApplyResources(this.personalPwd2TextBox, "personalPwd2TextBox");
            this.personalPwd2TextBox.BackColor = System.Drawing.SystemColors.Window;
            this.personalPwd2TextBox.Name = "personalPwd2TextBox";
            this.personalPwd2TextBox.UseSystemPasswordChar = true;
            this.personalPwd2TextBox.TextChanged += new System.EventHandler(this.ValidateSecurityPage);
            this.personalPwd2TextBox.Leave += new System.EventHandler(this.ValidatePassword);
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Name = "label13";
            // 
            // personalPwdTextBox
            // 
            resources.ApplyResources(this.personalPwdTextBox, "personalPwdTextBox");
            this.personalPwdTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.personalPwdTextBox.Name = "personalPwdTextBox";
            this.personalPwdTextBox.UseSystemPasswordChar = true;
            this.personalPwdTextBox.TextChanged += new System.EventHandler(this.ValidateSecurityPage);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(155)))), ((int)(((byte)(0)))));
            this.panel2.Controls.Add(this.label19);
            this.panel2.Controls.Add(this.label20);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.ForeColor = System.Drawing.Color.White;
            this.panel2.Name = "panel2";
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // keyPage
            // 
            this.keyPage.Controls.Add(this.ubsKeyDirectCtrl);
            resources.ApplyResources(this.keyPage, "keyPage");
            this.keyPage.IsFinishPage = false;
            this.keyPage.Name = "keyPage";
            this.keyPage.ShowFromBack += new System.EventHandler(this.keyPage_Show);
            this.keyPage.ShowFromNext += new System.EventHandler(this.keyPage_Show);
            // 
            // ubsKeyDirectCtrl
            // 
            this.ubsKeyDirectCtrl.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.ubsKeyDirectCtrl, "ubsKeyDirectCtrl");
            this.ubsKeyDirectCtrl.Name = "ubsKeyDirectCtrl";
            // 
            // inBOXControl
            // 
            this.inBOXControl.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.inBOXControl, "inBOXControl");
            this.inBOXControl.Name = "inBOXControl";
            // 
            // interSystemCtrl
            // 
            this.interSystemCtrl.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.interSystemCtrl, "interSystemCtrl");
            this.interSystemCtrl.Name = "interSystemCtrl";
            // 
            // zkbELinkCtrl
            // 
            this.zkbELinkCtrl.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.zkbELinkCtrl, "zkbELinkCtrl");
            this.zkbELinkCtrl.Name = "zkbELinkCtrl";
            // 
            // esrDownloadLabel
            // 
            resources.ApplyResources(this.esrDownloadLabel, "esrDownloadLabel");
            this.esrDownloadLabel.Name = "esrDownloadLabel";
            // 
            // esrDownloadCheckBox
            // 
            resources.ApplyResources(this.esrDownloadCheckBox, "esrDownloadCheckBox");
            this.esrDownloadCheckBox.Name = "esrDownloadCheckBox";
            this.esrDownloadCheckBox.UseVisualStyleBackColor = true;
            // 
            // ConnectorWizardForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.connectorWizard);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "ConnectorWizardForm";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ConnectorWizardForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.filenameFormatPictureBox)).EndInit();
            this.connectorWizard.ResumeLayout(false);
            this.institutionsPage.ResumeLayout(false);
            this.institutionsPage.PerformLayout();
            this.eDocGroupBox.ResumeLayout(false);
            this.eDocGroupBox.PerformLayout();
            this.swiftMt940GroupBox.ResumeLayout(false);
            this.swiftMt940GroupBox.PerformLayout();
            this.panelHeaderPage2.ResumeLayout(false);
            this.panelHeaderPage2.PerformLayout();
            this.startPage.ResumeLayout(false);
            this.infoPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.endPage.ResumeLayout(false);
            this.securityPage.ResumeLayout(false);
            this.groupBoxSecurity.ResumeLayout(false);
            this.groupBoxSecurity.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.keyPage.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
