/*
 * Runs the application's main ribbon window. Main deserializes the master configuration, prepares
 * resources and registry keys, then runs this form. On Load, if another process with the same name
 * is running, that copy's window is sought and brought to the front. Otherwise initialize is
 * queued, which checks the licence, picks or creates a client, loads its configuration, checks its
 * integrity and runs pending migration tasks. Almost all state lives in shared singletons
 * (MasterConfiguration, FibuSyncConfiguration, the licence and Util.CurrentClient). Ribbon groups
 * start disabled and checkIntegrity turns them on from licence flags; the exit, client-switch and
 * language commands call saveConfig first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using FIBUExport.Common;
using FIBUExport.Configuration;
using FIBUExport.Resources;
using FIBUGUI.Classes;
using FIBUGUI.CustomControls;
using FIBUGUI.GUI.Configuration;
using FIBUGUI.GUI.Configuration.ClientManagement;
using FIBUGUI.GUI.Configuration.Language;
using FIBUGUI.GUI.Export.CSV;
using FIBUGUI.GUI.Export.DTA;
using FIBUGUI.GUI.Export.EFT;
using FIBUGUI.GUI.Export.EPA;
using FIBUGUI.GUI.Export.EVG;
using FIBUGUI.GUI.Export.MRX;
using FIBUGUI.GUI.Export.PDF_Converter;
using FIBUGUI.GUI.Export.RAF;
using FIBUGUI.GUI.Export.Swift;
using FIBUGUI.GUI.Misc;
using Janus.Windows.Ribbon;
using SevenZip;

namespace FIBUGUI
{
    /// <summary>
    /// The form keeps almost no data of its own. Each handler reads or writes the configuration
    /// singletons and then calls checkIntegrity again, so the ribbon's enabled state follows the
    /// configuration as it stands after each dialog closes.
    /// </summary>
    public class MainForm : Form
    {
        /// <summary>
        /// Holds designer-created components; Dispose releases it when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// checkLicence opens this dialog only when the stored licence file is missing or fails to
        /// import, or when an update is requested.
        /// </summary>
        private OpenFileDialog openLicenceFileDialog;
        /// <summary>
        /// Status list for long steps. Methods add an InfoMessage in the Processing state, then
        /// change that same object's title, message and classification and pass it to
        /// UpdateMessage, so one row moves from "working" to its result.
        /// </summary>
        private MessageControl.MessageControl messageControl;
        private AppPanel panelHeader;
        private AppLabel labelHeader;
        /// <summary>
        /// InitializeComponent gives the ribbon a custom colour scheme; OnPaint then replaces its
        /// colours with the shared application colours.
        /// </summary>
        private Ribbon mainRibbon;
        private RibbonTab ribbonTabHome;
        /// <summary>
        /// disableAll switches the EFT, Swift, CSV, converter, client-admin and support groups off,
        /// and checkIntegrity switches them back on. ESR is hidden and shown rather than disabled.
        /// </summary>
        private RibbonGroup ribbonGroupSwift;
        private RibbonGroup ribbonGroupEFT;
        private ButtonCommand buttonCmdEFT;
        private ButtonCommand buttonCmdSwift;
        private RibbonGroup ribbonGroupCSV;
        private ButtonCommand buttonCmdCSV;
        private RibbonTab ribbonTabAdmin;
        private RibbonGroup ribbonGroupESR;
        private ButtonCommand buttonCmdESR;
        private RibbonTab ribbonTabHelp;
        private ButtonCommand buttonCmdSwiftPreview;
        private ButtonCommand buttonCmdSwiftRetrive;
        private ButtonCommand buttonCmdSwift2CSV;
        private ButtonCommand buttonCmdExit2;
        private ButtonCommand buttonCmdAddClient;
        private RibbonGroup ribbonGroupAdministration;
        private RibbonGroup ribbonGroup3;
        private ButtonCommand buttonCmdSelectClient;
        private ButtonCommand buttonCmdExit;
        private RibbonGroup ribbonGroupSupport;
        private ButtonCommand buttonCmdSaveConfig;
        private ButtonCommand buttonCmdSendSupport;
        private RibbonGroup ribbonGroupTools;
        private ButtonCommand buttonCmdEventViewer;
        private ButtonCommand buttonCmdAbout;
        private ButtonCommand buttonCmdSwiftBalance;
        private RibbonGroup ribbonGroupApplication;
        private RibbonGroup ribbonGroupInfo;
        private ButtonCommand buttonCmdRegex;
        private ButtonCommand buttonCmdSha1;
        private ButtonCommand buttonCmdEftEasy;
        private ButtonCommand buttonCmdConfigPath;
        private ButtonCommand buttonCmdConfig;
        private ButtonCommand buttonCmdSettings;
        private ButtonCommand buttonCmdLang;
        /// <summary>
        /// The visibility of the MRX, EVG, EPA and Swift-to-CSV converter buttons is set from the
        /// licence only in checkLicence's startup path.
        /// </summary>
        private ButtonCommand buttonCmdMrxCSV;
        private ButtonCommand buttonCmdEvgCSV;
        private RibbonGroup ribbonGroupConverter;
        private RibbonGroup ribbonGroupClientAdmin;
        private ButtonCommand buttonLicenceUpdate;
        private ButtonCommand buttonCmdHelp;
        /// <summary>
        /// checkIntegrity shows this button only when the licence enables it and the integrity
        /// check has found no errors.
        /// </summary>
        private ButtonCommand buttonCmdEbics;
        private ButtonCommand buttonCmdEpa2CSV;
        private ButtonCommand buttonPdfConverter;
        private ButtonCommand buttonCmdDTA;

        /// <summary>
        /// Restores a minimized window from its handle; used by ActivatePrevInstance before that
        /// window is brought to the front.
        /// </summary>
        [DllImport("User32", EntryPoint = "OpenIcon")]
        private static extern bool OpenIcon(IntPtr hwnd);

        [DllImport("User32", EntryPoint = "SetForegroundWindow")]
        private static extern bool SetForegroundWindow(IntPtr hwnd);

        /// <summary>
        /// loadClient sets this to false when loading throws. saveConfig then skips serializing the
        /// client configuration. Nothing in this form sets it back to true.
        /// </summary>
        private bool allowSaveConfig = true;

        /// <summary>
        /// Positions the header label from the form's current width. With a width of 1000 and a
        /// label 200 wide, the label's X is 1000 - 200 - 6 = 794, and it moves 3 pixels up. The
        /// ribbon stays disabled until a licence and client have been checked.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
            labelHeader.Text = this.Text;
            labelHeader.Location = new System.Drawing.Point(this.Width - labelHeader.Width - 6, labelHeader.Location.Y - 3);
            // Replaces the RoyalBlue that InitializeComponent sets with the shared header colour.
            panelHeader.BackColor = AppColor.HeaderBackColor;
            disableAll();
        }

        /// <summary>
        /// WinForms and its common dialogs need a single-threaded apartment on the UI thread.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            // An exception thrown during startup, or one that escapes Application.Run, ends here.
            // It is shown in a message box with its full text and then logged, after which Main
            // returns and the process ends.
            try
            {
                // Must run first: later steps read FibuRootPath, FibuPath and ClientDirectories
                // from this singleton.
                MasterConfiguration.Instance.deserialize();
                Util.InitializeResources();
                Util.IbexSetRuntimeKey();
                Util.InitRegistryKeys();
                // Called before the first control is created so that visual styles apply to every
                // form.
                Application.EnableVisualStyles();
                Application.Run(new MainForm());
            }
            catch (Exception ex)
            {
                MessageBox.Show(Resource.GetString("S514") + ex.ToString());
                Util.LogMessage(new LogMessage(Classification.Error, Resource.GetString("S513"), Resource.GetString("S514") + ex.ToString()));
            }
        }

        /// <summary>
        /// Runs after the base paint on every repaint, so the ribbon colours always match the
        /// shared application colours.
        /// </summary>
        protected override void OnPaint(PaintEventArgs args)
        {
            base.OnPaint(args);
            mainRibbon.OfficeCustomColor = AppColor.HeaderBackColor;
            mainRibbon.ForeColorDark = AppColor.DarkTextColor;
            mainRibbon.ForeColorLight = AppColor.DarkTextColor;
        }

        /// <summary>
        /// Repeatedly asks Migration for the next task and runs it, stopping when GetTask returns
        /// None. Each task gets its own status row: Success when DoTask returns true, Information
        /// when it returns false. The method returns true if at least one task ran, and loadClient
        /// then re-runs checkIntegrity. If a task throws, its row turns to Error, the failure is
        /// logged, and the exception goes to loadClient's catch, which disables the ribbon.
        /// </summary>
        private bool doMigrationTasks()
        {
            bool anyTaskDone = false;
            for (MigrationTask task = Migration.GetTask(); task != MigrationTask.None; task = Migration.GetTask())
            {
                string taskName = Resource.GetEnumString(task);
                InfoMessage info = new InfoMessage(Classification.Processing, Resource.GetString("S1011"), string.Format(Resource.GetString("S1012"), taskName));
                messageControl.AddMessage(info);
                // The work runs on the UI thread, so the form is repainted here to show the
                // processing row before DoTask blocks.
                this.Refresh();
                bool taskDone = false;
                string resultText;
                try
                {
                    taskDone = Migration.DoTask(task);
                }
                catch (Exception ex)
                {
                    Util.LogMessage(new LogMessage(Classification.Error, Resource.GetString("S1011"), string.Format("The migration task '{0}' failed with error.\n{1}", taskName, ex.ToString())));
                    info.Classification = Classification.Error;
                    info.Message = string.Format(Resource.GetString("S1015"), taskName);
                    messageControl.UpdateMessage(info);
                    this.Refresh();
                    // Rethrown so loadClient's catch still sees the failure after this row has
                    // been updated.
                    throw ex;
                }
                if (taskDone)
                {
                    anyTaskDone = true;
                }
                // S1013 is used for a completed task and S1014 for one that reports false. Both
                // are logged at Information level; only a thrown exception counts as an error.
                resultText = string.Format(Resource.GetString(taskDone ? "S1013" : "S1014"), taskName);
                Util.LogMessage(new LogMessage(Classification.Information, Resource.GetString("S1011"), resultText));
                info.Classification = taskDone ? Classification.Success : Classification.Information;
                info.Message = resultText;
                messageControl.UpdateMessage(info);
                this.Refresh();
            }
            return anyTaskDone;
        }

        /// <summary>
        /// Shows a processing row, then asks FibuSyncConfiguration for a list of integrity errors.
        /// If the list is empty, each feature group is enabled from its own licence flag, and
        /// converter, client admin and support are enabled unconditionally. Otherwise a summary
        /// error row is added, followed by a CollectionMessage that carries the errors, and only
        /// client admin and support stay enabled so the configuration can be corrected or sent to
        /// support. Every transform and configuration dialog calls this after it closes.
        /// </summary>
        private void checkIntegrity()
        {
            InfoMessage info = new InfoMessage(Classification.Processing, Resource.GetString("S440"), Resource.GetString("S439"));
            messageControl.AddMessage(info);
            this.Refresh();
            List<MessageObject> errors = FibuSyncConfiguration.Instance.checkIntegrity();
            if (errors.Count == 0)
            {
                info.Classification = Classification.Success;
                info.Title = Resource.GetString("S441");
                info.Message = Resource.GetString("S442");
                messageControl.UpdateMessage(info);
                ribbonGroupEFT.Enabled = FIBULicence.Licence.Instance.EnableEFT;
                ribbonGroupSwift.Enabled = FIBULicence.Licence.Instance.EnableSWIFT;
                // ESR is toggled by Visible, so an unlicensed ESR group disappears instead of
                // appearing greyed out.
                ribbonGroupESR.Visible = FIBULicence.Licence.Instance.EnableESR;
                ribbonGroupCSV.Enabled = FIBULicence.Licence.Instance.EnableCSV;
                buttonCmdEbics.Visible = FIBULicence.Licence.Instance.EnableEbics;
                ribbonGroupConverter.Enabled = true;
                ribbonGroupClientAdmin.Enabled = true;
                ribbonGroupSupport.Enabled = true;
            }
            else
            {
                info.Classification = Classification.Error;
                info.Title = Resource.GetString("S443");
                info.Message = Resource.GetString("S444");
                messageControl.UpdateMessage(info);
                // The Details button on this row opens the error list as HTML through
                // messageControl_DetailButtonClicked.
                CollectionMessage errorMessage = new CollectionMessage(Classification.Error, Resource.GetString("S445"), Resource.GetString("S446"), errors);
                messageControl.AddMessage(errorMessage);
                // Everything is switched off first, then the two groups needed for repair are
                // switched back on.
                disableAll();
                ribbonGroupClientAdmin.Enabled = true;
                ribbonGroupSupport.Enabled = true;
                if (checkBookingsForAllBranches())
                {
                    checkIntegrity();
                }
            }
            this.Refresh();
        }

        /// <summary>
        /// Collects branches that are missing from booking rules. For every branch of every
        /// central, the rules are scanned, and the first rule that does not contain the branch's
        /// LocationId adds that branch and ends the scan. A branch is therefore listed at most
        /// once, and it counts as missing if any single rule lacks it. For example, with rule A
        /// covering branches 10 and 20 and rule B covering only 10, branch 20 is added once and
        /// branch 10 is not added. If any branch is missing, a warning is shown.
        /// </summary>
        private bool checkBookingsForAllBranches()
        {
            ArrayList missingBranches = new ArrayList();
            FibuSyncConfiguration.Instance.EFTBookingStructure.BookingRules.Sort();
            foreach (var central in FibuSyncConfiguration.Instance.OrganizationStructure.CPCentrals)
            {
                foreach (var branch in central.CPBranches)
                {
                    foreach (var rule in FibuSyncConfiguration.Instance.EFTBookingStructure.BookingRules)
                    {
                        if (!rule.containsBranch(branch.LocationId))
                        {
                            missingBranches.Add(branch);
                            break;
                        }
                    }
                }
            }
            if (missingBranches.Count > 0)
            {
                MessageBox.Show(this, Resource.GetString("S447"), Resource.GetString("S448"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            return false;
        }

        /// <summary>
        /// Loads the licence from fibulicence.lic under FibuRootPath. At startup (doUpdate false),
        /// an existing file is imported, and a failed import is treated as if the file were absent.
        /// When the file is absent, or an update is requested, the user may choose another file.
        /// That file is imported first and then copied over the stored one, so the stored copy is
        /// only replaced by a file that has already imported. On an import error the message is
        /// shown and Application.Exit is called.
        /// </summary>
        private void checkLicence(bool doUpdate)
        {
            bool licenceLoaded = false;
            bool licenceCopied = false;
            string licencePath = Path.Combine(MasterConfiguration.Instance.FibuRootPath, "fibulicence.lic");
            bool licenceExists = File.Exists(licencePath);
            if (licenceExists && !doUpdate)
            {
                try
                {
                    FIBULicence.Licence.Instance.ImportLicenceFile(licencePath);
                }
                catch (Exception)
                {
                    licenceExists = false;
                }
            }
            string sourcePath = licencePath;
            // Short-circuit order: the dialog opens only when needed. If it is cancelled,
            // sourcePath stays at the stored licence path and that file is imported again.
            if ((!licenceExists || doUpdate) && openLicenceFileDialog.ShowDialog() == DialogResult.OK)
            {
                sourcePath = openLicenceFileDialog.FileName;
            }
            InfoMessage info = new InfoMessage(Classification.Processing, Resource.GetString("S449"), Resource.GetString("S450"));
            messageControl.AddMessage(info);
            try
            {
                FIBULicence.Licence.Instance.ImportLicenceFile(sourcePath);
                if (sourcePath != licencePath)
                {
                    // Overwrite is allowed, so a licence update replaces the stored file in place.
                    File.Copy(sourcePath, licencePath, true);
                    licenceCopied = true;
                }
                licenceLoaded = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(Resource.GetString("S451") + ex.Message);
                Application.Exit();
            }
            info.Title = Resource.GetString("S452");
            info.Message = FIBULicence.Licence.Instance.LicenceType;
            info.Classification = Classification.Success;
            messageControl.UpdateMessage(info);
            if (licenceLoaded && !doUpdate)
            {
                buttonCmdEpa2CSV.Visible = FIBULicence.Licence.Instance.EnableEPA2CSV;
                buttonCmdMrxCSV.Visible = FIBULicence.Licence.Instance.EnableMRX2CSV;
                buttonCmdEvgCSV.Visible = FIBULicence.Licence.Instance.EnableEVG2CSV;
                buttonCmdSwift2CSV.Visible = FIBULicence.Licence.Instance.EnableSWIFT;
                buttonCmdEftEasy.Visible = FIBULicence.Licence.Instance.EnableEasyWizard;
                buttonCmdSwiftRetrive.Visible = FIBULicence.Licence.Instance.EnableConnectivity;
                // The converter group is shown only when at least one of its commands is still
                // visible after the licence flags have been applied.
                ribbonGroupConverter.Visible = ribbonGroupConverter.Commands.Cast<CommandBase>().Any(command => command.Visible);
                // On a normal startup, client selection follows the licence directly, and that
                // call leads through loadClient to checkIntegrity.
                selectClient();
                return;
            }
            // After an update the client is already loaded, so only the integrity check runs again
            // to apply the new licence flags to the ribbon groups.
            if (doUpdate && licenceCopied)
            {
                checkIntegrity();
            }
        }

        /// <summary>
        /// Queued by the Load handler through BeginInvoke. The message control is laid out against
        /// this form before the licence check adds its first rows.
        /// </summary>
        private void initialize()
        {
            messageControl.setLayout(this);
            checkLicence(false);
        }

        private void selectClient()
        {
            selectClient(false);
        }

        /// <summary>
        /// Chooses what to open from the number of client directories. With more than one, or when
        /// forceSelection is set, a selection dialog is shown, and cancelling it keeps the current
        /// client. With exactly one, that client loads without asking. With none, the new-client
        /// dialog opens. Any exception becomes an error row instead of propagating.
        /// </summary>
        public void selectClient(bool forceSelection)
        {
            try
            {
                DirectoryInfo[] clientDirectories = MasterConfiguration.Instance.ClientDirectories;
                if (clientDirectories.Length > 1 || forceSelection)
                {
                    ClientSelectForm selectForm = new ClientSelectForm();
                    if (selectForm.ShowDialog(this) == DialogResult.OK)
                    {
                        loadClient(selectForm.SelectedClient);
                    }
                }
                else if (clientDirectories.Length == 1)
                {
                    loadClient(clientDirectories[0].Name);
                }
                else
                {
                    createNewClient();
                }
            }
            catch (Exception ex)
            {
                messageControl.AddMessage(new InfoMessage(Classification.Error, Resource.GetString("S263"), Resource.GetString("S514") + ex.Message));
            }
        }

        /// <summary>
        /// Creates a client folder under APP_PATH and loads it. The name is passed to
        /// Directory.GetDirectories as a search pattern, so wildcard characters act as a pattern:
        /// "A*" would match an existing "Alpha" and be rejected. The exception for an existing
        /// match is caught below and shown as an error row, and no folder is created.
        /// </summary>
        public void createNewClient(string clientName)
        {
            try
            {
                if (Directory.GetDirectories(MasterConfiguration.Instance.FibuPath.APP_PATH, clientName).Length != 0)
                {
                    throw new Exception(Resource.GetString("S453"));
                }
                Directory.CreateDirectory(Path.Combine(MasterConfiguration.Instance.FibuPath.APP_PATH, clientName));
                loadClient(clientName);
            }
            catch (Exception ex)
            {
                messageControl.AddMessage(new InfoMessage(Classification.Error, Resource.GetString("S263"), Resource.GetString("S514") + ex.Message));
            }
        }

        /// <summary>
        /// Makes the named client current, then loads its configuration. Only a fully loaded
        /// configuration goes on to the title update, the integrity check, the migrations (with a
        /// second integrity check if any task ran) and the reload of the balance and payment pools.
        /// Any exception blocks later saves, turns the loading row into an error, is logged, and
        /// disables the ribbon.
        /// </summary>
        public void loadClient(string clientName)
        {
            Util.CurrentClient = clientName;
            // Passed by reference so loadConfiguration's status row can be turned into an error
            // here. It stays null if the failure happens before that row exists, and then only the
            // log entry is written.
            InfoMessage info = null;
            try
            {
                loadConfiguration(ref info);
                if (FibuSyncConfiguration.Instance.IsConfigFullyLoaded)
                {
                    this.Text = Util.SoftwareName + " - " + Util.CurrentClient;
                    checkIntegrity();
                    if (doMigrationTasks())
                    {
                        checkIntegrity();
                    }
                    FIBUExport.Connectivity.AccountInfo.AccountBalancePool.Reload();
                    FIBUExport.Transformation.Export.SwiftPaymentPool.Reload();
                }
            }
            catch (Exception ex)
            {
                allowSaveConfig = false;
                if (info != null)
                {
                    info.Title = Resource.GetString("S460");
                    info.Message = Resource.GetString("S459") + ex.Message;
                    info.Classification = Classification.Error;
                    messageControl.UpdateMessage(info);
                }
                Util.LogMessage(new LogMessage(Classification.Error, Resource.GetString("S460"), Resource.GetString("S514") + ex.ToString()));
                disableAll();
            }
        }

        /// <summary>
        /// When the autosave folder exists, the user is asked whether to restore from it. The time
        /// shown is the LastWriteTime of the first file GetFiles returns, or default(DateTime) if
        /// the folder is empty. Answering yes loads from the autosave path and returns early, which
        /// also skips the tax warning below. Otherwise the regular configuration is deserialized,
        /// and a single warning row is added if any account has RequiresTaxesOld set.
        /// </summary>
        private void loadConfiguration(ref InfoMessage msg)
        {
            string autosavePath = MasterConfiguration.Instance.FibuPath.CONFIG_AUTOSAVE_PATH;
            if (Directory.Exists(autosavePath))
            {
                DirectoryInfo autosaveDirectory = new DirectoryInfo(autosavePath);
                DateTime lastSaved = default(DateTime);
                FileInfo[] autosaveFiles = autosaveDirectory.GetFiles();
                if (autosaveFiles.Length > 0)
                {
                    lastSaved = autosaveFiles[0].LastWriteTime;
                }
                DialogResult result = MessageBox.Show(string.Format(Resource.GetString("S958"), lastSaved.ToString()), Resource.GetString("S959"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    msg = new InfoMessage(Classification.Processing, Resource.GetString("S455"), string.Format(Resource.GetString("S960"), lastSaved.ToString()));
                    messageControl.AddMessage(msg);
                    this.Refresh();
                    FibuSyncConfiguration.Instance.deserialize(autosavePath);
                    msg.Title = Resource.GetString("S456");
                    msg.Message = string.Format(Resource.GetString("S961"), lastSaved.ToString());
                    msg.Classification = Classification.Success;
                    messageControl.UpdateMessage(msg);
                    return;
                }
            }
            msg = new InfoMessage(Classification.Processing, Resource.GetString("S455"), Resource.GetString("S454"));
            messageControl.AddMessage(msg);
            this.Refresh();
            FibuSyncConfiguration.Instance.deserialize();
            foreach (var account in FibuSyncConfiguration.Instance.AccountStructure.Accounts)
            {
                if (account.RequiresTaxesOld)
                {
                    messageControl.AddMessage(new InfoMessage(Classification.Warning, Resource.GetString("S262"), Resource.GetString("S458")));
                    // Stops at the first such account, so the warning appears once however many
                    // accounts qualify.
                    break;
                }
            }
            msg.Title = Resource.GetString("S456");
            msg.Message = Resource.GetString("S457");
            msg.Classification = Classification.Success;
            messageControl.UpdateMessage(msg);
        }

        /// <summary>
        /// Leaves the application, info and tools groups untouched, so language, configuration
        /// path, licence update, about, help and the tools stay usable when no valid client is
        /// loaded.
        /// </summary>
        private void disableAll()
        {
            ribbonGroupEFT.Enabled = false;
            ribbonGroupSwift.Enabled = false;
            ribbonGroupESR.Visible = false;
            ribbonGroupCSV.Enabled = false;
            ribbonGroupConverter.Enabled = false;
            ribbonGroupClientAdmin.Enabled = false;
            ribbonGroupSupport.Enabled = false;
        }

        /// <summary>
        /// Serializes the client configuration and writes a backup, but only while saving is
        /// allowed and the configuration is fully loaded. The one-second pause keeps the success
        /// row on screen before callers exit, restart or switch clients. The autosave is cleared
        /// and ReleaseInstance is set even when nothing was saved, so the next load does not offer
        /// an autosave restore.
        /// </summary>
        private void saveConfig()
        {
            if (allowSaveConfig && FibuSyncConfiguration.Instance.IsConfigFullyLoaded)
            {
                InfoMessage info = new InfoMessage(Classification.Processing, Resource.GetString("S462"), Resource.GetString("S461"));
                messageControl.AddMessage(info);
                this.Refresh();
                FibuSyncConfiguration.Instance.serialize();
                FibuSyncConfiguration.Instance.createBackupFromSerializedConfig();
                info.Title = Resource.GetString("S463");
                info.Message = Resource.GetString("S464");
                info.Classification = Classification.Success;
                messageControl.UpdateMessage(info);
                System.Threading.Thread.Sleep(1000);
            }
            MasterConfiguration.Instance.clearAutosave();
            FIBUExport.Transformation.Export.ExportHelper.ReleaseInstance = true;
        }

        private void createNewClient()
        {
            ClientAddForm addForm = new ClientAddForm();
            if (addForm.ShowDialog(this) == DialogResult.OK)
            {
                createNewClient(addForm.NewClientName);
            }
        }

        /// <summary>
        /// Default archive path: FibuSyncConfig_&lt;client&gt;.zip in the user's temp folder, used
        /// for the support mail attachment.
        /// </summary>
        private string saveZipFile()
        {
            return saveZipFile(Path.Combine(Path.GetTempPath(), "FibuSyncConfig_" + Util.CurrentClient + ".zip"));
        }

        /// <summary>
        /// Builds a zip of the top-level *.xml files in the config folder and all files,
        /// recursively, in the log folder; a folder that does not exist is skipped. Entry names are
        /// made relative by cutting ACTUAL_FULL_PATH plus one separator. With a root of
        /// C:\Data\Client (14 characters), 15 characters are removed, so
        /// C:\Data\Client\Config\a.xml becomes Config\a.xml. This relies on both folders lying
        /// under that root. The method returns the path it was given.
        /// </summary>
        private string saveZipFile(string zipFileName)
        {
            SevenZipCompressor compressor = Util.Get7ZipCompressor();
            compressor.ArchiveFormat = OutArchiveFormat.Zip;
            Dictionary<string, string> files = new Dictionary<string, string>();
            int rootLength = MasterConfiguration.Instance.FibuPath.ACTUAL_FULL_PATH.Length + 1;
            string configPath = MasterConfiguration.Instance.FibuPath.CONFIG_PATH;
            string logPath;
            if (Directory.Exists(configPath))
            {
                foreach (FileInfo file in new DirectoryInfo(configPath).GetFiles("*.xml", SearchOption.TopDirectoryOnly))
                {
                    string entryName = file.FullName.Remove(0, rootLength);
                    files.Add(entryName, file.FullName);
                }
            }
            logPath = MasterConfiguration.Instance.FibuPath.LOG_PATH;
            if (Directory.Exists(logPath))
            {
                foreach (FileInfo file in new DirectoryInfo(logPath).GetFiles("*.*", SearchOption.AllDirectories))
                {
                    string entryName = file.FullName.Remove(0, rootLength);
                    files.Add(entryName, file.FullName);
                }
            }
            // The null third argument passes no password for the archive.
            compressor.CompressFileDictionary(files, zipFileName, (string)null);
            return zipFileName;
        }

        /// <summary>
        /// Saves first, so the zipped XML reflects the configuration in memory. It then logs on to
        /// MAPI with this window, attaches the temp archive, and builds a body from the licence,
        /// company, client and version values. A failed send shows MAPI's error text, and Logoff
        /// runs either way unless an exception is thrown.
        /// </summary>
        private void sendSupportMail()
        {
            saveConfig();
            Win32Mapi.Mapi mapi = new Win32Mapi.Mapi();
            mapi.Logon(this.Handle);
            mapi.Attach(saveZipFile());
            StringBuilder body = new StringBuilder();
            body.AppendLine("-------------------------------------------------------------");
            body.AppendLine(Resource.GetString("S465") + ": " + Util.LicenceInfo);
            body.AppendLine(Resource.GetString("S466") + ": " + Util.LicenceCompany);
            body.AppendLine(Resource.GetString("S467") + ": " + Util.CurrentClient);
            // A null version gives a null string here, and the concatenation treats it as empty.
            body.AppendLine(Resource.GetString("S468") + ": " + Util.ApplicationVersion?.ToString());
            if (!mapi.Send(Resource.GetString("S469"), body.ToString(), true))
            {
                MessageBox.Show(Resource.GetString("S471") + mapi.Error(), Resource.GetString("S263"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            mapi.Logoff();
        }

        /// <summary>
        /// Looks for a process whose main window title starts with the given name, ignoring case
        /// through ToUpper. At the first match it shows a notice, restores and focuses that window,
        /// and exits this instance. When no title matches, it returns without doing anything.
        /// </summary>
        private void ActivatePrevInstance(string argStrAppToFind)
        {
            IntPtr windowHandle = IntPtr.Zero;
            foreach (System.Diagnostics.Process process in System.Diagnostics.Process.GetProcesses())
            {
                if (process.MainWindowTitle.ToUpper().StartsWith(argStrAppToFind.ToUpper()))
                {
                    MessageBox.Show(string.Format(Resource.GetString("S472"), argStrAppToFind), Resource.GetString("S262"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    windowHandle = process.MainWindowHandle;
                    break;
                }
            }
            if (windowHandle == IntPtr.Zero)
            {
                return;
            }
            OpenIcon(windowHandle);
            SetForegroundWindow(windowHandle);
            Application.Exit();
        }

        private void ImportExportForm_Load(object sender, EventArgs e)
        {
            // More than one process with this executable's name means another copy is already
            // running.
            if (System.Diagnostics.Process.GetProcessesByName(System.Diagnostics.Process.GetCurrentProcess().ProcessName).Length > 1)
            {
                ActivatePrevInstance(Util.SoftwareName);
                return;
            }
            base.Show();
            // Mono maps the window only after Load returns, so initialize runs from the message loop.
            BeginInvoke(new MethodInvoker(initialize));
        }

        /// <summary>
        /// After the EFT dialog closes, a non-empty CSVFile path opens the CSV dialog on that file,
        /// and the integrity check then runs once for both dialogs.
        /// </summary>
        private void TransformEFTButton_Click(object sender, CommandEventArgs e)
        {
            EFTTransForm eftForm = new EFTTransForm(false, false);
            eftForm.ShowDialog();
            if (eftForm.CSVFile.Length > 0)
            {
                CSVTransForm csvForm = new CSVTransForm(eftForm.CSVFile);
                csvForm.ShowDialog();
            }
            checkIntegrity();
        }

        /// <summary>
        /// Like the other transform and configuration buttons, this re-runs the integrity check
        /// after the modal dialog closes so the ribbon state follows the current configuration.
        /// </summary>
        private void PdfConverterButton_Click(object sender, CommandEventArgs e)
        {
            PDFConverterForm form = new PDFConverterForm();
            form.ShowDialog();
            checkIntegrity();
        }

        private void TransformSwiftButton_Click(object sender, CommandEventArgs e)
        {
            SwiftTransForm form = new SwiftTransForm();
            form.ShowDialog();
            checkIntegrity();
        }

        private void TransformESRButton_Click(object sender, CommandEventArgs e)
        {
            RAFTransForm form = new RAFTransForm();
            form.ShowDialog();
            checkIntegrity();
        }

        private void transformCSVButton_Click(object sender, CommandEventArgs e)
        {
            CSVTransForm form = new CSVTransForm();
            form.ShowDialog();
            checkIntegrity();
        }

        private void transformDTAButton_Click(object sender, CommandEventArgs e)
        {
            DTATransform form = new DTATransform();
            form.ShowDialog();
            checkIntegrity();
        }

        private void ConfigurationButton_Click(object sender, CommandEventArgs e)
        {
            ConfigurationForm form = new ConfigurationForm();
            form.ShowDialog();
            checkIntegrity();
        }

        private void ExitMenuItem_Click(object sender, EventArgs e)
        {
            saveConfig();
            Application.Exit();
        }

        private void ChooseClientmenuItem_Click(object sender, EventArgs e)
        {
            saveConfig();
            selectClient();
        }

        private void NewClientmenuItem_Click(object sender, EventArgs e)
        {
            createNewClient();
        }

        private void XslToolMenuItem_Click(object sender, CommandEventArgs e)
        {
        }

        private void EventLogMenuItem_Click(object sender, EventArgs e)
        {
            EventViewerForm form = new EventViewerForm(Resource.GetString("S470"), Resource.GetString("S473"), Util.GetLog());
            form.Show();
        }

        private void AboutMenuItem_Click(object sender, EventArgs e)
        {
            AboutForm form = new AboutForm();
            form.ShowDialog();
        }

        private void ConfigSaveMenuItem_Click(object sender, CommandEventArgs e)
        {
            SaveFileDialog saveDialog = new SaveFileDialog();
            string fileName = string.Empty;
            saveDialog.Filter = Resource.GetString("S474");
            saveDialog.FileName = "FibuSyncConfig_" + Util.CurrentClient + ".zip";
            if (saveDialog.ShowDialog() == DialogResult.OK)
            {
                fileName = saveDialog.FileName;
                saveZipFile(fileName);
                ConfigFileSavedInfoForm infoForm = new ConfigFileSavedInfoForm(fileName);
                infoForm.ShowDialog();
            }
        }

        /// <summary>
        /// A CollectionMessage opens its items as HTML, and a ProcessMessage runs its process; any
        /// other message type is ignored.
        /// </summary>
        private void messageControl_DetailButtonClicked(object sender, MessageControl.DetailEventArgs e)
        {
            if (e.Message is CollectionMessage collectionMessage)
            {
                EventViewerForm.ShowInfoHTML(collectionMessage);
                return;
            }
            if (e.Message is ProcessMessage processMessage)
            {
                EventViewerForm.RunProcess(processMessage);
            }
        }

        /// <summary>
        /// Forces the selection dialog even when only one client exists. The current client is
        /// saved before the switch.
        /// </summary>
        private void chooseClientmenuItem_Click(object sender, CommandEventArgs e)
        {
            saveConfig();
            selectClient(true);
        }

        private void newClientmenuItem_Click(object sender, CommandEventArgs e)
        {
            createNewClient();
        }

        /// <summary>
        /// Saves and then exits. FormClosing sees ApplicationExitCall as the close reason, so it
        /// does not ask a second time.
        /// </summary>
        private void exitMenuItem_Click(object sender, CommandEventArgs e)
        {
            saveConfig();
            Application.Exit();
        }

        private void eftEasyWizardMenuItem_Click(object sender, CommandEventArgs e)
        {
            LightWizardForm form = new LightWizardForm();
            form.ShowDialog();
        }

        /// <summary>
        /// Opened modeless with Show, so it stays open beside the main window.
        /// </summary>
        private void swiftPreviewMenuItem_Click(object sender, CommandEventArgs e)
        {
            SwiftPreviewForm form = new SwiftPreviewForm();
            form.Show();
        }

        private void xslToolMenuItem_Click(object sender, CommandEventArgs e)
        {
        }

        private void eventLogMenuItem_Click(object sender, CommandEventArgs e)
        {
            EventViewerForm form = new EventViewerForm(Resource.GetString("S470"), Resource.GetString("S473"), Util.GetLog());
            form.Show();
        }

        private void aboutMenuItem_Click(object sender, CommandEventArgs e)
        {
            AboutForm form = new AboutForm();
            form.ShowDialog();
        }

        /// <summary>
        /// Unlike sendSupportMail this does not call saveConfig first; the archive holds the
        /// configuration files as they currently are on disk.
        /// </summary>
        private void configSaveMenuItem_Click(object sender, CommandEventArgs e)
        {
            SaveFileDialog saveDialog = new SaveFileDialog();
            string fileName = string.Empty;
            // The filter is hidden text (its key comes back), which a file dialog refuses unless it is a filter.
            if (Resource.GetString("S474").Contains("|"))
                saveDialog.Filter = Resource.GetString("S474");
            saveDialog.FileName = "FibuSyncConfig_" + Util.CurrentClient + ".zip";
            if (saveDialog.ShowDialog() == DialogResult.OK)
            {
                fileName = saveDialog.FileName;
                saveZipFile(fileName);
                ConfigFileSavedInfoForm infoForm = new ConfigFileSavedInfoForm(fileName);
                infoForm.ShowDialog();
            }
        }

        private void supportMailMenuItem_Click(object sender, CommandEventArgs e)
        {
            sendSupportMail();
        }

        private void swiftToCSVToolStripMenuItem_Click(object sender, CommandEventArgs e)
        {
            SwiftToCSVForm form = new SwiftToCSVForm();
            form.ShowDialog();
        }

        /// <summary>
        /// The client configuration is serialized while APP_PATH still holds the old folder. The
        /// new path is then stored and persisted in the master configuration, and clients are
        /// chosen again from it.
        /// </summary>
        private void configurationPathEditToolStripMenuItem_Click(object sender, CommandEventArgs e)
        {
            ConfigurationPathForm pathForm = new ConfigurationPathForm(MasterConfiguration.Instance.FibuPath.APP_PATH);
            if (pathForm.ShowDialog() == DialogResult.OK)
            {
                FibuSyncConfiguration.Instance.serialize();
                MasterConfiguration.Instance.FibuPath.APP_PATH = pathForm.ConfigurationPath;
                MasterConfiguration.Instance.serialize();
                selectClient();
            }
        }

        /// <summary>
        /// Closing through Application.Exit skips the prompt, because the exit commands have
        /// already saved. Otherwise Yes saves and exits, Cancel keeps the window open, and No exits
        /// without saving.
        /// </summary>
        private void ImportExportForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason != CloseReason.ApplicationExitCall)
            {
                DialogResult result = MessageBox.Show(this, Resource.GetString("S479"), Resource.GetString("S480"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    saveConfig();
                    e.Cancel = false;
                    Application.Exit();
                    return;
                }
                if (result == DialogResult.Cancel)
                {
                    e.Cancel = true;
                    return;
                }
                e.Cancel = false;
                Application.Exit();
            }
        }

        private void mrxToCSVToolStripMenuItem_Click(object sender, CommandEventArgs e)
        {
            MRXCSVTransForm form = new MRXCSVTransForm();
            form.ShowDialog();
        }

        private void buttonCmdEpa2CSV_Click(object sender, CommandEventArgs e)
        {
            EPACSVTransForm form = new EPACSVTransForm();
            form.ShowDialog();
        }

        private void evgToCSVToolStripMenuItem_Click(object sender, CommandEventArgs e)
        {
            EVGCSVTransForm form = new EVGCSVTransForm();
            form.ShowDialog();
        }

        /// <summary>
        /// The new language is stored at once. Only when the restart prompt is confirmed is the
        /// configuration saved and the application restarted.
        /// </summary>
        private void languageToolStripMenuItem_Click(object sender, CommandEventArgs e)
        {
            LanguageSelectForm languageForm = new LanguageSelectForm();
            if (languageForm.ShowDialog(this) == DialogResult.OK)
            {
                Util.setDefaultLanguage(languageForm.SelectedLanguage);
                if (MessageBox.Show(this, Resource.GetString("S011"), Resource.GetString("S012"), MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    saveConfig();
                    Application.Restart();
                }
            }
        }

        /// <summary>
        /// Data exchange needs at least one configured connector; otherwise an information box is
        /// shown instead of the form.
        /// </summary>
        private void connectivityToolStripMenuItem_Click(object sender, CommandEventArgs e)
        {
            if (FibuSyncConfiguration.Instance.ConnectorPool.Connectors.Count > 0)
            {
                SwiftDataExchangeForm form = new SwiftDataExchangeForm();
                form.ShowDialog();
                return;
            }
            MessageBox.Show(Resource.GetString("S840"), Resource.GetString("S264"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void regExAnalyzerToolStripMenuItem_Click(object sender, CommandEventArgs e)
        {
            RegExAnalyzer form = new RegExAnalyzer();
            form.Show();
        }

        private void sHA1ToolToolStripMenuItem_Click(object sender, CommandEventArgs e)
        {
            SHA1FileForm form = new SHA1FileForm();
            form.Show();
        }

        private void accountBalancesToolStripMenuItem_Click(object sender, CommandEventArgs e)
        {
            SwiftBalancesForm form = new SwiftBalancesForm();
            form.Show();
        }

        private void bookingRuleOverviewTestToolStripMenuItem_Click(object sender, CommandEventArgs e)
        {
            BookingRuleOverviewTest form = new BookingRuleOverviewTest();
            form.Show();
        }

        /// <summary>
        /// The integrity check runs only when the settings dialog closes with OK.
        /// </summary>
        private void buttonCmdSettings_Click(object sender, CommandEventArgs e)
        {
            SettingsForm form = new SettingsForm();
            if (form.ShowDialog() == DialogResult.OK)
            {
                checkIntegrity();
            }
        }

        private void buttonLicenceUpdate_Click(object sender, CommandEventArgs e)
        {
            checkLicence(true);
        }

        private void helpMenuItem_Click(object sender, CommandEventArgs e)
        {
            showMyHelp();
        }

        private void showMyHelp()
        {
            string helpPath = Path.GetDirectoryName(Application.ExecutablePath);
            helpPath = "file://" + Path.Combine(helpPath, "FibuSyncHelp.chm");
            Help.ShowHelp(this, helpPath);
        }

        /// <summary>
        /// Opens the EBICS form only if at least one .xml file sits directly in ACTUAL_FULL_PATH
        /// (subfolders are not searched); otherwise the same notice as for a missing connector is
        /// shown.
        /// </summary>
        private void ebicsMenuItem(object sender, CommandEventArgs e)
        {
            if (Directory.EnumerateFiles(MasterConfiguration.Instance.FibuPath.ACTUAL_FULL_PATH, "*.xml").Any())
            {
                EbicsForm form = new EbicsForm();
                form.ShowDialog();
                return;
            }
            MessageBox.Show(Resource.GetString("S840"), Resource.GetString("S264"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Releases the designer components before the base form disposes its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the ribbon with Home, Admin and Help tabs, loads texts and images from the form's
        /// resources, and wires each command to its handler, together with the form's Load and
        /// FormClosing events. Several commands appear in more than one place: Config is in the
        /// quick-access bar and in client admin, About in the quick-access bar and in info, and
        /// Exit in the control-box menu and in the quick-access bar. The colours set here are later
        /// replaced by the constructor and OnPaint.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.openLicenceFileDialog = new OpenFileDialog();
            this.buttonCmdExit2 = new ButtonCommand();
            this.buttonCmdSelectClient = new ButtonCommand();
            this.buttonCmdAddClient = new ButtonCommand();
            this.ribbonGroupAdministration = new RibbonGroup();
            this.ribbonGroup3 = new RibbonGroup();
            this.panelHeader = new AppPanel();
            this.mainRibbon = new Ribbon();
            this.buttonCmdExit = new ButtonCommand();
            this.buttonCmdConfig = new ButtonCommand();
            this.buttonCmdAbout = new ButtonCommand();
            this.ribbonTabHome = new RibbonTab();
            this.ribbonGroupCSV = new RibbonGroup();
            this.buttonCmdCSV = new ButtonCommand();
            this.ribbonGroupEFT = new RibbonGroup();
            this.buttonCmdEFT = new ButtonCommand();
            this.ribbonGroupESR = new RibbonGroup();
            this.buttonCmdESR = new ButtonCommand();
            this.ribbonGroupSwift = new RibbonGroup();
            this.buttonCmdSwift = new ButtonCommand();
            this.buttonCmdSwiftPreview = new ButtonCommand();
            this.buttonCmdSwiftRetrive = new ButtonCommand();
            this.buttonCmdSwiftBalance = new ButtonCommand();
            this.buttonCmdEbics = new ButtonCommand();
            this.ribbonGroupConverter = new RibbonGroup();
            this.buttonCmdSwift2CSV = new ButtonCommand();
            this.buttonCmdMrxCSV = new ButtonCommand();
            this.buttonCmdEvgCSV = new ButtonCommand();
            this.buttonCmdEpa2CSV = new ButtonCommand();
            this.buttonPdfConverter = new ButtonCommand();
            this.buttonCmdDTA = new ButtonCommand();
            this.ribbonTabAdmin = new RibbonTab();
            this.ribbonGroupApplication = new RibbonGroup();
            this.buttonCmdConfigPath = new ButtonCommand();
            this.buttonCmdLang = new ButtonCommand();
            this.buttonLicenceUpdate = new ButtonCommand();
            this.ribbonGroupClientAdmin = new RibbonGroup();
            this.buttonCmdSettings = new ButtonCommand();
            this.ribbonTabHelp = new RibbonTab();
            this.ribbonGroupInfo = new RibbonGroup();
            this.buttonCmdHelp = new ButtonCommand();
            this.ribbonGroupSupport = new RibbonGroup();
            this.buttonCmdEventViewer = new ButtonCommand();
            this.buttonCmdSaveConfig = new ButtonCommand();
            this.buttonCmdSendSupport = new ButtonCommand();
            this.ribbonGroupTools = new RibbonGroup();
            this.buttonCmdRegex = new ButtonCommand();
            this.buttonCmdSha1 = new ButtonCommand();
            this.buttonCmdEftEasy = new ButtonCommand();
            this.labelHeader = new AppLabel();
            this.messageControl = new MessageControl.MessageControl();
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mainRibbon)).BeginInit();
            this.SuspendLayout();
            // 
            // openLicenceFileDialog
            // 
            resources.ApplyResources(this.openLicenceFileDialog, "openLicenceFileDialog");
            // 
            // buttonCmdExit2
            // 
            resources.ApplyResources(this.buttonCmdExit2, "buttonCmdExit2");
            this.buttonCmdExit2.Key = "buttonCmdExit";
            this.buttonCmdExit2.Name = "buttonCmdExit2";
            this.buttonCmdExit2.Click += new CommandEventHandler(this.exitMenuItem_Click);
            // 
            // buttonCmdSelectClient
            // 
            resources.ApplyResources(this.buttonCmdSelectClient, "buttonCmdSelectClient");
            this.buttonCmdSelectClient.Key = "buttonCmdSelectClient";
            this.buttonCmdSelectClient.Name = "buttonCmdSelectClient";
            this.buttonCmdSelectClient.Click += new CommandEventHandler(this.chooseClientmenuItem_Click);
            // 
            // buttonCmdAddClient
            // 
            resources.ApplyResources(this.buttonCmdAddClient, "buttonCmdAddClient");
            this.buttonCmdAddClient.Key = "ButtonCmdAddClient";
            this.buttonCmdAddClient.Name = "buttonCmdAddClient";
            this.buttonCmdAddClient.Click += new CommandEventHandler(this.newClientmenuItem_Click);
            // 
            // ribbonGroupAdministration
            // 
            this.ribbonGroupAdministration.DialogButtonSuperTipSettings.ImageListProvider = this.ribbonGroupAdministration;
            this.ribbonGroupAdministration.Key = "ribbonGroupAdministration";
            this.ribbonGroupAdministration.Name = "ribbonGroupAdministration";
            // 
            // ribbonGroup3
            // 
            this.ribbonGroup3.DialogButtonSuperTipSettings.ImageListProvider = this.ribbonGroup3;
            resources.ApplyResources(this.ribbonGroup3, "ribbonGroup3");
            this.ribbonGroup3.Key = "ribbonGroupAdministration";
            this.ribbonGroup3.Name = "ribbonGroupAdministration";
            // 
            // panelHeader
            // 
            this.panelHeader.BackColor = System.Drawing.Color.RoyalBlue;
            this.panelHeader.Controls.Add(this.mainRibbon);
            this.panelHeader.Controls.Add(this.labelHeader);
            resources.ApplyResources(this.panelHeader, "panelHeader");
            this.panelHeader.ForeColor = System.Drawing.Color.AliceBlue;
            this.panelHeader.Name = "panelHeader";
            // 
            // mainRibbon
            // 
            resources.ApplyResources(this.mainRibbon, "mainRibbon");
            this.mainRibbon.BackColor = System.Drawing.SystemColors.Control;
            this.mainRibbon.ControlBoxMenu.BottomCommands.AddRange(new CommandBase[] {
            this.buttonCmdExit2});
            this.mainRibbon.ControlBoxMenu.LeftCommands.AddRange(new CommandBase[] {
            this.buttonCmdSelectClient,
            this.buttonCmdAddClient,
            this.buttonCmdExit});
            this.mainRibbon.HelpButton.Key = "HelpButton";
            this.mainRibbon.Name = "mainRibbon";
            this.mainRibbon.OfficeColorScheme = OfficeColorScheme.Custom;
            this.mainRibbon.OfficeCustomColor = System.Drawing.Color.Olive;
            this.mainRibbon.QuickAccessCommands.AddRange(new CommandBase[] {
            this.buttonCmdConfig,
            this.buttonCmdAbout,
            this.buttonCmdExit});
            this.mainRibbon.ShowCustomizeButton = false;
            this.mainRibbon.SuperTipComponent.AutoPopDelay = 2000;
            this.mainRibbon.SuperTipComponent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mainRibbon.SuperTipComponent.ImageList = null;
            this.mainRibbon.Tabs.AddRange(new RibbonTab[] {
            this.ribbonTabHome,
            this.ribbonTabAdmin,
            this.ribbonTabHelp});
            // 
            // buttonCmdExit
            // 
            resources.ApplyResources(this.buttonCmdExit, "buttonCmdExit");
            this.buttonCmdExit.Key = "buttonCmdExit";
            this.buttonCmdExit.Name = "buttonCmdExit";
            this.buttonCmdExit.Click += new CommandEventHandler(this.exitMenuItem_Click);
            // 
            // buttonCmdConfig
            // 
            resources.ApplyResources(this.buttonCmdConfig, "buttonCmdConfig");
            this.buttonCmdConfig.Key = "buttonCmdConfig";
            this.buttonCmdConfig.Name = "buttonCmdConfig";
            this.buttonCmdConfig.Click += new CommandEventHandler(this.ConfigurationButton_Click);
            // 
            // buttonCmdAbout
            // 
            resources.ApplyResources(this.buttonCmdAbout, "buttonCmdAbout");
            this.buttonCmdAbout.Key = "buttonCmdAbout";
            this.buttonCmdAbout.Name = "buttonCmdAbout";
            this.buttonCmdAbout.Click += new CommandEventHandler(this.aboutMenuItem_Click);
            // 
            // ribbonTabHome
            // 
            this.ribbonTabHome.Groups.AddRange(new RibbonGroup[] {
            this.ribbonGroupCSV,
            this.ribbonGroupEFT,
            this.ribbonGroupESR,
            this.ribbonGroupSwift,
            this.ribbonGroupConverter});
            this.ribbonTabHome.Key = "ribbonTabHome";
            resources.ApplyResources(this.ribbonTabHome, "ribbonTabHome");
            this.ribbonTabHome.Name = "ribbonTabHome";
            // 
            // ribbonGroupCSV
            // 
            this.ribbonGroupCSV.Commands.AddRange(new CommandBase[] {
            this.buttonCmdCSV});
            this.ribbonGroupCSV.DialogButtonSuperTipSettings.ImageListProvider = this.ribbonGroupCSV;
            resources.ApplyResources(this.ribbonGroupCSV, "ribbonGroupCSV");
            this.ribbonGroupCSV.Key = "ribbonCSV";
            this.ribbonGroupCSV.Name = "ribbonGroupCSV";
            // 
            // buttonCmdCSV
            // 
            resources.ApplyResources(this.buttonCmdCSV, "buttonCmdCSV");
            this.buttonCmdCSV.Key = "buttonCmdCSV";
            this.buttonCmdCSV.Name = "buttonCmdCSV";
            this.buttonCmdCSV.Click += new CommandEventHandler(this.transformCSVButton_Click);
            // 
            // ribbonGroupEFT
            // 
            this.ribbonGroupEFT.Commands.AddRange(new CommandBase[] {
            this.buttonCmdEFT});
            this.ribbonGroupEFT.DialogButtonSuperTipSettings.ImageListProvider = this.ribbonGroupEFT;
            resources.ApplyResources(this.ribbonGroupEFT, "ribbonGroupEFT");
            this.ribbonGroupEFT.Key = "ribbonEFT";
            this.ribbonGroupEFT.Name = "ribbonGroupEFT";
            // 
            // buttonCmdEFT
            // 
            resources.ApplyResources(this.buttonCmdEFT, "buttonCmdEFT");
            this.buttonCmdEFT.Key = "buttonCmdEFT";
            this.buttonCmdEFT.Name = "buttonCmdEFT";
            this.buttonCmdEFT.Click += new CommandEventHandler(this.TransformEFTButton_Click);
            // 
            // ribbonGroupESR
            // 
            this.ribbonGroupESR.Commands.AddRange(new CommandBase[] {
            this.buttonCmdESR});
            this.ribbonGroupESR.DialogButtonSuperTipSettings.ImageListProvider = this.ribbonGroupESR;
            resources.ApplyResources(this.ribbonGroupESR, "ribbonGroupESR");
            this.ribbonGroupESR.Key = "ribbonGroupESR";
            this.ribbonGroupESR.Name = "ribbonGroupESR";
            // 
            // buttonCmdESR
            // 
            resources.ApplyResources(this.buttonCmdESR, "buttonCmdESR");
            this.buttonCmdESR.Key = "buttonCmdESR";
            this.buttonCmdESR.Name = "buttonCmdESR";
            this.buttonCmdESR.Click += new CommandEventHandler(this.TransformESRButton_Click);
            // 
            // ribbonGroupSwift
            // 
            this.ribbonGroupSwift.Commands.AddRange(new CommandBase[] {
            this.buttonCmdSwift,
            this.buttonCmdSwiftPreview,
            this.buttonCmdSwiftRetrive,
            this.buttonCmdSwiftBalance,
            this.buttonCmdEbics});
            this.ribbonGroupSwift.DialogButtonSuperTipSettings.ImageListProvider = this.ribbonGroupSwift;
            resources.ApplyResources(this.ribbonGroupSwift, "ribbonGroupSwift");
            this.ribbonGroupSwift.Key = "ribbonSwift";
            this.ribbonGroupSwift.Name = "ribbonGroupSwift";
            // 
            // buttonCmdSwift
            // 
            resources.ApplyResources(this.buttonCmdSwift, "buttonCmdSwift");
            this.buttonCmdSwift.Key = "buttonCommand1";
            this.buttonCmdSwift.Name = "buttonCmdSwift";
            this.buttonCmdSwift.Click += new CommandEventHandler(this.TransformSwiftButton_Click);
            // 
            // buttonCmdSwiftPreview
            // 
            resources.ApplyResources(this.buttonCmdSwiftPreview, "buttonCmdSwiftPreview");
            this.buttonCmdSwiftPreview.Key = "buttonCmdSwiftPreview";
            this.buttonCmdSwiftPreview.Name = "buttonCmdSwiftPreview";
            this.buttonCmdSwiftPreview.SizeStyle = CommandSizeStyle.Medium;
            this.buttonCmdSwiftPreview.Click += new CommandEventHandler(this.swiftPreviewMenuItem_Click);
            // 
            // buttonCmdSwiftRetrive
            // 
            resources.ApplyResources(this.buttonCmdSwiftRetrive, "buttonCmdSwiftRetrive");
            this.buttonCmdSwiftRetrive.Key = "buttonCmdSwiftRetrive";
            this.buttonCmdSwiftRetrive.Name = "buttonCmdSwiftRetrive";
            this.buttonCmdSwiftRetrive.SizeStyle = CommandSizeStyle.Medium;
            this.buttonCmdSwiftRetrive.Click += new CommandEventHandler(this.connectivityToolStripMenuItem_Click);
            // 
            // buttonCmdSwiftBalance
            // 
            resources.ApplyResources(this.buttonCmdSwiftBalance, "buttonCmdSwiftBalance");
            this.buttonCmdSwiftBalance.Key = "buttonCmdSwiftBalance";
            this.buttonCmdSwiftBalance.Name = "buttonCmdSwiftBalance";
            this.buttonCmdSwiftBalance.SizeStyle = CommandSizeStyle.Medium;
            this.buttonCmdSwiftBalance.Click += new CommandEventHandler(this.accountBalancesToolStripMenuItem_Click);
            // 
            // buttonCmdEbics
            // 
            resources.ApplyResources(this.buttonCmdEbics, "buttonCmdEbics");
            this.buttonCmdEbics.Key = "buttonCmdEbics";
            this.buttonCmdEbics.Name = "buttonCmdEbics";
            this.buttonCmdEbics.SizeStyle = CommandSizeStyle.Medium;
            this.buttonCmdEbics.Click += new CommandEventHandler(this.ebicsMenuItem);
            // 
            // ribbonGroupConverter
            // 
            this.ribbonGroupConverter.Commands.AddRange(new CommandBase[] {
            this.buttonCmdSwift2CSV,
            this.buttonCmdMrxCSV,
            this.buttonCmdEvgCSV,
            this.buttonCmdEpa2CSV,
            this.buttonPdfConverter,
            this.buttonCmdDTA});
            this.ribbonGroupConverter.DialogButtonSuperTipSettings.ImageListProvider = this.ribbonGroupConverter;
            resources.ApplyResources(this.ribbonGroupConverter, "ribbonGroupConverter");
            this.ribbonGroupConverter.Key = "ribbonGroupConverter";
            this.ribbonGroupConverter.Name = "ribbonGroupConverter";
            // 
            // buttonCmdSwift2CSV
            // 
            this.buttonCmdSwift2CSV.Key = "buttonCmdSwift2CSV";
            resources.ApplyResources(this.buttonCmdSwift2CSV, "buttonCmdSwift2CSV");
            this.buttonCmdSwift2CSV.Name = "buttonCmdSwift2CSV";
            this.buttonCmdSwift2CSV.SizeStyle = CommandSizeStyle.Medium;
            this.buttonCmdSwift2CSV.Click += new CommandEventHandler(this.swiftToCSVToolStripMenuItem_Click);
            // 
            // buttonCmdMrxCSV
            // 
            this.buttonCmdMrxCSV.Key = "buttonCmdMrxCSV";
            resources.ApplyResources(this.buttonCmdMrxCSV, "buttonCmdMrxCSV");
            this.buttonCmdMrxCSV.Name = "buttonCmdMrxCSV";
            this.buttonCmdMrxCSV.SizeStyle = CommandSizeStyle.Medium;
            this.buttonCmdMrxCSV.Click += new CommandEventHandler(this.mrxToCSVToolStripMenuItem_Click);
            // 
            // buttonCmdEvgCSV
            // 
            this.buttonCmdEvgCSV.Key = "buttonCmdEvgCSV";
            resources.ApplyResources(this.buttonCmdEvgCSV, "buttonCmdEvgCSV");
            this.buttonCmdEvgCSV.Name = "buttonCmdEvgCSV";
            this.buttonCmdEvgCSV.SizeStyle = CommandSizeStyle.Medium;
            this.buttonCmdEvgCSV.Click += new CommandEventHandler(this.evgToCSVToolStripMenuItem_Click);
            // 
            // buttonCmdEpa2CSV
            // 
            this.buttonCmdEpa2CSV.Key = "buttonCmdEpa2CSV";
            this.buttonCmdEpa2CSV.Name = "buttonCmdEpa2CSV";
            this.buttonCmdEpa2CSV.SizeStyle = CommandSizeStyle.Medium;
            resources.ApplyResources(this.buttonCmdEpa2CSV, "buttonCmdEpa2CSV");
            this.buttonCmdEpa2CSV.Click += new CommandEventHandler(this.buttonCmdEpa2CSV_Click);
            // 
            // buttonPdfConverter
            // 
            this.buttonPdfConverter.Key = "buttonCommand1";
            this.buttonPdfConverter.Name = "buttonPdfConverter";
            this.buttonPdfConverter.SizeStyle = CommandSizeStyle.Medium;
            resources.ApplyResources(this.buttonPdfConverter, "buttonPdfConverter");
            this.buttonPdfConverter.Click += new CommandEventHandler(this.PdfConverterButton_Click);
            // 
            // buttonCmdDTA
            // 
            resources.ApplyResources(this.buttonCmdDTA, "buttonCmdDTA");
            this.buttonCmdDTA.SizeStyle = CommandSizeStyle.Medium;
            this.buttonCmdDTA.Click += new CommandEventHandler(this.transformDTAButton_Click);
            // 
            // ribbonTabAdmin
            // 
            this.ribbonTabAdmin.Groups.AddRange(new RibbonGroup[] {
            this.ribbonGroupApplication,
            this.ribbonGroupClientAdmin});
            this.ribbonTabAdmin.Key = "ribbonTabAdmin";
            resources.ApplyResources(this.ribbonTabAdmin, "ribbonTabAdmin");
            this.ribbonTabAdmin.Name = "ribbonTabAdmin";
            // 
            // ribbonGroupApplication
            // 
            this.ribbonGroupApplication.Commands.AddRange(new CommandBase[] {
            this.buttonCmdConfigPath,
            this.buttonCmdLang,
            this.buttonLicenceUpdate});
            this.ribbonGroupApplication.DialogButtonSuperTipSettings.ImageListProvider = this.ribbonGroupApplication;
            resources.ApplyResources(this.ribbonGroupApplication, "ribbonGroupApplication");
            this.ribbonGroupApplication.Key = "ribbonGroupApplication";
            this.ribbonGroupApplication.Name = "ribbonGroupApplication";
            // 
            // buttonCmdConfigPath
            // 
            resources.ApplyResources(this.buttonCmdConfigPath, "buttonCmdConfigPath");
            this.buttonCmdConfigPath.Key = "buttonCmdConfigPath";
            this.buttonCmdConfigPath.Name = "buttonCmdConfigPath";
            this.buttonCmdConfigPath.SizeStyle = CommandSizeStyle.Medium;
            this.buttonCmdConfigPath.Click += new CommandEventHandler(this.configurationPathEditToolStripMenuItem_Click);
            // 
            // buttonCmdLang
            // 
            resources.ApplyResources(this.buttonCmdLang, "buttonCmdLang");
            this.buttonCmdLang.Key = "buttonCmdLang";
            this.buttonCmdLang.Name = "buttonCmdLang";
            this.buttonCmdLang.SizeStyle = CommandSizeStyle.Medium;
            this.buttonCmdLang.Click += new CommandEventHandler(this.languageToolStripMenuItem_Click);
            // 
            // buttonLicenceUpdate
            // 
            resources.ApplyResources(this.buttonLicenceUpdate, "buttonLicenceUpdate");
            this.buttonLicenceUpdate.Key = "buttonLicenceUpdate";
            this.buttonLicenceUpdate.Name = "buttonLicenceUpdate";
            this.buttonLicenceUpdate.SizeStyle = CommandSizeStyle.Medium;
            this.buttonLicenceUpdate.Click += new CommandEventHandler(this.buttonLicenceUpdate_Click);
            // 
            // ribbonGroupClientAdmin
            // 
            this.ribbonGroupClientAdmin.Commands.AddRange(new CommandBase[] {
            this.buttonCmdConfig,
            this.buttonCmdSettings});
            this.ribbonGroupClientAdmin.DialogButtonSuperTipSettings.ImageListProvider = this.ribbonGroupClientAdmin;
            resources.ApplyResources(this.ribbonGroupClientAdmin, "ribbonGroupClientAdmin");
            this.ribbonGroupClientAdmin.Key = "ribbonGroupClientAdmin";
            this.ribbonGroupClientAdmin.Name = "ribbonGroupClientAdmin";
            // 
            // buttonCmdSettings
            // 
            resources.ApplyResources(this.buttonCmdSettings, "buttonCmdSettings");
            this.buttonCmdSettings.Key = "buttonCmdSettings";
            this.buttonCmdSettings.Name = "buttonCmdSettings";
            this.buttonCmdSettings.Click += new CommandEventHandler(this.buttonCmdSettings_Click);
            // 
            // ribbonTabHelp
            // 
            this.ribbonTabHelp.Groups.AddRange(new RibbonGroup[] {
            this.ribbonGroupInfo,
            this.ribbonGroupSupport,
            this.ribbonGroupTools});
            this.ribbonTabHelp.Key = "ribbonTabHelp";
            resources.ApplyResources(this.ribbonTabHelp, "ribbonTabHelp");
            this.ribbonTabHelp.Name = "ribbonTabHelp";
            // 
            // ribbonGroupInfo
            // 
            this.ribbonGroupInfo.Commands.AddRange(new CommandBase[] {
            this.buttonCmdAbout,
            this.buttonCmdHelp});
            this.ribbonGroupInfo.DialogButtonSuperTipSettings.ImageListProvider = this.ribbonGroupInfo;
            resources.ApplyResources(this.ribbonGroupInfo, "ribbonGroupInfo");
            this.ribbonGroupInfo.Key = "ribbonGroupInfo";
            this.ribbonGroupInfo.Name = "ribbonGroupInfo";
            // 
            // buttonCmdHelp
            // 
            resources.ApplyResources(this.buttonCmdHelp, "buttonCmdHelp");
            this.buttonCmdHelp.Key = "buttonCmdHelp";
            this.buttonCmdHelp.Name = "buttonCmdHelp";
            this.buttonCmdHelp.Click += new CommandEventHandler(this.helpMenuItem_Click);
            // 
            // ribbonGroupSupport
            // 
            this.ribbonGroupSupport.Commands.AddRange(new CommandBase[] {
            this.buttonCmdEventViewer,
            this.buttonCmdSaveConfig,
            this.buttonCmdSendSupport});
            this.ribbonGroupSupport.DialogButtonSuperTipSettings.ImageListProvider = this.ribbonGroupSupport;
            resources.ApplyResources(this.ribbonGroupSupport, "ribbonGroupSupport");
            this.ribbonGroupSupport.Key = "ribbonGroupSupport";
            this.ribbonGroupSupport.Name = "ribbonGroupSupport";
            // 
            // buttonCmdEventViewer
            // 
            resources.ApplyResources(this.buttonCmdEventViewer, "buttonCmdEventViewer");
            this.buttonCmdEventViewer.Key = "buttonCmdEventViewer";
            this.buttonCmdEventViewer.Name = "buttonCmdEventViewer";
            this.buttonCmdEventViewer.Click += new CommandEventHandler(this.eventLogMenuItem_Click);
            // 
            // buttonCmdSaveConfig
            // 
            resources.ApplyResources(this.buttonCmdSaveConfig, "buttonCmdSaveConfig");
            this.buttonCmdSaveConfig.Key = "buttonCmdSaveConfig";
            this.buttonCmdSaveConfig.Name = "buttonCmdSaveConfig";
            this.buttonCmdSaveConfig.SizeStyle = CommandSizeStyle.Medium;
            this.buttonCmdSaveConfig.Click += new CommandEventHandler(this.configSaveMenuItem_Click);
            // 
            // buttonCmdSendSupport
            // 
            resources.ApplyResources(this.buttonCmdSendSupport, "buttonCmdSendSupport");
            this.buttonCmdSendSupport.Key = "buttonCmdSendSupport";
            this.buttonCmdSendSupport.Name = "buttonCmdSendSupport";
            this.buttonCmdSendSupport.SizeStyle = CommandSizeStyle.Medium;
            this.buttonCmdSendSupport.Click += new CommandEventHandler(this.supportMailMenuItem_Click);
            // 
            // ribbonGroupTools
            // 
            this.ribbonGroupTools.Commands.AddRange(new CommandBase[] {
            this.buttonCmdRegex,
            this.buttonCmdSha1,
            this.buttonCmdEftEasy});
            this.ribbonGroupTools.DialogButtonSuperTipSettings.ImageListProvider = this.ribbonGroupTools;
            resources.ApplyResources(this.ribbonGroupTools, "ribbonGroupTools");
            this.ribbonGroupTools.Key = "ribbonGroupTools";
            this.ribbonGroupTools.Name = "ribbonGroupTools";
            // 
            // buttonCmdRegex
            // 
            resources.ApplyResources(this.buttonCmdRegex, "buttonCmdRegex");
            this.buttonCmdRegex.Key = "buttonCmdRegex";
            this.buttonCmdRegex.Name = "buttonCmdRegex";
            this.buttonCmdRegex.SizeStyle = CommandSizeStyle.Medium;
            this.buttonCmdRegex.Click += new CommandEventHandler(this.regExAnalyzerToolStripMenuItem_Click);
            // 
            // buttonCmdSha1
            // 
            resources.ApplyResources(this.buttonCmdSha1, "buttonCmdSha1");
            this.buttonCmdSha1.SizeStyle = CommandSizeStyle.Medium;
            this.buttonCmdSha1.Click += new CommandEventHandler(this.sHA1ToolToolStripMenuItem_Click);
            // 
            // buttonCmdEftEasy
            // 
            this.buttonCmdEftEasy.Key = "buttonCmdEftEasy";
            resources.ApplyResources(this.buttonCmdEftEasy, "buttonCmdEftEasy");
            this.buttonCmdEftEasy.Name = "buttonCmdEftEasy";
            this.buttonCmdEftEasy.SizeStyle = CommandSizeStyle.Medium;
            this.buttonCmdEftEasy.Click += new CommandEventHandler(this.eftEasyWizardMenuItem_Click);
            // 
            // labelHeader
            // 
            resources.ApplyResources(this.labelHeader, "labelHeader");
            this.labelHeader.BackColor = System.Drawing.Color.Transparent;
            this.labelHeader.ForeColor = System.Drawing.Color.White;
            this.labelHeader.Name = "labelHeader";
            // 
            // messageControl
            // 
            resources.ApplyResources(this.messageControl, "messageControl");
            this.messageControl.BackColor = System.Drawing.SystemColors.ControlDark;
            this.messageControl.EventLog = false;
            this.messageControl.Name = "messageControl";
            this.messageControl.DetailButtonClicked += new MessageControl.MessageControl.DetailButtonEventHandler(this.messageControl_DetailButtonClicked);
            // 
            // MainForm
            // 
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panelHeader);
            this.Controls.Add(this.messageControl);
            this.Name = "MainForm";
            this.FormClosing += new FormClosingEventHandler(this.ImportExportForm_FormClosing);
            this.Load += new EventHandler(this.ImportExportForm_Load);
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mainRibbon)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
