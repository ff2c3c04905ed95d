using FIBUGUI.CustomControls;

namespace FIBUGUI.GUI.Configuration
{
    partial class SettingsForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsForm));
            Janus.Windows.GridEX.GridEXLayout productGridEX_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout amountSourceGridEX_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout gridEX1_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout eftEndpointsGridEX_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout gridEX2_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.eftPMSDataSet = new System.Data.DataSet();
            this.eftPMSTable = new System.Data.DataTable();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.productsDataSet = new System.Data.DataSet();
            this.productDataTable = new System.Data.DataTable();
            this.idDataColumn = new System.Data.DataColumn();
            this.productSourceColumn = new System.Data.DataColumn();
            this.requiredDataColumn = new System.Data.DataColumn();
            this.amountSourceDataSet = new System.Data.DataSet();
            this.amountSourceTable = new System.Data.DataTable();
            this.amountSourceColumn = new System.Data.DataColumn();
            this.amountRequiredColumn = new System.Data.DataColumn();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.abacusTabPage = new System.Windows.Forms.TabPage();
            this.abacusDebitorGroupBox = new System.Windows.Forms.GroupBox();
            this.abacusCBCLabel = new System.Windows.Forms.Label();
            this.abacusEditCPCButton = new FIBUGUI.CustomControls.AppButton();
            this.AbaConnectGroupBox = new System.Windows.Forms.GroupBox();
            this.abacusUserTextBox = new System.Windows.Forms.TextBox();
            this.abacusUserLabel = new System.Windows.Forms.Label();
            this.abacusPortTextBox = new System.Windows.Forms.TextBox();
            this.abacusPortNrLabel = new System.Windows.Forms.Label();
            this.abacusHostTextBox = new System.Windows.Forms.TextBox();
            this.abacusHostLabel = new System.Windows.Forms.Label();
            this.archivePathPictureBox = new System.Windows.Forms.PictureBox();
            this.ConfigPathPictureBox = new System.Windows.Forms.PictureBox();
            this.exportHelpPictureBox = new System.Windows.Forms.PictureBox();
            this.proxyAddressPictureBox = new System.Windows.Forms.PictureBox();
            this.connWorkingPathHelp = new System.Windows.Forms.PictureBox();
            this.advancesTabPage = new System.Windows.Forms.TabPage();
            this.bDayGroupBox = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.bDayTimeShiftUpDown = new System.Windows.Forms.NumericUpDown();
            this.cutOffTimeShiftLabel = new System.Windows.Forms.Label();
            this.proxyGroupBox = new System.Windows.Forms.GroupBox();
            this.proxyAddressTextBox = new System.Windows.Forms.TextBox();
            this.proxyAddressLabel = new System.Windows.Forms.Label();
            this.proxyActiveCheckBox = new System.Windows.Forms.CheckBox();
            this.proxyActiveLabel = new System.Windows.Forms.Label();
            this.autoSaveGroupBox = new System.Windows.Forms.GroupBox();
            this.minutesLabel = new System.Windows.Forms.Label();
            this.autosaveNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.autosaveIntervalLabel = new System.Windows.Forms.Label();
            this.autosaveEnabledLabel = new System.Windows.Forms.Label();
            this.autosaveCheckBox = new System.Windows.Forms.CheckBox();
            this.loggingGroupBox = new System.Windows.Forms.GroupBox();
            this.netLoggingLabel = new System.Windows.Forms.Label();
            this.advancedLoggingCheckBox = new System.Windows.Forms.CheckBox();
            this.ArchivingGroupBox = new System.Windows.Forms.GroupBox();
            this.archivingMethodComboBox = new System.Windows.Forms.ComboBox();
            this.archivePathButton = new FIBUGUI.CustomControls.AppButton();
            this.archiveMethodLabel = new System.Windows.Forms.Label();
            this.archivePathLabel = new System.Windows.Forms.Label();
            this.archivePathTextBox = new System.Windows.Forms.TextBox();
            this.connectivitySettingsTabPage = new System.Windows.Forms.TabPage();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.mt940Container = new System.Windows.Forms.TextBox();
            this.mt940MsgVersion = new System.Windows.Forms.TextBox();
            this.mt940MsgName = new System.Windows.Forms.TextBox();
            this.mt940ServiceOption = new System.Windows.Forms.TextBox();
            this.mt940ServiceScope = new System.Windows.Forms.TextBox();
            this.mt940ServiceName = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.tabPage10 = new System.Windows.Forms.TabPage();
            this.camt53Container = new System.Windows.Forms.TextBox();
            this.camt53MsgVersion = new System.Windows.Forms.TextBox();
            this.camt53MsgName = new System.Windows.Forms.TextBox();
            this.camt53ServiceOption = new System.Windows.Forms.TextBox();
            this.camt53ServiceScope = new System.Windows.Forms.TextBox();
            this.camt53ServiceName = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.camt54Container = new System.Windows.Forms.TextBox();
            this.camt54MsgVersion = new System.Windows.Forms.TextBox();
            this.camt54MsgName = new System.Windows.Forms.TextBox();
            this.camt54ServiceOption = new System.Windows.Forms.TextBox();
            this.camt54ServiceScope = new System.Windows.Forms.TextBox();
            this.camt54ServiceName = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.pain001Container = new System.Windows.Forms.TextBox();
            this.pain001MsgVersion = new System.Windows.Forms.TextBox();
            this.pain001MsgName = new System.Windows.Forms.TextBox();
            this.pain001ServiceOption = new System.Windows.Forms.TextBox();
            this.pain001ServiceScope = new System.Windows.Forms.TextBox();
            this.pain001ServiceName = new System.Windows.Forms.TextBox();
            this.label46 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.pain002Container = new System.Windows.Forms.TextBox();
            this.pain002MsgVersion = new System.Windows.Forms.TextBox();
            this.pain002MsgName = new System.Windows.Forms.TextBox();
            this.pain002ServiceOption = new System.Windows.Forms.TextBox();
            this.pain002ServiceScope = new System.Windows.Forms.TextBox();
            this.pain002ServiceName = new System.Windows.Forms.TextBox();
            this.label52 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.v11BesrContainer = new System.Windows.Forms.TextBox();
            this.v11BesrMsgVersion = new System.Windows.Forms.TextBox();
            this.v11BesrMsgName = new System.Windows.Forms.TextBox();
            this.v11BesrServiceOption = new System.Windows.Forms.TextBox();
            this.v11BesrServiceScope = new System.Windows.Forms.TextBox();
            this.v11BesrServiceName = new System.Windows.Forms.TextBox();
            this.label58 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.label60 = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.UbsPain002textBox = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.UbsV11textBox = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.UbsCamt054textBox = new System.Windows.Forms.TextBox();
            this.UbsDtatextBox = new System.Windows.Forms.TextBox();
            this.UbsPain001textBox = new System.Windows.Forms.TextBox();
            this.UbsCamt053textBox = new System.Windows.Forms.TextBox();
            this.UbsMt940TextBox = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.Pain002textBox = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.V11textBox = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.Camt054textBox = new System.Windows.Forms.TextBox();
            this.DtatextBox = new System.Windows.Forms.TextBox();
            this.Pain001textBox = new System.Windows.Forms.TextBox();
            this.Camt053textBox = new System.Windows.Forms.TextBox();
            this.Mt940textBox = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.connWorkingPathButton = new FIBUGUI.CustomControls.AppButton();
            this.connWorkingPathTextBox = new System.Windows.Forms.TextBox();
            this.connDataPathLabel = new System.Windows.Forms.Label();
            this.securityGroupBox = new System.Windows.Forms.GroupBox();
            this.connectorPwdResetButton = new FIBUGUI.CustomControls.AppButton();
            this.connectorPwdButton = new FIBUGUI.CustomControls.AppButton();
            this.connectorPwdLabel = new System.Windows.Forms.Label();
            this.esrSettingsTabPage = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.billGroupBox = new System.Windows.Forms.GroupBox();
            this.esrTitleLabel = new System.Windows.Forms.Label();
            this.esrTitleTextBox = new System.Windows.Forms.TextBox();
            this.esrTextLabel = new System.Windows.Forms.Label();
            this.leftOffsetUnitLabel = new System.Windows.Forms.Label();
            this.esrTextTextBox = new System.Windows.Forms.TextBox();
            this.topOffsetUnitLabel = new System.Windows.Forms.Label();
            this.topOffsetLabel = new System.Windows.Forms.Label();
            this.leftOffsetTextBox = new System.Windows.Forms.TextBox();
            this.topOffsetTextBox = new System.Windows.Forms.TextBox();
            this.leftOffsetLabel = new System.Windows.Forms.Label();
            this.inFavorGroupBox = new System.Windows.Forms.GroupBox();
            this.recipient2Label = new System.Windows.Forms.Label();
            this.recipient2Line1TextBox = new System.Windows.Forms.TextBox();
            this.recipient2Line2TextBox = new System.Windows.Forms.TextBox();
            this.recipient2Line3TextBox = new System.Windows.Forms.TextBox();
            this.recipient2Line4TextBox = new System.Windows.Forms.TextBox();
            this.recipient2Line5TextBox = new System.Windows.Forms.TextBox();
            this.AccountGroupBox = new System.Windows.Forms.GroupBox();
            this.postAccountNoLabel = new System.Windows.Forms.Label();
            this.postAccountNoTextBox = new System.Windows.Forms.TextBox();
            this.internalUserNoTextBox = new System.Windows.Forms.TextBox();
            this.internalUserNoLabel = new System.Windows.Forms.Label();
            this.esrGroupBox = new System.Windows.Forms.GroupBox();
            this.esrTypeRadioButton1 = new System.Windows.Forms.RadioButton();
            this.esrTypeLabel = new System.Windows.Forms.Label();
            this.esrTypeRadioButton2 = new System.Windows.Forms.RadioButton();
            this.DepositgroupBox = new System.Windows.Forms.GroupBox();
            this.recipient1Line1TextBox = new System.Windows.Forms.TextBox();
            this.recipient1Label = new System.Windows.Forms.Label();
            this.recipient1Line2TextBox = new System.Windows.Forms.TextBox();
            this.recipient1Line3TextBox = new System.Windows.Forms.TextBox();
            this.recipient1Line4TextBox = new System.Windows.Forms.TextBox();
            this.recipient1Line5TextBox = new System.Windows.Forms.TextBox();
            this.integrityTabPage = new System.Windows.Forms.TabPage();
            this.IntegritySeetingsGroupBox = new System.Windows.Forms.GroupBox();
            this.branchRuleIntegrityCheckBox = new System.Windows.Forms.CheckBox();
            this.settlementIntegrityCheckBox = new System.Windows.Forms.CheckBox();
            this.productGridEX = new Janus.Windows.GridEX.GridEX();
            this.amountSourceGridEX = new Janus.Windows.GridEX.GridEX();
            this.exportTabPage = new System.Windows.Forms.TabPage();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.norvanixTabPage = new System.Windows.Forms.TabPage();
            this.mufelSettingsGroupBox = new System.Windows.Forms.GroupBox();
            this.excelHeaderLabel = new System.Windows.Forms.Label();
            this.numberOfRowsTextBox = new System.Windows.Forms.TextBox();
            this.rowHeaderStartTextBox = new System.Windows.Forms.TextBox();
            this.excelHeaderStartLabel = new System.Windows.Forms.Label();
            this.excelContentRowsLabel = new System.Windows.Forms.Label();
            this.rowHeaderStartLabel = new System.Windows.Forms.Label();
            this.rowHeaderEndTextBox = new System.Windows.Forms.TextBox();
            this.excelHeaderEndLabel = new System.Windows.Forms.Label();
            this.columnHeaderStartTextBox = new System.Windows.Forms.TextBox();
            this.rowHeaderEndLabel = new System.Windows.Forms.Label();
            this.columnHeaderEndLabel = new System.Windows.Forms.Label();
            this.columnHeaderStartLabel = new System.Windows.Forms.Label();
            this.columnHeaderEndTextBox = new System.Windows.Forms.TextBox();
            this.mufelPathGroupBox = new System.Windows.Forms.GroupBox();
            this.chooseMufelNoTaxButton = new FIBUGUI.CustomControls.AppButton();
            this.chooseMufelTaxManuelButton = new FIBUGUI.CustomControls.AppButton();
            this.pathMufelNoTaxSourceTextBox = new System.Windows.Forms.TextBox();
            this.noTaxLabel = new System.Windows.Forms.Label();
            this.pathMufelTaxManualSourceTextBox = new System.Windows.Forms.TextBox();
            this.taxManualLabel = new System.Windows.Forms.Label();
            this.chooseMufelTaxGeneratedButton = new FIBUGUI.CustomControls.AppButton();
            this.taxGeneratedLabel = new System.Windows.Forms.Label();
            this.pathMufelTaxGeneratedSourceTextBox = new System.Windows.Forms.TextBox();
            this.mufelActiveCheckBox = new System.Windows.Forms.CheckBox();
            this.transformationTabPage = new System.Windows.Forms.TabPage();
            this.transformTabControl = new System.Windows.Forms.TabControl();
            this.tabPageEFT = new System.Windows.Forms.TabPage();
            this.eftTabControl = new System.Windows.Forms.TabControl();
            this.tabPageCommonEFT = new System.Windows.Forms.TabPage();
            this.maxReimbLabel = new System.Windows.Forms.Label();
            this.maxReimbMaxUpDown = new System.Windows.Forms.NumericUpDown();
            this.eftTransformationSettings = new FIBUGUI.GUI.UserControls.TransformationSettingsControl();
            this.tabPagePMS = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.gridEX1 = new Janus.Windows.GridEX.GridEX();
            this.eftSeqNumDataSet = new System.Data.DataSet();
            this.eftSeqNumTable = new System.Data.DataTable();
            this.dataColumn4 = new System.Data.DataColumn();
            this.dataColumn5 = new System.Data.DataColumn();
            this.dataColumn7 = new System.Data.DataColumn();
            this.dataColumn6 = new System.Data.DataColumn();
            this.pmsEftGroupBox = new System.Windows.Forms.GroupBox();
            this.eftEndpointsGridEX = new Janus.Windows.GridEX.GridEX();
            this.tabPageNKTU = new System.Windows.Forms.TabPage();
            this.nktuAccMonthTextBox = new System.Windows.Forms.TextBox();
            this.nktuAccountingPeriodLabel = new System.Windows.Forms.Label();
            this.nktuActiveLabel = new System.Windows.Forms.Label();
            this.nktuValutaOffsetLabel = new System.Windows.Forms.Label();
            this.nktuActiveCheckBox = new System.Windows.Forms.CheckBox();
            this.nktuValutaOffsetNumUpDown = new System.Windows.Forms.NumericUpDown();
            this.tabPageRAF = new System.Windows.Forms.TabPage();
            this.label5 = new System.Windows.Forms.Label();
            this.checkBoxRafActive = new System.Windows.Forms.CheckBox();
            this.tabPageESR = new System.Windows.Forms.TabPage();
            this.detailedSwiftMessageGroupBox = new System.Windows.Forms.GroupBox();
            this.showESRDetailedViewCheckBox = new System.Windows.Forms.CheckBox();
            this.showESRDetailedLabel = new System.Windows.Forms.Label();
            this.IgnoredBookingsSettingsGroupBox = new System.Windows.Forms.GroupBox();
            this.maxHeightESRImageCMIntegerUpDown = new Janus.Windows.GridEX.EditControls.IntegerUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.maxHeightESRImageLabel = new System.Windows.Forms.Label();
            this.showESRLabel = new System.Windows.Forms.Label();
            this.showESRCheckBox = new System.Windows.Forms.CheckBox();
            this.esrTransformationSettings = new FIBUGUI.GUI.UserControls.TransformationSettingsControl();
            this.tabPageSwift = new System.Windows.Forms.TabPage();
            this.checkBoxCamt053Aggregation = new System.Windows.Forms.CheckBox();
            this.labelBLZ = new System.Windows.Forms.Label();
            this.textBoxBLZ = new System.Windows.Forms.TextBox();
            this.checkBoxCamt053 = new System.Windows.Forms.CheckBox();
            this.checkBoxIban = new System.Windows.Forms.CheckBox();
            this.swiftBookingDateComboBox = new Janus.Windows.EditControls.UIComboBox();
            this.swiftBookingDateLabel = new System.Windows.Forms.Label();
            this.simplifyBookingTextEditModeCheckBox = new System.Windows.Forms.CheckBox();
            this.simplifyBookingTextEditModeLabel = new System.Windows.Forms.Label();
            this.noSwiftDetailsLabel = new System.Windows.Forms.Label();
            this.noSwiftDetailsCheckBox = new System.Windows.Forms.CheckBox();
            this.swiftSingleDocLabel = new System.Windows.Forms.Label();
            this.swiftSingleDocCheckBox = new System.Windows.Forms.CheckBox();
            this.swiftTransformationSettings = new FIBUGUI.GUI.UserControls.TransformationSettingsControl();
            this.tabPageCSV = new System.Windows.Forms.TabPage();
            this.csvTabControl = new System.Windows.Forms.TabControl();
            this.csvCommonTabPage = new System.Windows.Forms.TabPage();
            this.twintkeylabel = new System.Windows.Forms.Label();
            this.selectKeyButton = new FIBUGUI.CustomControls.AppButton();
            this.twintKeyFileTextBox = new System.Windows.Forms.TextBox();
            this.csvAllowMultiVoucherCheckBox = new System.Windows.Forms.CheckBox();
            this.csvTransformationSettings = new FIBUGUI.GUI.UserControls.TransformationSettingsControl();
            this.csvAllowMultiVoucherLabel = new System.Windows.Forms.Label();
            this.csvServerTabPage = new System.Windows.Forms.TabPage();
            this.gridEX2 = new Janus.Windows.GridEX.GridEX();
            this.csvServerDataSet = new System.Data.DataSet();
            this.csvServerTable = new System.Data.DataTable();
            this.dataColumn8 = new System.Data.DataColumn();
            this.dataColumn9 = new System.Data.DataColumn();
            this.dataColumn10 = new System.Data.DataColumn();
            this.dataColumn11 = new System.Data.DataColumn();
            this.tabPageEFT2CSV = new System.Windows.Forms.TabPage();
            this.eft2csvEnabledCheckBox = new System.Windows.Forms.CheckBox();
            this.eft2csvStartCSVTransformationCheckBox = new System.Windows.Forms.CheckBox();
            this.eft2csvRecordGroupBox = new System.Windows.Forms.GroupBox();
            this.eft2csv100CheckBox = new System.Windows.Forms.CheckBox();
            this.eft2csv999CheckBox = new System.Windows.Forms.CheckBox();
            this.eft2csv200CheckBox = new System.Windows.Forms.CheckBox();
            this.eft2csv700CheckBox = new System.Windows.Forms.CheckBox();
            this.eft2csv300CheckBox = new System.Windows.Forms.CheckBox();
            this.eft2csv400CheckBox = new System.Windows.Forms.CheckBox();
            this.EVG2CSV = new System.Windows.Forms.TabPage();
            this.groupBoxDatenzeilen = new System.Windows.Forms.GroupBox();
            this.checkBoxEvr99 = new System.Windows.Forms.CheckBox();
            this.checkBoxEvr08 = new System.Windows.Forms.CheckBox();
            this.checkBoxEvr31 = new System.Windows.Forms.CheckBox();
            this.checkBoxEvr30 = new System.Windows.Forms.CheckBox();
            this.checkBoxEvr07 = new System.Windows.Forms.CheckBox();
            this.checkBoxEvr06 = new System.Windows.Forms.CheckBox();
            this.checkBoxEvr04 = new System.Windows.Forms.CheckBox();
            this.checkBoxEvr03 = new System.Windows.Forms.CheckBox();
            this.commonTabPage = new System.Windows.Forms.TabPage();
            this.exportPathTabControl = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.accountingprogramLabel = new System.Windows.Forms.Label();
            this.accountingProgramCombo = new System.Windows.Forms.ComboBox();
            this.activationDateLabel = new System.Windows.Forms.Label();
            this.deactivationDateLabel = new System.Windows.Forms.Label();
            this.exportFormatCombo = new System.Windows.Forms.ComboBox();
            this.deactivationDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.exportFormatLabel = new System.Windows.Forms.Label();
            this.openPDFvoucherCheckBox = new System.Windows.Forms.CheckBox();
            this.leadCurrencyLabel = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.comboLeadCurrency = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.bookingTextLimitlTextBox = new System.Windows.Forms.TextBox();
            this.accDocumentLabel = new System.Windows.Forms.Label();
            this.bookingTextLimitLabel = new System.Windows.Forms.Label();
            this.activationDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.createPDFvoucherCheckBox = new System.Windows.Forms.CheckBox();
            this.clientIdLabel = new System.Windows.Forms.Label();
            this.clientIdTextBox = new System.Windows.Forms.TextBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.receiptPathButton = new FIBUGUI.CustomControls.AppButton();
            this.receiptPathLabel = new System.Windows.Forms.Label();
            this.appPathLabel = new System.Windows.Forms.Label();
            this.receiptPathTextBox = new System.Windows.Forms.TextBox();
            this.exportPathTextBox = new System.Windows.Forms.TextBox();
            this.exportPathLabel = new System.Windows.Forms.Label();
            this.importPathLabel = new System.Windows.Forms.Label();
            this.confPathLabel = new System.Windows.Forms.Label();
            this.importPathTextBox = new System.Windows.Forms.TextBox();
            this.configPathTextBox = new System.Windows.Forms.TextBox();
            this.appPathTextBox = new System.Windows.Forms.TextBox();
            this.importPathButton = new FIBUGUI.CustomControls.AppButton();
            this.exportPathButton = new FIBUGUI.CustomControls.AppButton();
            this.settingsTabControl = new System.Windows.Forms.TabControl();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveButton = new FIBUGUI.CustomControls.AppButton();
            this.cancelButton = new FIBUGUI.CustomControls.AppButton();
            this.panelHeader = new AppPanel();
            this.labelHeader = new AppLabel();
            ((System.ComponentModel.ISupportInitialize)(this.eftPMSDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eftPMSTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.productsDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.productDataTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.amountSourceDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.amountSourceTable)).BeginInit();
            this.abacusTabPage.SuspendLayout();
            this.abacusDebitorGroupBox.SuspendLayout();
            this.AbaConnectGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.archivePathPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ConfigPathPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.exportHelpPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.proxyAddressPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.connWorkingPathHelp)).BeginInit();
            this.advancesTabPage.SuspendLayout();
            this.bDayGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bDayTimeShiftUpDown)).BeginInit();
            this.proxyGroupBox.SuspendLayout();
            this.autoSaveGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.autosaveNumericUpDown)).BeginInit();
            this.loggingGroupBox.SuspendLayout();
            this.ArchivingGroupBox.SuspendLayout();
            this.connectivitySettingsTabPage.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabPage9.SuspendLayout();
            this.tabPage10.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.securityGroupBox.SuspendLayout();
            this.esrSettingsTabPage.SuspendLayout();
            this.panel1.SuspendLayout();
            this.billGroupBox.SuspendLayout();
            this.inFavorGroupBox.SuspendLayout();
            this.AccountGroupBox.SuspendLayout();
            this.esrGroupBox.SuspendLayout();
            this.DepositgroupBox.SuspendLayout();
            this.integrityTabPage.SuspendLayout();
            this.IntegritySeetingsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.productGridEX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.amountSourceGridEX)).BeginInit();
            this.exportTabPage.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.norvanixTabPage.SuspendLayout();
            this.mufelSettingsGroupBox.SuspendLayout();
            this.mufelPathGroupBox.SuspendLayout();
            this.transformationTabPage.SuspendLayout();
            this.transformTabControl.SuspendLayout();
            this.tabPageEFT.SuspendLayout();
            this.eftTabControl.SuspendLayout();
            this.tabPageCommonEFT.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.maxReimbMaxUpDown)).BeginInit();
            this.tabPagePMS.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridEX1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eftSeqNumDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eftSeqNumTable)).BeginInit();
            this.pmsEftGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eftEndpointsGridEX)).BeginInit();
            this.tabPageNKTU.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nktuValutaOffsetNumUpDown)).BeginInit();
            this.tabPageRAF.SuspendLayout();
            this.tabPageESR.SuspendLayout();
            this.detailedSwiftMessageGroupBox.SuspendLayout();
            this.IgnoredBookingsSettingsGroupBox.SuspendLayout();
            this.tabPageSwift.SuspendLayout();
            this.tabPageCSV.SuspendLayout();
            this.csvTabControl.SuspendLayout();
            this.csvCommonTabPage.SuspendLayout();
            this.csvServerTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridEX2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.csvServerDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.csvServerTable)).BeginInit();
            this.tabPageEFT2CSV.SuspendLayout();
            this.eft2csvRecordGroupBox.SuspendLayout();
            this.EVG2CSV.SuspendLayout();
            this.groupBoxDatenzeilen.SuspendLayout();
            this.commonTabPage.SuspendLayout();
            this.exportPathTabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.settingsTabControl.SuspendLayout();
            this.panelHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // eftPMSDataSet
            // 
            this.eftPMSDataSet.DataSetName = "eftPMSDataSet";
            this.eftPMSDataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.eftPMSTable});
            // 
            // eftPMSTable
            // 
            this.eftPMSTable.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn2,
            this.dataColumn1,
            this.dataColumn3});
            this.eftPMSTable.TableName = "eftPMSTable";
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "EnumName";
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "Name";
            // 
            // dataColumn3
            // 
            this.dataColumn3.ColumnName = "Active";
            this.dataColumn3.DataType = typeof(bool);
            // 
            // productsDataSet
            // 
            this.productsDataSet.DataSetName = "NewDataSet";
            this.productsDataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.productDataTable});
            // 
            // productDataTable
            // 
            this.productDataTable.Columns.AddRange(new System.Data.DataColumn[] {
            this.idDataColumn,
            this.productSourceColumn,
            this.requiredDataColumn});
            this.productDataTable.TableName = "ProductTable";
            // 
            // idDataColumn
            // 
            this.idDataColumn.ColumnName = "Id";
            this.idDataColumn.DataType = typeof(int);
            // 
            // productSourceColumn
            // 
            this.productSourceColumn.ColumnName = "Product";
            // 
            // requiredDataColumn
            // 
            this.requiredDataColumn.ColumnName = "mandatory";
            this.requiredDataColumn.DataType = typeof(bool);
            // 
            // amountSourceDataSet
            // 
            this.amountSourceDataSet.DataSetName = "NewDataSet";
            this.amountSourceDataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.amountSourceTable});
            // 
            // amountSourceTable
            // 
            this.amountSourceTable.Columns.AddRange(new System.Data.DataColumn[] {
            this.amountSourceColumn,
            this.amountRequiredColumn});
            this.amountSourceTable.TableName = "AmountTable";
            // 
            // amountSourceColumn
            // 
            this.amountSourceColumn.Caption = "";
            this.amountSourceColumn.ColumnName = "AmountType";
            // 
            // amountRequiredColumn
            // 
            this.amountRequiredColumn.Caption = "";
            this.amountRequiredColumn.ColumnName = "mandatory";
            this.amountRequiredColumn.DataType = typeof(bool);
            // 
            // abacusTabPage
            // 
            this.abacusTabPage.Controls.Add(this.abacusDebitorGroupBox);
            this.abacusTabPage.Controls.Add(this.AbaConnectGroupBox);
            resources.ApplyResources(this.abacusTabPage, "abacusTabPage");
            this.abacusTabPage.Name = "abacusTabPage";
            this.toolTip.SetToolTip(this.abacusTabPage, resources.GetString("abacusTabPage.ToolTip"));
            this.abacusTabPage.UseVisualStyleBackColor = true;
            // 
            // abacusDebitorGroupBox
            // 
            this.abacusDebitorGroupBox.Controls.Add(this.abacusCBCLabel);
            this.abacusDebitorGroupBox.Controls.Add(this.abacusEditCPCButton);
            resources.ApplyResources(this.abacusDebitorGroupBox, "abacusDebitorGroupBox");
            this.abacusDebitorGroupBox.Name = "abacusDebitorGroupBox";
            this.abacusDebitorGroupBox.TabStop = false;
            // 
            // abacusCBCLabel
            // 
            resources.ApplyResources(this.abacusCBCLabel, "abacusCBCLabel");
            this.abacusCBCLabel.Name = "abacusCBCLabel";
            // 
            // abacusEditCPCButton
            // 
            this.abacusEditCPCButton.FlatAppearance.BorderColor = System.Drawing.Color.RoyalBlue;
            this.abacusEditCPCButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightBlue;
            resources.ApplyResources(this.abacusEditCPCButton, "abacusEditCPCButton");
            this.abacusEditCPCButton.Name = "abacusEditCPCButton";
            this.abacusEditCPCButton.UseVisualStyleBackColor = true;
            this.abacusEditCPCButton.Click += new System.EventHandler(this.abacusEditCPCButton_Click);
            // 
            // AbaConnectGroupBox
            // 
            resources.ApplyResources(this.AbaConnectGroupBox, "AbaConnectGroupBox");
            this.AbaConnectGroupBox.Controls.Add(this.abacusUserTextBox);
            this.AbaConnectGroupBox.Controls.Add(this.abacusUserLabel);
            this.AbaConnectGroupBox.Controls.Add(this.abacusPortTextBox);
            this.AbaConnectGroupBox.Controls.Add(this.abacusPortNrLabel);
            this.AbaConnectGroupBox.Controls.Add(this.abacusHostTextBox);
            this.AbaConnectGroupBox.Controls.Add(this.abacusHostLabel);
            this.AbaConnectGroupBox.Name = "AbaConnectGroupBox";
            this.AbaConnectGroupBox.TabStop = false;
            // 
            // abacusUserTextBox
            // 
            resources.ApplyResources(this.abacusUserTextBox, "abacusUserTextBox");
            this.abacusUserTextBox.Name = "abacusUserTextBox";
            // 
            // abacusUserLabel
            // 
            resources.ApplyResources(this.abacusUserLabel, "abacusUserLabel");
            this.abacusUserLabel.Name = "abacusUserLabel";
            // 
            // abacusPortTextBox
            // 
            resources.ApplyResources(this.abacusPortTextBox, "abacusPortTextBox");
            this.abacusPortTextBox.Name = "abacusPortTextBox";
            // 
            // abacusPortNrLabel
            // 
            resources.ApplyResources(this.abacusPortNrLabel, "abacusPortNrLabel");
            this.abacusPortNrLabel.Name = "abacusPortNrLabel";
            // 
            // abacusHostTextBox
            // 
            resources.ApplyResources(this.abacusHostTextBox, "abacusHostTextBox");
            this.abacusHostTextBox.Name = "abacusHostTextBox";
            // 
            // abacusHostLabel
            // 
            resources.ApplyResources(this.abacusHostLabel, "abacusHostLabel");
            this.abacusHostLabel.Name = "abacusHostLabel";
            // 
            // archivePathPictureBox
            // 
            resources.ApplyResources(this.archivePathPictureBox, "archivePathPictureBox");
            this.archivePathPictureBox.Name = "archivePathPictureBox";
            this.archivePathPictureBox.TabStop = false;
            this.toolTip.SetToolTip(this.archivePathPictureBox, resources.GetString("archivePathPictureBox.ToolTip"));
            // 
            // ConfigPathPictureBox
            // 
            resources.ApplyResources(this.ConfigPathPictureBox, "ConfigPathPictureBox");
            this.ConfigPathPictureBox.Name = "ConfigPathPictureBox";
            this.ConfigPathPictureBox.TabStop = false;
            this.toolTip.SetToolTip(this.ConfigPathPictureBox, resources.GetString("ConfigPathPictureBox.ToolTip"));
            // 
            // exportHelpPictureBox
            // 
            resources.ApplyResources(this.exportHelpPictureBox, "exportHelpPictureBox");
            this.exportHelpPictureBox.Name = "exportHelpPictureBox";
            this.exportHelpPictureBox.TabStop = false;
            this.toolTip.SetToolTip(this.exportHelpPictureBox, resources.GetString("exportHelpPictureBox.ToolTip"));
            this.exportHelpPictureBox.Click += new System.EventHandler(this.exportHelpPictureBox_Click);
            // 
            // proxyAddressPictureBox
            // 
            resources.ApplyResources(this.proxyAddressPictureBox, "proxyAddressPictureBox");
            this.proxyAddressPictureBox.Name = "proxyAddressPictureBox";
            this.proxyAddressPictureBox.TabStop = false;
            this.toolTip.SetToolTip(this.proxyAddressPictureBox, resources.GetString("proxyAddressPictureBox.ToolTip"));
            // 
            // connWorkingPathHelp
            // 
            resources.ApplyResources(this.connWorkingPathHelp, "connWorkingPathHelp");
            this.connWorkingPathHelp.Name = "connWorkingPathHelp";
            this.connWorkingPathHelp.TabStop = false;
            this.toolTip.SetToolTip(this.connWorkingPathHelp, resources.GetString("connWorkingPathHelp.ToolTip"));
            // 
            // advancesTabPage
            // 
            this.advancesTabPage.Controls.Add(this.bDayGroupBox);
            this.advancesTabPage.Controls.Add(this.proxyGroupBox);
            this.advancesTabPage.Controls.Add(this.autoSaveGroupBox);
            this.advancesTabPage.Controls.Add(this.loggingGroupBox);
            this.advancesTabPage.Controls.Add(this.ArchivingGroupBox);
            resources.ApplyResources(this.advancesTabPage, "advancesTabPage");
            this.advancesTabPage.Name = "advancesTabPage";
            this.advancesTabPage.UseVisualStyleBackColor = true;
            // 
            // bDayGroupBox
            // 
            this.bDayGroupBox.Controls.Add(this.label3);
            this.bDayGroupBox.Controls.Add(this.bDayTimeShiftUpDown);
            this.bDayGroupBox.Controls.Add(this.cutOffTimeShiftLabel);
            resources.ApplyResources(this.bDayGroupBox, "bDayGroupBox");
            this.bDayGroupBox.Name = "bDayGroupBox";
            this.bDayGroupBox.TabStop = false;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // bDayTimeShiftUpDown
            // 
            resources.ApplyResources(this.bDayTimeShiftUpDown, "bDayTimeShiftUpDown");
            this.bDayTimeShiftUpDown.Maximum = new decimal(new int[] {
            24,
            0,
            0,
            0});
            this.bDayTimeShiftUpDown.Minimum = new decimal(new int[] {
            24,
            0,
            0,
            -2147483648});
            this.bDayTimeShiftUpDown.Name = "bDayTimeShiftUpDown";
            // 
            // cutOffTimeShiftLabel
            // 
            resources.ApplyResources(this.cutOffTimeShiftLabel, "cutOffTimeShiftLabel");
            this.cutOffTimeShiftLabel.Name = "cutOffTimeShiftLabel";
            // 
            // proxyGroupBox
            // 
            this.proxyGroupBox.Controls.Add(this.proxyAddressPictureBox);
            this.proxyGroupBox.Controls.Add(this.proxyAddressTextBox);
            this.proxyGroupBox.Controls.Add(this.proxyAddressLabel);
            this.proxyGroupBox.Controls.Add(this.proxyActiveCheckBox);
            this.proxyGroupBox.Controls.Add(this.proxyActiveLabel);
            resources.ApplyResources(this.proxyGroupBox, "proxyGroupBox");
            this.proxyGroupBox.Name = "proxyGroupBox";
            this.proxyGroupBox.TabStop = false;
            // 
            // proxyAddressTextBox
            // 
            resources.ApplyResources(this.proxyAddressTextBox, "proxyAddressTextBox");
            this.proxyAddressTextBox.Name = "proxyAddressTextBox";
            this.proxyAddressTextBox.TextChanged += new System.EventHandler(this.validateControls);
            // 
            // proxyAddressLabel
            // 
            resources.ApplyResources(this.proxyAddressLabel, "proxyAddressLabel");
            this.proxyAddressLabel.Name = "proxyAddressLabel";
            // 
            // proxyActiveCheckBox
            // 
            resources.ApplyResources(this.proxyActiveCheckBox, "proxyActiveCheckBox");
            this.proxyActiveCheckBox.Name = "proxyActiveCheckBox";
            this.proxyActiveCheckBox.UseVisualStyleBackColor = true;
            this.proxyActiveCheckBox.CheckedChanged += new System.EventHandler(this.proxyActiveCheckBox_CheckedChanged);
            // 
            // proxyActiveLabel
            // 
            resources.ApplyResources(this.proxyActiveLabel, "proxyActiveLabel");
            this.proxyActiveLabel.Name = "proxyActiveLabel";
            // 
            // autoSaveGroupBox
            // 
            this.autoSaveGroupBox.Controls.Add(this.minutesLabel);
            this.autoSaveGroupBox.Controls.Add(this.autosaveNumericUpDown);
            this.autoSaveGroupBox.Controls.Add(this.autosaveIntervalLabel);
            this.autoSaveGroupBox.Controls.Add(this.autosaveEnabledLabel);
            this.autoSaveGroupBox.Controls.Add(this.autosaveCheckBox);
            resources.ApplyResources(this.autoSaveGroupBox, "autoSaveGroupBox");
            this.autoSaveGroupBox.Name = "autoSaveGroupBox";
            this.autoSaveGroupBox.TabStop = false;
            // 
            // minutesLabel
            // 
            resources.ApplyResources(this.minutesLabel, "minutesLabel");
            this.minutesLabel.Name = "minutesLabel";
            // 
            // autosaveNumericUpDown
            // 
            resources.ApplyResources(this.autosaveNumericUpDown, "autosaveNumericUpDown");
            this.autosaveNumericUpDown.Name = "autosaveNumericUpDown";
            this.autosaveNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.autosaveNumericUpDown.ValueChanged += new System.EventHandler(this.autosaveNumericUpDown_ValueChanged);
            // 
            // autosaveIntervalLabel
            // 
            resources.ApplyResources(this.autosaveIntervalLabel, "autosaveIntervalLabel");
            this.autosaveIntervalLabel.Name = "autosaveIntervalLabel";
            // 
            // autosaveEnabledLabel
            // 
            resources.ApplyResources(this.autosaveEnabledLabel, "autosaveEnabledLabel");
            this.autosaveEnabledLabel.Name = "autosaveEnabledLabel";
            // 
            // autosaveCheckBox
            // 
            this.autosaveCheckBox.Checked = true;
            this.autosaveCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.autosaveCheckBox, "autosaveCheckBox");
            this.autosaveCheckBox.Name = "autosaveCheckBox";
            this.autosaveCheckBox.UseVisualStyleBackColor = true;
            this.autosaveCheckBox.CheckedChanged += new System.EventHandler(this.autosaveCheckBox_CheckedChanged);
            // 
            // loggingGroupBox
            // 
            this.loggingGroupBox.Controls.Add(this.netLoggingLabel);
            this.loggingGroupBox.Controls.Add(this.advancedLoggingCheckBox);
            resources.ApplyResources(this.loggingGroupBox, "loggingGroupBox");
            this.loggingGroupBox.Name = "loggingGroupBox";
            this.loggingGroupBox.TabStop = false;
            // 
            // netLoggingLabel
            // 
            resources.ApplyResources(this.netLoggingLabel, "netLoggingLabel");
            this.netLoggingLabel.Name = "netLoggingLabel";
            // 
            // advancedLoggingCheckBox
            // 
            resources.ApplyResources(this.advancedLoggingCheckBox, "advancedLoggingCheckBox");
            this.advancedLoggingCheckBox.Name = "advancedLoggingCheckBox";
            this.advancedLoggingCheckBox.UseVisualStyleBackColor = true;
            // 
            // ArchivingGroupBox
            // 
            this.ArchivingGroupBox.Controls.Add(this.archivingMethodComboBox);
            this.ArchivingGroupBox.Controls.Add(this.archivePathPictureBox);
            this.ArchivingGroupBox.Controls.Add(this.archivePathButton);
            this.ArchivingGroupBox.Controls.Add(this.archiveMethodLabel);
            this.ArchivingGroupBox.Controls.Add(this.archivePathLabel);
            this.ArchivingGroupBox.Controls.Add(this.archivePathTextBox);
            resources.ApplyResources(this.ArchivingGroupBox, "ArchivingGroupBox");
            this.ArchivingGroupBox.Name = "ArchivingGroupBox";
            this.ArchivingGroupBox.TabStop = false;
            // 
            // archivingMethodComboBox
            // 
            this.archivingMethodComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.archivingMethodComboBox, "archivingMethodComboBox");
            this.archivingMethodComboBox.Name = "archivingMethodComboBox";
            this.archivingMethodComboBox.SelectedIndexChanged += new System.EventHandler(this.archivingMethodComboBox_SelectedIndexChanged);
            // 
            // archivePathButton
            // 
            resources.ApplyResources(this.archivePathButton, "archivePathButton");
            this.archivePathButton.FlatAppearance.BorderColor = System.Drawing.Color.RoyalBlue;
            this.archivePathButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightBlue;
            this.archivePathButton.Image = global::FIBUGUI.Properties.Resources.find;
            this.archivePathButton.Name = "archivePathButton";
            this.archivePathButton.UseVisualStyleBackColor = true;
            this.archivePathButton.Click += new System.EventHandler(this.archivePathButton_Click);
            // 
            // archiveMethodLabel
            // 
            resources.ApplyResources(this.archiveMethodLabel, "archiveMethodLabel");
            this.archiveMethodLabel.Name = "archiveMethodLabel";
            // 
            // archivePathLabel
            // 
            resources.ApplyResources(this.archivePathLabel, "archivePathLabel");
            this.archivePathLabel.Name = "archivePathLabel";
            // 
            // archivePathTextBox
            // 
            resources.ApplyResources(this.archivePathTextBox, "archivePathTextBox");
            this.archivePathTextBox.Name = "archivePathTextBox";
            // 
            // connectivitySettingsTabPage
            // 
            resources.ApplyResources(this.connectivitySettingsTabPage, "connectivitySettingsTabPage");
            this.connectivitySettingsTabPage.Controls.Add(this.groupBox5);
            this.connectivitySettingsTabPage.Controls.Add(this.groupBox4);
            this.connectivitySettingsTabPage.Controls.Add(this.groupBox3);
            this.connectivitySettingsTabPage.Controls.Add(this.groupBox2);
            this.connectivitySettingsTabPage.Controls.Add(this.securityGroupBox);
            this.connectivitySettingsTabPage.Name = "connectivitySettingsTabPage";
            this.connectivitySettingsTabPage.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.tabControl2);
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPage9);
            this.tabControl2.Controls.Add(this.tabPage10);
            this.tabControl2.Controls.Add(this.tabPage8);
            this.tabControl2.Controls.Add(this.tabPage5);
            this.tabControl2.Controls.Add(this.tabPage6);
            this.tabControl2.Controls.Add(this.tabPage7);
            resources.ApplyResources(this.tabControl2, "tabControl2");
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            // 
            // tabPage9
            // 
            this.tabPage9.Controls.Add(this.mt940Container);
            this.tabPage9.Controls.Add(this.mt940MsgVersion);
            this.tabPage9.Controls.Add(this.mt940MsgName);
            this.tabPage9.Controls.Add(this.mt940ServiceOption);
            this.tabPage9.Controls.Add(this.mt940ServiceScope);
            this.tabPage9.Controls.Add(this.mt940ServiceName);
            this.tabPage9.Controls.Add(this.label28);
            this.tabPage9.Controls.Add(this.label29);
            this.tabPage9.Controls.Add(this.label30);
            this.tabPage9.Controls.Add(this.label31);
            this.tabPage9.Controls.Add(this.label32);
            this.tabPage9.Controls.Add(this.label33);
            resources.ApplyResources(this.tabPage9, "tabPage9");
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.UseVisualStyleBackColor = true;
            // 
            // mt940Container
            // 
            resources.ApplyResources(this.mt940Container, "mt940Container");
            this.mt940Container.Name = "mt940Container";
            // 
            // mt940MsgVersion
            // 
            resources.ApplyResources(this.mt940MsgVersion, "mt940MsgVersion");
            this.mt940MsgVersion.Name = "mt940MsgVersion";
            // 
            // mt940MsgName
            // 
            resources.ApplyResources(this.mt940MsgName, "mt940MsgName");
            this.mt940MsgName.Name = "mt940MsgName";
            // 
            // mt940ServiceOption
            // 
            resources.ApplyResources(this.mt940ServiceOption, "mt940ServiceOption");
            this.mt940ServiceOption.Name = "mt940ServiceOption";
            // 
            // mt940ServiceScope
            // 
            resources.ApplyResources(this.mt940ServiceScope, "mt940ServiceScope");
            this.mt940ServiceScope.Name = "mt940ServiceScope";
            // 
            // mt940ServiceName
            // 
            resources.ApplyResources(this.mt940ServiceName, "mt940ServiceName");
            this.mt940ServiceName.Name = "mt940ServiceName";
            // 
            // label28
            // 
            resources.ApplyResources(this.label28, "label28");
            this.label28.Name = "label28";
            // 
            // label29
            // 
            resources.ApplyResources(this.label29, "label29");
            this.label29.Name = "label29";
            // 
            // label30
            // 
            resources.ApplyResources(this.label30, "label30");
            this.label30.Name = "label30";
            // 
            // label31
            // 
            resources.ApplyResources(this.label31, "label31");
            this.label31.Name = "label31";
            // 
            // label32
            // 
            resources.ApplyResources(this.label32, "label32");
            this.label32.Name = "label32";
            // 
            // label33
            // 
            resources.ApplyResources(this.label33, "label33");
            this.label33.Name = "label33";
            // 
            // tabPage10
            // 
            this.tabPage10.Controls.Add(this.camt53Container);
            this.tabPage10.Controls.Add(this.camt53MsgVersion);
            this.tabPage10.Controls.Add(this.camt53MsgName);
            this.tabPage10.Controls.Add(this.camt53ServiceOption);
            this.tabPage10.Controls.Add(this.camt53ServiceScope);
            this.tabPage10.Controls.Add(this.camt53ServiceName);
            this.tabPage10.Controls.Add(this.label26);
            this.tabPage10.Controls.Add(this.label27);
            this.tabPage10.Controls.Add(this.label24);
            this.tabPage10.Controls.Add(this.label25);
            this.tabPage10.Controls.Add(this.label22);
            this.tabPage10.Controls.Add(this.label23);
            resources.ApplyResources(this.tabPage10, "tabPage10");
            this.tabPage10.Name = "tabPage10";
            this.tabPage10.UseVisualStyleBackColor = true;
            // 
            // camt53Container
            // 
            resources.ApplyResources(this.camt53Container, "camt53Container");
            this.camt53Container.Name = "camt53Container";
            // 
            // camt53MsgVersion
            // 
            resources.ApplyResources(this.camt53MsgVersion, "camt53MsgVersion");
            this.camt53MsgVersion.Name = "camt53MsgVersion";
            // 
            // camt53MsgName
            // 
            resources.ApplyResources(this.camt53MsgName, "camt53MsgName");
            this.camt53MsgName.Name = "camt53MsgName";
            // 
            // camt53ServiceOption
            // 
            resources.ApplyResources(this.camt53ServiceOption, "camt53ServiceOption");
            this.camt53ServiceOption.Name = "camt53ServiceOption";
            // 
            // camt53ServiceScope
            // 
            resources.ApplyResources(this.camt53ServiceScope, "camt53ServiceScope");
            this.camt53ServiceScope.Name = "camt53ServiceScope";
            // 
            // camt53ServiceName
            // 
            resources.ApplyResources(this.camt53ServiceName, "camt53ServiceName");
            this.camt53ServiceName.Name = "camt53ServiceName";
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // tabPage8
            // 
            this.tabPage8.Controls.Add(this.camt54Container);
            this.tabPage8.Controls.Add(this.camt54MsgVersion);
            this.tabPage8.Controls.Add(this.camt54MsgName);
            this.tabPage8.Controls.Add(this.camt54ServiceOption);
            this.tabPage8.Controls.Add(this.camt54ServiceScope);
            this.tabPage8.Controls.Add(this.camt54ServiceName);
            this.tabPage8.Controls.Add(this.label34);
            this.tabPage8.Controls.Add(this.label35);
            this.tabPage8.Controls.Add(this.label36);
            this.tabPage8.Controls.Add(this.label37);
            this.tabPage8.Controls.Add(this.label38);
            this.tabPage8.Controls.Add(this.label39);
            resources.ApplyResources(this.tabPage8, "tabPage8");
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.UseVisualStyleBackColor = true;
            // 
            // camt54Container
            // 
            resources.ApplyResources(this.camt54Container, "camt54Container");
            this.camt54Container.Name = "camt54Container";
            // 
            // camt54MsgVersion
            // 
            resources.ApplyResources(this.camt54MsgVersion, "camt54MsgVersion");
            this.camt54MsgVersion.Name = "camt54MsgVersion";
            // 
            // camt54MsgName
            // 
            resources.ApplyResources(this.camt54MsgName, "camt54MsgName");
            this.camt54MsgName.Name = "camt54MsgName";
            // 
            // camt54ServiceOption
            // 
            resources.ApplyResources(this.camt54ServiceOption, "camt54ServiceOption");
            this.camt54ServiceOption.Name = "camt54ServiceOption";
            // 
            // camt54ServiceScope
            // 
            resources.ApplyResources(this.camt54ServiceScope, "camt54ServiceScope");
            this.camt54ServiceScope.Name = "camt54ServiceScope";
            // 
            // camt54ServiceName
            // 
            resources.ApplyResources(this.camt54ServiceName, "camt54ServiceName");
            this.camt54ServiceName.Name = "camt54ServiceName";
            // 
            // label34
            // 
            resources.ApplyResources(this.label34, "label34");
            this.label34.Name = "label34";
            // 
            // label35
            // 
            resources.ApplyResources(this.label35, "label35");
            this.label35.Name = "label35";
            // 
            // label36
            // 
            resources.ApplyResources(this.label36, "label36");
            this.label36.Name = "label36";
            // 
            // label37
            // 
            resources.ApplyResources(this.label37, "label37");
            this.label37.Name = "label37";
            // 
            // label38
            // 
            resources.ApplyResources(this.label38, "label38");
            this.label38.Name = "label38";
            // 
            // label39
            // 
            resources.ApplyResources(this.label39, "label39");
            this.label39.Name = "label39";
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.pain001Container);
            this.tabPage5.Controls.Add(this.pain001MsgVersion);
            this.tabPage5.Controls.Add(this.pain001MsgName);
            this.tabPage5.Controls.Add(this.pain001ServiceOption);
            this.tabPage5.Controls.Add(this.pain001ServiceScope);
            this.tabPage5.Controls.Add(this.pain001ServiceName);
            this.tabPage5.Controls.Add(this.label46);
            this.tabPage5.Controls.Add(this.label47);
            this.tabPage5.Controls.Add(this.label48);
            this.tabPage5.Controls.Add(this.label49);
            this.tabPage5.Controls.Add(this.label50);
            this.tabPage5.Controls.Add(this.label51);
            resources.ApplyResources(this.tabPage5, "tabPage5");
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // pain001Container
            // 
            resources.ApplyResources(this.pain001Container, "pain001Container");
            this.pain001Container.Name = "pain001Container";
            // 
            // pain001MsgVersion
            // 
            resources.ApplyResources(this.pain001MsgVersion, "pain001MsgVersion");
            this.pain001MsgVersion.Name = "pain001MsgVersion";
            // 
            // pain001MsgName
            // 
            resources.ApplyResources(this.pain001MsgName, "pain001MsgName");
            this.pain001MsgName.Name = "pain001MsgName";
            // 
            // pain001ServiceOption
            // 
            resources.ApplyResources(this.pain001ServiceOption, "pain001ServiceOption");
            this.pain001ServiceOption.Name = "pain001ServiceOption";
            // 
            // pain001ServiceScope
            // 
            resources.ApplyResources(this.pain001ServiceScope, "pain001ServiceScope");
            this.pain001ServiceScope.Name = "pain001ServiceScope";
            // 
            // pain001ServiceName
            // 
            resources.ApplyResources(this.pain001ServiceName, "pain001ServiceName");
            this.pain001ServiceName.Name = "pain001ServiceName";
            // 
            // label46
            // 
            resources.ApplyResources(this.label46, "label46");
            this.label46.Name = "label46";
            // 
            // label47
            // 
            resources.ApplyResources(this.label47, "label47");
            this.label47.Name = "label47";
            // 
            // label48
            // 
            resources.ApplyResources(this.label48, "label48");
            this.label48.Name = "label48";
            // 
            // label49
            // 
            resources.ApplyResources(this.label49, "label49");
            this.label49.Name = "label49";
            // 
            // label50
            // 
            resources.ApplyResources(this.label50, "label50");
            this.label50.Name = "label50";
            // 
            // label51
            // 
            resources.ApplyResources(this.label51, "label51");
            this.label51.Name = "label51";
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.pain002Container);
            this.tabPage6.Controls.Add(this.pain002MsgVersion);
            this.tabPage6.Controls.Add(this.pain002MsgName);
            this.tabPage6.Controls.Add(this.pain002ServiceOption);
            this.tabPage6.Controls.Add(this.pain002ServiceScope);
            this.tabPage6.Controls.Add(this.pain002ServiceName);
            this.tabPage6.Controls.Add(this.label52);
            this.tabPage6.Controls.Add(this.label53);
            this.tabPage6.Controls.Add(this.label54);
            this.tabPage6.Controls.Add(this.label55);
            this.tabPage6.Controls.Add(this.label56);
            this.tabPage6.Controls.Add(this.label57);
            resources.ApplyResources(this.tabPage6, "tabPage6");
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // pain002Container
            // 
            resources.ApplyResources(this.pain002Container, "pain002Container");
            this.pain002Container.Name = "pain002Container";
            // 
            // pain002MsgVersion
            // 
            resources.ApplyResources(this.pain002MsgVersion, "pain002MsgVersion");
            this.pain002MsgVersion.Name = "pain002MsgVersion";
            // 
            // pain002MsgName
            // 
            resources.ApplyResources(this.pain002MsgName, "pain002MsgName");
            this.pain002MsgName.Name = "pain002MsgName";
            // 
            // pain002ServiceOption
            // 
            resources.ApplyResources(this.pain002ServiceOption, "pain002ServiceOption");
            this.pain002ServiceOption.Name = "pain002ServiceOption";
            // 
            // pain002ServiceScope
            // 
            resources.ApplyResources(this.pain002ServiceScope, "pain002ServiceScope");
            this.pain002ServiceScope.Name = "pain002ServiceScope";
            // 
            // pain002ServiceName
            // 
            resources.ApplyResources(this.pain002ServiceName, "pain002ServiceName");
            this.pain002ServiceName.Name = "pain002ServiceName";
            // 
            // label52
            // 
            resources.ApplyResources(this.label52, "label52");
            this.label52.Name = "label52";
            // 
            // label53
            // 
            resources.ApplyResources(this.label53, "label53");
            this.label53.Name = "label53";
            // 
            // label54
            // 
            resources.ApplyResources(this.label54, "label54");
            this.label54.Name = "label54";
            // 
            // label55
            // 
            resources.ApplyResources(this.label55, "label55");
            this.label55.Name = "label55";
            // 
            // label56
            // 
            resources.ApplyResources(this.label56, "label56");
            this.label56.Name = "label56";
            // 
            // label57
            // 
            resources.ApplyResources(this.label57, "label57");
            this.label57.Name = "label57";
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.v11BesrContainer);
            this.tabPage7.Controls.Add(this.v11BesrMsgVersion);
            this.tabPage7.Controls.Add(this.v11BesrMsgName);
            this.tabPage7.Controls.Add(this.v11BesrServiceOption);
            this.tabPage7.Controls.Add(this.v11BesrServiceScope);
            this.tabPage7.Controls.Add(this.v11BesrServiceName);
            this.tabPage7.Controls.Add(this.label58);
            this.tabPage7.Controls.Add(this.label59);
            this.tabPage7.Controls.Add(this.label60);
            this.tabPage7.Controls.Add(this.label61);
            this.tabPage7.Controls.Add(this.label62);
            this.tabPage7.Controls.Add(this.label63);
            resources.ApplyResources(this.tabPage7, "tabPage7");
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // v11BesrContainer
            // 
            resources.ApplyResources(this.v11BesrContainer, "v11BesrContainer");
            this.v11BesrContainer.Name = "v11BesrContainer";
            // 
            // v11BesrMsgVersion
            // 
            resources.ApplyResources(this.v11BesrMsgVersion, "v11BesrMsgVersion");
            this.v11BesrMsgVersion.Name = "v11BesrMsgVersion";
            // 
            // v11BesrMsgName
            // 
            resources.ApplyResources(this.v11BesrMsgName, "v11BesrMsgName");
            this.v11BesrMsgName.Name = "v11BesrMsgName";
            // 
            // v11BesrServiceOption
            // 
            resources.ApplyResources(this.v11BesrServiceOption, "v11BesrServiceOption");
            this.v11BesrServiceOption.Name = "v11BesrServiceOption";
            // 
            // v11BesrServiceScope
            // 
            resources.ApplyResources(this.v11BesrServiceScope, "v11BesrServiceScope");
            this.v11BesrServiceScope.Name = "v11BesrServiceScope";
            // 
            // v11BesrServiceName
            // 
            resources.ApplyResources(this.v11BesrServiceName, "v11BesrServiceName");
            this.v11BesrServiceName.Name = "v11BesrServiceName";
            // 
            // label58
            // 
            resources.ApplyResources(this.label58, "label58");
            this.label58.Name = "label58";
            // 
            // label59
            // 
            resources.ApplyResources(this.label59, "label59");
            this.label59.Name = "label59";
            // 
            // label60
            // 
            resources.ApplyResources(this.label60, "label60");
            this.label60.Name = "label60";
            // 
            // label61
            // 
            resources.ApplyResources(this.label61, "label61");
            this.label61.Name = "label61";
            // 
            // label62
            // 
            resources.ApplyResources(this.label62, "label62");
            this.label62.Name = "label62";
            // 
            // label63
            // 
            resources.ApplyResources(this.label63, "label63");
            this.label63.Name = "label63";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.UbsPain002textBox);
            this.groupBox4.Controls.Add(this.label21);
            this.groupBox4.Controls.Add(this.UbsV11textBox);
            this.groupBox4.Controls.Add(this.label16);
            this.groupBox4.Controls.Add(this.label11);
            this.groupBox4.Controls.Add(this.UbsCamt054textBox);
            this.groupBox4.Controls.Add(this.UbsDtatextBox);
            this.groupBox4.Controls.Add(this.UbsPain001textBox);
            this.groupBox4.Controls.Add(this.UbsCamt053textBox);
            this.groupBox4.Controls.Add(this.UbsMt940TextBox);
            this.groupBox4.Controls.Add(this.label12);
            this.groupBox4.Controls.Add(this.label13);
            this.groupBox4.Controls.Add(this.label14);
            this.groupBox4.Controls.Add(this.label15);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // UbsPain002textBox
            // 
            resources.ApplyResources(this.UbsPain002textBox, "UbsPain002textBox");
            this.UbsPain002textBox.Name = "UbsPain002textBox";
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // UbsV11textBox
            // 
            resources.ApplyResources(this.UbsV11textBox, "UbsV11textBox");
            this.UbsV11textBox.Name = "UbsV11textBox";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // UbsCamt054textBox
            // 
            resources.ApplyResources(this.UbsCamt054textBox, "UbsCamt054textBox");
            this.UbsCamt054textBox.Name = "UbsCamt054textBox";
            // 
            // UbsDtatextBox
            // 
            resources.ApplyResources(this.UbsDtatextBox, "UbsDtatextBox");
            this.UbsDtatextBox.Name = "UbsDtatextBox";
            // 
            // UbsPain001textBox
            // 
            resources.ApplyResources(this.UbsPain001textBox, "UbsPain001textBox");
            this.UbsPain001textBox.Name = "UbsPain001textBox";
            // 
            // UbsCamt053textBox
            // 
            resources.ApplyResources(this.UbsCamt053textBox, "UbsCamt053textBox");
            this.UbsCamt053textBox.Name = "UbsCamt053textBox";
            // 
            // UbsMt940TextBox
            // 
            resources.ApplyResources(this.UbsMt940TextBox, "UbsMt940TextBox");
            this.UbsMt940TextBox.Name = "UbsMt940TextBox";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.Pain002textBox);
            this.groupBox3.Controls.Add(this.label20);
            this.groupBox3.Controls.Add(this.V11textBox);
            this.groupBox3.Controls.Add(this.label17);
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Controls.Add(this.Camt054textBox);
            this.groupBox3.Controls.Add(this.DtatextBox);
            this.groupBox3.Controls.Add(this.Pain001textBox);
            this.groupBox3.Controls.Add(this.Camt053textBox);
            this.groupBox3.Controls.Add(this.Mt940textBox);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.label6);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // Pain002textBox
            // 
            resources.ApplyResources(this.Pain002textBox, "Pain002textBox");
            this.Pain002textBox.Name = "Pain002textBox";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // V11textBox
            // 
            resources.ApplyResources(this.V11textBox, "V11textBox");
            this.V11textBox.Name = "V11textBox";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // Camt054textBox
            // 
            resources.ApplyResources(this.Camt054textBox, "Camt054textBox");
            this.Camt054textBox.Name = "Camt054textBox";
            // 
            // DtatextBox
            // 
            resources.ApplyResources(this.DtatextBox, "DtatextBox");
            this.DtatextBox.Name = "DtatextBox";
            // 
            // Pain001textBox
            // 
            resources.ApplyResources(this.Pain001textBox, "Pain001textBox");
            this.Pain001textBox.Name = "Pain001textBox";
            // 
            // Camt053textBox
            // 
            resources.ApplyResources(this.Camt053textBox, "Camt053textBox");
            this.Camt053textBox.Name = "Camt053textBox";
            // 
            // Mt940textBox
            // 
            resources.ApplyResources(this.Mt940textBox, "Mt940textBox");
            this.Mt940textBox.Name = "Mt940textBox";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.connWorkingPathButton);
            this.groupBox2.Controls.Add(this.connWorkingPathHelp);
            this.groupBox2.Controls.Add(this.connWorkingPathTextBox);
            this.groupBox2.Controls.Add(this.connDataPathLabel);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // connWorkingPathButton
            // 
            resources.ApplyResources(this.connWorkingPathButton, "connWorkingPathButton");
            this.connWorkingPathButton.FlatAppearance.BorderColor = System.Drawing.Color.RoyalBlue;
            this.connWorkingPathButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightBlue;
            this.connWorkingPathButton.Image = global::FIBUGUI.Properties.Resources.find;
            this.connWorkingPathButton.Name = "connWorkingPathButton";
            this.connWorkingPathButton.UseVisualStyleBackColor = true;
            this.connWorkingPathButton.Click += new System.EventHandler(this.connWorkingPathButton_Click);
            // 
            // connWorkingPathTextBox
            // 
            resources.ApplyResources(this.connWorkingPathTextBox, "connWorkingPathTextBox");
            this.connWorkingPathTextBox.Name = "connWorkingPathTextBox";
            this.connWorkingPathTextBox.TextChanged += new System.EventHandler(this.validateControls);
            // 
            // connDataPathLabel
            // 
            resources.ApplyResources(this.connDataPathLabel, "connDataPathLabel");
            this.connDataPathLabel.Name = "connDataPathLabel";
            // 
            // securityGroupBox
            // 
            this.securityGroupBox.Controls.Add(this.connectorPwdResetButton);
            this.securityGroupBox.Controls.Add(this.connectorPwdButton);
            this.securityGroupBox.Controls.Add(this.connectorPwdLabel);
            resources.ApplyResources(this.securityGroupBox, "securityGroupBox");
            this.securityGroupBox.Name = "securityGroupBox";
            this.securityGroupBox.TabStop = false;
            // 
            // connectorPwdResetButton
            // 
            resources.ApplyResources(this.connectorPwdResetButton, "connectorPwdResetButton");
            this.connectorPwdResetButton.FlatAppearance.BorderColor = System.Drawing.Color.RoyalBlue;
            this.connectorPwdResetButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightBlue;
            this.connectorPwdResetButton.Image = global::FIBUGUI.Properties.Resources.lock2;
            this.connectorPwdResetButton.Name = "connectorPwdResetButton";
            this.connectorPwdResetButton.UseVisualStyleBackColor = true;
            this.connectorPwdResetButton.Click += new System.EventHandler(this.connectorPwdResetButton_Click);
            // 
            // connectorPwdButton
            // 
            resources.ApplyResources(this.connectorPwdButton, "connectorPwdButton");
            this.connectorPwdButton.FlatAppearance.BorderColor = System.Drawing.Color.RoyalBlue;
            this.connectorPwdButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightBlue;
            this.connectorPwdButton.Image = global::FIBUGUI.Properties.Resources.lock2;
            this.connectorPwdButton.Name = "connectorPwdButton";
            this.connectorPwdButton.UseVisualStyleBackColor = true;
            this.connectorPwdButton.Click += new System.EventHandler(this.connectorCommonPwdButton_Click);
            // 
            // connectorPwdLabel
            // 
            resources.ApplyResources(this.connectorPwdLabel, "connectorPwdLabel");
            this.connectorPwdLabel.Name = "connectorPwdLabel";
            // 
            // esrSettingsTabPage
            // 
            resources.ApplyResources(this.esrSettingsTabPage, "esrSettingsTabPage");
            this.esrSettingsTabPage.Controls.Add(this.panel1);
            this.esrSettingsTabPage.Name = "esrSettingsTabPage";
            this.esrSettingsTabPage.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.billGroupBox);
            this.panel1.Controls.Add(this.inFavorGroupBox);
            this.panel1.Controls.Add(this.AccountGroupBox);
            this.panel1.Controls.Add(this.esrGroupBox);
            this.panel1.Controls.Add(this.DepositgroupBox);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // billGroupBox
            // 
            this.billGroupBox.Controls.Add(this.esrTitleLabel);
            this.billGroupBox.Controls.Add(this.esrTitleTextBox);
            this.billGroupBox.Controls.Add(this.esrTextLabel);
            this.billGroupBox.Controls.Add(this.leftOffsetUnitLabel);
            this.billGroupBox.Controls.Add(this.esrTextTextBox);
            this.billGroupBox.Controls.Add(this.topOffsetUnitLabel);
            this.billGroupBox.Controls.Add(this.topOffsetLabel);
            this.billGroupBox.Controls.Add(this.leftOffsetTextBox);
            this.billGroupBox.Controls.Add(this.topOffsetTextBox);
            this.billGroupBox.Controls.Add(this.leftOffsetLabel);
            resources.ApplyResources(this.billGroupBox, "billGroupBox");
            this.billGroupBox.Name = "billGroupBox";
            this.billGroupBox.TabStop = false;
            // 
            // esrTitleLabel
            // 
            resources.ApplyResources(this.esrTitleLabel, "esrTitleLabel");
            this.esrTitleLabel.Name = "esrTitleLabel";
            // 
            // esrTitleTextBox
            // 
            this.esrTitleTextBox.AcceptsReturn = true;
            resources.ApplyResources(this.esrTitleTextBox, "esrTitleTextBox");
            this.esrTitleTextBox.Name = "esrTitleTextBox";
            // 
            // esrTextLabel
            // 
            resources.ApplyResources(this.esrTextLabel, "esrTextLabel");
            this.esrTextLabel.Name = "esrTextLabel";
            // 
            // leftOffsetUnitLabel
            // 
            resources.ApplyResources(this.leftOffsetUnitLabel, "leftOffsetUnitLabel");
            this.leftOffsetUnitLabel.Name = "leftOffsetUnitLabel";
            // 
            // esrTextTextBox
            // 
            this.esrTextTextBox.AcceptsReturn = true;
            resources.ApplyResources(this.esrTextTextBox, "esrTextTextBox");
            this.esrTextTextBox.Name = "esrTextTextBox";
            // 
            // topOffsetUnitLabel
            // 
            resources.ApplyResources(this.topOffsetUnitLabel, "topOffsetUnitLabel");
            this.topOffsetUnitLabel.Name = "topOffsetUnitLabel";
            // 
            // topOffsetLabel
            // 
            resources.ApplyResources(this.topOffsetLabel, "topOffsetLabel");
            this.topOffsetLabel.Name = "topOffsetLabel";
            // 
            // leftOffsetTextBox
            // 
            this.leftOffsetTextBox.AcceptsReturn = true;
            resources.ApplyResources(this.leftOffsetTextBox, "leftOffsetTextBox");
            this.leftOffsetTextBox.Name = "leftOffsetTextBox";
            this.leftOffsetTextBox.TextChanged += new System.EventHandler(this.leftOffsetTextBox_TextChanged);
            this.leftOffsetTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.leftOffsetTextBox_KeyPress);
            // 
            // topOffsetTextBox
            // 
            this.topOffsetTextBox.AcceptsReturn = true;
            resources.ApplyResources(this.topOffsetTextBox, "topOffsetTextBox");
            this.topOffsetTextBox.Name = "topOffsetTextBox";
            this.topOffsetTextBox.TextChanged += new System.EventHandler(this.topOffsetTextBox_TextChanged);
            this.topOffsetTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.topOffsetTextBox_KeyPress);
            // 
            // leftOffsetLabel
            // 
            resources.ApplyResources(this.leftOffsetLabel, "leftOffsetLabel");
            this.leftOffsetLabel.Name = "leftOffsetLabel";
            // 
            // inFavorGroupBox
            // 
            this.inFavorGroupBox.Controls.Add(this.recipient2Label);
            this.inFavorGroupBox.Controls.Add(this.recipient2Line1TextBox);
            this.inFavorGroupBox.Controls.Add(this.recipient2Line2TextBox);
            this.inFavorGroupBox.Controls.Add(this.recipient2Line3TextBox);
            this.inFavorGroupBox.Controls.Add(this.recipient2Line4TextBox);
            this.inFavorGroupBox.Controls.Add(this.recipient2Line5TextBox);
            resources.ApplyResources(this.inFavorGroupBox, "inFavorGroupBox");
            this.inFavorGroupBox.Name = "inFavorGroupBox";
            this.inFavorGroupBox.TabStop = false;
            // 
            // recipient2Label
            // 
            resources.ApplyResources(this.recipient2Label, "recipient2Label");
            this.recipient2Label.Name = "recipient2Label";
            // 
            // recipient2Line1TextBox
            // 
            resources.ApplyResources(this.recipient2Line1TextBox, "recipient2Line1TextBox");
            this.recipient2Line1TextBox.Name = "recipient2Line1TextBox";
            // 
            // recipient2Line2TextBox
            // 
            resources.ApplyResources(this.recipient2Line2TextBox, "recipient2Line2TextBox");
            this.recipient2Line2TextBox.Name = "recipient2Line2TextBox";
            // 
            // recipient2Line3TextBox
            // 
            resources.ApplyResources(this.recipient2Line3TextBox, "recipient2Line3TextBox");
            this.recipient2Line3TextBox.Name = "recipient2Line3TextBox";
            // 
            // recipient2Line4TextBox
            // 
            resources.ApplyResources(this.recipient2Line4TextBox, "recipient2Line4TextBox");
            this.recipient2Line4TextBox.Name = "recipient2Line4TextBox";
            // 
            // recipient2Line5TextBox
            // 
            resources.ApplyResources(this.recipient2Line5TextBox, "recipient2Line5TextBox");
            this.recipient2Line5TextBox.Name = "recipient2Line5TextBox";
            // 
            // AccountGroupBox
            // 
            this.AccountGroupBox.Controls.Add(this.postAccountNoLabel);
            this.AccountGroupBox.Controls.Add(this.postAccountNoTextBox);
            this.AccountGroupBox.Controls.Add(this.internalUserNoTextBox);
            this.AccountGroupBox.Controls.Add(this.internalUserNoLabel);
            resources.ApplyResources(this.AccountGroupBox, "AccountGroupBox");
            this.AccountGroupBox.Name = "AccountGroupBox";
            this.AccountGroupBox.TabStop = false;
            // 
            // postAccountNoLabel
            // 
            resources.ApplyResources(this.postAccountNoLabel, "postAccountNoLabel");
            this.postAccountNoLabel.Name = "postAccountNoLabel";
            // 
            // postAccountNoTextBox
            // 
            this.postAccountNoTextBox.AcceptsReturn = true;
            resources.ApplyResources(this.postAccountNoTextBox, "postAccountNoTextBox");
            this.postAccountNoTextBox.Name = "postAccountNoTextBox";
            this.postAccountNoTextBox.TextChanged += new System.EventHandler(this.validateControls);
            this.postAccountNoTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.postAccountNoTextBox_KeyPress);
            // 
            // internalUserNoTextBox
            // 
            this.internalUserNoTextBox.AcceptsReturn = true;
            resources.ApplyResources(this.internalUserNoTextBox, "internalUserNoTextBox");
            this.internalUserNoTextBox.Name = "internalUserNoTextBox";
            this.internalUserNoTextBox.TextChanged += new System.EventHandler(this.validateControls);
            this.internalUserNoTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.internalUserNoTextBox_KeyPress);
            // 
            // internalUserNoLabel
            // 
            resources.ApplyResources(this.internalUserNoLabel, "internalUserNoLabel");
            this.internalUserNoLabel.Name = "internalUserNoLabel";
            // 
            // esrGroupBox
            // 
            this.esrGroupBox.Controls.Add(this.esrTypeRadioButton1);
            this.esrGroupBox.Controls.Add(this.esrTypeLabel);
            this.esrGroupBox.Controls.Add(this.esrTypeRadioButton2);
            resources.ApplyResources(this.esrGroupBox, "esrGroupBox");
            this.esrGroupBox.Name = "esrGroupBox";
            this.esrGroupBox.TabStop = false;
            // 
            // esrTypeRadioButton1
            // 
            resources.ApplyResources(this.esrTypeRadioButton1, "esrTypeRadioButton1");
            this.esrTypeRadioButton1.Checked = true;
            this.esrTypeRadioButton1.Name = "esrTypeRadioButton1";
            this.esrTypeRadioButton1.TabStop = true;
            this.esrTypeRadioButton1.UseVisualStyleBackColor = true;
            this.esrTypeRadioButton1.CheckedChanged += new System.EventHandler(this.validateControls);
            // 
            // esrTypeLabel
            // 
            resources.ApplyResources(this.esrTypeLabel, "esrTypeLabel");
            this.esrTypeLabel.Name = "esrTypeLabel";
            // 
            // esrTypeRadioButton2
            // 
            resources.ApplyResources(this.esrTypeRadioButton2, "esrTypeRadioButton2");
            this.esrTypeRadioButton2.Name = "esrTypeRadioButton2";
            this.esrTypeRadioButton2.UseVisualStyleBackColor = true;
            this.esrTypeRadioButton2.CheckedChanged += new System.EventHandler(this.validateControls);
            // 
            // DepositgroupBox
            // 
            this.DepositgroupBox.Controls.Add(this.recipient1Line1TextBox);
            this.DepositgroupBox.Controls.Add(this.recipient1Label);
            this.DepositgroupBox.Controls.Add(this.recipient1Line2TextBox);
            this.DepositgroupBox.Controls.Add(this.recipient1Line3TextBox);
            this.DepositgroupBox.Controls.Add(this.recipient1Line4TextBox);
            this.DepositgroupBox.Controls.Add(this.recipient1Line5TextBox);
            resources.ApplyResources(this.DepositgroupBox, "DepositgroupBox");
            this.DepositgroupBox.Name = "DepositgroupBox";
            this.DepositgroupBox.TabStop = false;
            // 
            // recipient1Line1TextBox
            // 
            resources.ApplyResources(this.recipient1Line1TextBox, "recipient1Line1TextBox");
            this.recipient1Line1TextBox.Name = "recipient1Line1TextBox";
            // 
            // recipient1Label
            // 
            resources.ApplyResources(this.recipient1Label, "recipient1Label");
            this.recipient1Label.Name = "recipient1Label";
            // 
            // recipient1Line2TextBox
            // 
            resources.ApplyResources(this.recipient1Line2TextBox, "recipient1Line2TextBox");
            this.recipient1Line2TextBox.Name = "recipient1Line2TextBox";
            // 
            // recipient1Line3TextBox
            // 
            resources.ApplyResources(this.recipient1Line3TextBox, "recipient1Line3TextBox");
            this.recipient1Line3TextBox.Name = "recipient1Line3TextBox";
            // 
            // recipient1Line4TextBox
            // 
            resources.ApplyResources(this.recipient1Line4TextBox, "recipient1Line4TextBox");
            this.recipient1Line4TextBox.Name = "recipient1Line4TextBox";
            // 
            // recipient1Line5TextBox
            // 
            resources.ApplyResources(this.recipient1Line5TextBox, "recipient1Line5TextBox");
            this.recipient1Line5TextBox.Name = "recipient1Line5TextBox";
            // 
            // integrityTabPage
            // 
            this.integrityTabPage.Controls.Add(this.IntegritySeetingsGroupBox);
            resources.ApplyResources(this.integrityTabPage, "integrityTabPage");
            this.integrityTabPage.Name = "integrityTabPage";
            this.integrityTabPage.UseVisualStyleBackColor = true;
            // 
            // IntegritySeetingsGroupBox
            // 
            this.IntegritySeetingsGroupBox.Controls.Add(this.branchRuleIntegrityCheckBox);
            this.IntegritySeetingsGroupBox.Controls.Add(this.settlementIntegrityCheckBox);
            this.IntegritySeetingsGroupBox.Controls.Add(this.productGridEX);
            this.IntegritySeetingsGroupBox.Controls.Add(this.amountSourceGridEX);
            resources.ApplyResources(this.IntegritySeetingsGroupBox, "IntegritySeetingsGroupBox");
            this.IntegritySeetingsGroupBox.Name = "IntegritySeetingsGroupBox";
            this.IntegritySeetingsGroupBox.TabStop = false;
            // 
            // branchRuleIntegrityCheckBox
            // 
            resources.ApplyResources(this.branchRuleIntegrityCheckBox, "branchRuleIntegrityCheckBox");
            this.branchRuleIntegrityCheckBox.Name = "branchRuleIntegrityCheckBox";
            this.branchRuleIntegrityCheckBox.CheckedChanged += new System.EventHandler(this.branchRuleIntegrityCheckBox_CheckedChanged);
            // 
            // settlementIntegrityCheckBox
            // 
            resources.ApplyResources(this.settlementIntegrityCheckBox, "settlementIntegrityCheckBox");
            this.settlementIntegrityCheckBox.Name = "settlementIntegrityCheckBox";
            // 
            // productGridEX
            // 
            this.productGridEX.AllowColumnDrag = false;
            this.productGridEX.ColumnAutoResize = true;
            this.productGridEX.DataMember = "ProductTable";
            this.productGridEX.DataSource = this.productsDataSet;
            resources.ApplyResources(productGridEX_DesignTimeLayout, "productGridEX_DesignTimeLayout");
            this.productGridEX.DesignTimeLayout = productGridEX_DesignTimeLayout;
            this.productGridEX.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            resources.ApplyResources(this.productGridEX, "productGridEX");
            this.productGridEX.GroupByBoxVisible = false;
            this.productGridEX.Name = "productGridEX";
            this.productGridEX.ScrollBars = Janus.Windows.GridEX.ScrollBars.Vertical;
            // 
            // amountSourceGridEX
            // 
            this.amountSourceGridEX.ColumnAutoResize = true;
            this.amountSourceGridEX.DataMember = "AmountTable";
            this.amountSourceGridEX.DataSource = this.amountSourceDataSet;
            resources.ApplyResources(amountSourceGridEX_DesignTimeLayout, "amountSourceGridEX_DesignTimeLayout");
            this.amountSourceGridEX.DesignTimeLayout = amountSourceGridEX_DesignTimeLayout;
            resources.ApplyResources(this.amountSourceGridEX, "amountSourceGridEX");
            this.amountSourceGridEX.GroupByBoxVisible = false;
            this.amountSourceGridEX.Name = "amountSourceGridEX";
            this.amountSourceGridEX.ScrollBars = Janus.Windows.GridEX.ScrollBars.Vertical;
            // 
            // exportTabPage
            // 
            this.exportTabPage.Controls.Add(this.tabControl1);
            resources.ApplyResources(this.exportTabPage, "exportTabPage");
            this.exportTabPage.Name = "exportTabPage";
            this.exportTabPage.UseVisualStyleBackColor = true;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.abacusTabPage);
            this.tabControl1.Controls.Add(this.norvanixTabPage);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // norvanixTabPage
            // 
            this.norvanixTabPage.Controls.Add(this.mufelSettingsGroupBox);
            this.norvanixTabPage.Controls.Add(this.mufelPathGroupBox);
            this.norvanixTabPage.Controls.Add(this.mufelActiveCheckBox);
            resources.ApplyResources(this.norvanixTabPage, "norvanixTabPage");
            this.norvanixTabPage.Name = "norvanixTabPage";
            this.norvanixTabPage.UseVisualStyleBackColor = true;
            this.norvanixTabPage.Click += new System.EventHandler(this.norvanixTabPage_Click);
            // 
            // mufelSettingsGroupBox
            // 
            this.mufelSettingsGroupBox.Controls.Add(this.excelHeaderLabel);
            this.mufelSettingsGroupBox.Controls.Add(this.numberOfRowsTextBox);
            this.mufelSettingsGroupBox.Controls.Add(this.rowHeaderStartTextBox);
            this.mufelSettingsGroupBox.Controls.Add(this.excelHeaderStartLabel);
            this.mufelSettingsGroupBox.Controls.Add(this.excelContentRowsLabel);
            this.mufelSettingsGroupBox.Controls.Add(this.rowHeaderStartLabel);
            this.mufelSettingsGroupBox.Controls.Add(this.rowHeaderEndTextBox);
            this.mufelSettingsGroupBox.Controls.Add(this.excelHeaderEndLabel);
            this.mufelSettingsGroupBox.Controls.Add(this.columnHeaderStartTextBox);
            this.mufelSettingsGroupBox.Controls.Add(this.rowHeaderEndLabel);
            this.mufelSettingsGroupBox.Controls.Add(this.columnHeaderEndLabel);
            this.mufelSettingsGroupBox.Controls.Add(this.columnHeaderStartLabel);
            this.mufelSettingsGroupBox.Controls.Add(this.columnHeaderEndTextBox);
            resources.ApplyResources(this.mufelSettingsGroupBox, "mufelSettingsGroupBox");
            this.mufelSettingsGroupBox.Name = "mufelSettingsGroupBox";
            this.mufelSettingsGroupBox.TabStop = false;
            // 
            // excelHeaderLabel
            // 
            resources.ApplyResources(this.excelHeaderLabel, "excelHeaderLabel");
            this.excelHeaderLabel.Name = "excelHeaderLabel";
            // 
            // numberOfRowsTextBox
            // 
            resources.ApplyResources(this.numberOfRowsTextBox, "numberOfRowsTextBox");
            this.numberOfRowsTextBox.Name = "numberOfRowsTextBox";
            this.numberOfRowsTextBox.TextChanged += new System.EventHandler(this.validateControls);
            // 
            // rowHeaderStartTextBox
            // 
            resources.ApplyResources(this.rowHeaderStartTextBox, "rowHeaderStartTextBox");
            this.rowHeaderStartTextBox.Name = "rowHeaderStartTextBox";
            this.rowHeaderStartTextBox.TextChanged += new System.EventHandler(this.rowHeaderTextBox_TextChanged);
            // 
            // excelHeaderStartLabel
            // 
            resources.ApplyResources(this.excelHeaderStartLabel, "excelHeaderStartLabel");
            this.excelHeaderStartLabel.Name = "excelHeaderStartLabel";
            // 
            // excelContentRowsLabel
            // 
            resources.ApplyResources(this.excelContentRowsLabel, "excelContentRowsLabel");
            this.excelContentRowsLabel.Name = "excelContentRowsLabel";
            // 
            // rowHeaderStartLabel
            // 
            resources.ApplyResources(this.rowHeaderStartLabel, "rowHeaderStartLabel");
            this.rowHeaderStartLabel.Name = "rowHeaderStartLabel";
            // 
            // rowHeaderEndTextBox
            // 
            resources.ApplyResources(this.rowHeaderEndTextBox, "rowHeaderEndTextBox");
            this.rowHeaderEndTextBox.Name = "rowHeaderEndTextBox";
            this.rowHeaderEndTextBox.ReadOnly = true;
            // 
            // excelHeaderEndLabel
            // 
            resources.ApplyResources(this.excelHeaderEndLabel, "excelHeaderEndLabel");
            this.excelHeaderEndLabel.Name = "excelHeaderEndLabel";
            // 
            // columnHeaderStartTextBox
            // 
            resources.ApplyResources(this.columnHeaderStartTextBox, "columnHeaderStartTextBox");
            this.columnHeaderStartTextBox.Name = "columnHeaderStartTextBox";
            this.columnHeaderStartTextBox.TextChanged += new System.EventHandler(this.validateControls);
            // 
            // rowHeaderEndLabel
            // 
            resources.ApplyResources(this.rowHeaderEndLabel, "rowHeaderEndLabel");
            this.rowHeaderEndLabel.Name = "rowHeaderEndLabel";
            // 
            // columnHeaderEndLabel
            // 
            resources.ApplyResources(this.columnHeaderEndLabel, "columnHeaderEndLabel");
            this.columnHeaderEndLabel.Name = "columnHeaderEndLabel";
            // 
            // columnHeaderStartLabel
            // 
            resources.ApplyResources(this.columnHeaderStartLabel, "columnHeaderStartLabel");
            this.columnHeaderStartLabel.Name = "columnHeaderStartLabel";
            // 
            // columnHeaderEndTextBox
            // 
            resources.ApplyResources(this.columnHeaderEndTextBox, "columnHeaderEndTextBox");
            this.columnHeaderEndTextBox.Name = "columnHeaderEndTextBox";
            this.columnHeaderEndTextBox.TextChanged += new System.EventHandler(this.validateControls);
            // 
            // mufelPathGroupBox
            // 
            this.mufelPathGroupBox.Controls.Add(this.chooseMufelNoTaxButton);
            this.mufelPathGroupBox.Controls.Add(this.chooseMufelTaxManuelButton);
            this.mufelPathGroupBox.Controls.Add(this.pathMufelNoTaxSourceTextBox);
            this.mufelPathGroupBox.Controls.Add(this.noTaxLabel);
            this.mufelPathGroupBox.Controls.Add(this.pathMufelTaxManualSourceTextBox);
            this.mufelPathGroupBox.Controls.Add(this.taxManualLabel);
            this.mufelPathGroupBox.Controls.Add(this.chooseMufelTaxGeneratedButton);
            this.mufelPathGroupBox.Controls.Add(this.taxGeneratedLabel);
            this.mufelPathGroupBox.Controls.Add(this.pathMufelTaxGeneratedSourceTextBox);
            resources.ApplyResources(this.mufelPathGroupBox, "mufelPathGroupBox");
            this.mufelPathGroupBox.Name = "mufelPathGroupBox";
            this.mufelPathGroupBox.TabStop = false;
            // 
            // chooseMufelNoTaxButton
            // 
            resources.ApplyResources(this.chooseMufelNoTaxButton, "chooseMufelNoTaxButton");
            this.chooseMufelNoTaxButton.FlatAppearance.BorderColor = System.Drawing.Color.RoyalBlue;
            this.chooseMufelNoTaxButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightBlue;
            this.chooseMufelNoTaxButton.Name = "chooseMufelNoTaxButton";
            this.chooseMufelNoTaxButton.UseVisualStyleBackColor = true;
            this.chooseMufelNoTaxButton.Click += new System.EventHandler(this.chooseMufelNoTaxButton_Click);
            // 
            // chooseMufelTaxManuelButton
            // 
            resources.ApplyResources(this.chooseMufelTaxManuelButton, "chooseMufelTaxManuelButton");
            this.chooseMufelTaxManuelButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(155)))), ((int)(((byte)(0)))));
            this.chooseMufelTaxManuelButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(235)))), ((int)(((byte)(205)))));
            this.chooseMufelTaxManuelButton.Name = "chooseMufelTaxManuelButton";
            this.chooseMufelTaxManuelButton.UseVisualStyleBackColor = true;
            this.chooseMufelTaxManuelButton.Click += new System.EventHandler(this.chooseMufelTaxManuelButton_Click);
            // 
            // pathMufelNoTaxSourceTextBox
            // 
            resources.ApplyResources(this.pathMufelNoTaxSourceTextBox, "pathMufelNoTaxSourceTextBox");
            this.pathMufelNoTaxSourceTextBox.Name = "pathMufelNoTaxSourceTextBox";
            // 
            // noTaxLabel
            // 
            resources.ApplyResources(this.noTaxLabel, "noTaxLabel");
            this.noTaxLabel.Name = "noTaxLabel";
            // 
            // pathMufelTaxManualSourceTextBox
            // 
            resources.ApplyResources(this.pathMufelTaxManualSourceTextBox, "pathMufelTaxManualSourceTextBox");
            this.pathMufelTaxManualSourceTextBox.Name = "pathMufelTaxManualSourceTextBox";
            this.pathMufelTaxManualSourceTextBox.TextChanged += new System.EventHandler(this.validateControls);
            // 
            // taxManualLabel
            // 
            resources.ApplyResources(this.taxManualLabel, "taxManualLabel");
            this.taxManualLabel.Name = "taxManualLabel";
            // 
            // chooseMufelTaxGeneratedButton
            // 
            resources.ApplyResources(this.chooseMufelTaxGeneratedButton, "chooseMufelTaxGeneratedButton");
            this.chooseMufelTaxGeneratedButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(155)))), ((int)(((byte)(0)))));
            this.chooseMufelTaxGeneratedButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(235)))), ((int)(((byte)(205)))));
            this.chooseMufelTaxGeneratedButton.Name = "chooseMufelTaxGeneratedButton";
            this.chooseMufelTaxGeneratedButton.UseVisualStyleBackColor = true;
            this.chooseMufelTaxGeneratedButton.Click += new System.EventHandler(this.chooseMufelTaxGeneratedButton_Click);
            // 
            // taxGeneratedLabel
            // 
            resources.ApplyResources(this.taxGeneratedLabel, "taxGeneratedLabel");
            this.taxGeneratedLabel.Name = "taxGeneratedLabel";
            // 
            // pathMufelTaxGeneratedSourceTextBox
            // 
            resources.ApplyResources(this.pathMufelTaxGeneratedSourceTextBox, "pathMufelTaxGeneratedSourceTextBox");
            this.pathMufelTaxGeneratedSourceTextBox.Name = "pathMufelTaxGeneratedSourceTextBox";
            // 
            // mufelActiveCheckBox
            // 
            resources.ApplyResources(this.mufelActiveCheckBox, "mufelActiveCheckBox");
            this.mufelActiveCheckBox.Name = "mufelActiveCheckBox";
            this.mufelActiveCheckBox.UseVisualStyleBackColor = true;
            this.mufelActiveCheckBox.CheckedChanged += new System.EventHandler(this.mufelActiveCheckBox_CheckedChanged);
            // 
            // transformationTabPage
            // 
            this.transformationTabPage.Controls.Add(this.transformTabControl);
            resources.ApplyResources(this.transformationTabPage, "transformationTabPage");
            this.transformationTabPage.Name = "transformationTabPage";
            this.transformationTabPage.UseVisualStyleBackColor = true;
            // 
            // transformTabControl
            // 
            this.transformTabControl.Controls.Add(this.tabPageEFT);
            this.transformTabControl.Controls.Add(this.tabPageESR);
            this.transformTabControl.Controls.Add(this.tabPageSwift);
            this.transformTabControl.Controls.Add(this.tabPageCSV);
            this.transformTabControl.Controls.Add(this.tabPageEFT2CSV);
            this.transformTabControl.Controls.Add(this.EVG2CSV);
            resources.ApplyResources(this.transformTabControl, "transformTabControl");
            this.transformTabControl.Multiline = true;
            this.transformTabControl.Name = "transformTabControl";
            this.transformTabControl.SelectedIndex = 0;
            // 
            // tabPageEFT
            // 
            this.tabPageEFT.Controls.Add(this.eftTabControl);
            resources.ApplyResources(this.tabPageEFT, "tabPageEFT");
            this.tabPageEFT.Name = "tabPageEFT";
            this.tabPageEFT.UseVisualStyleBackColor = true;
            // 
            // eftTabControl
            // 
            this.eftTabControl.Controls.Add(this.tabPageCommonEFT);
            this.eftTabControl.Controls.Add(this.tabPagePMS);
            this.eftTabControl.Controls.Add(this.tabPageNKTU);
            this.eftTabControl.Controls.Add(this.tabPageRAF);
            resources.ApplyResources(this.eftTabControl, "eftTabControl");
            this.eftTabControl.Name = "eftTabControl";
            this.eftTabControl.SelectedIndex = 0;
            // 
            // tabPageCommonEFT
            // 
            this.tabPageCommonEFT.Controls.Add(this.maxReimbLabel);
            this.tabPageCommonEFT.Controls.Add(this.maxReimbMaxUpDown);
            this.tabPageCommonEFT.Controls.Add(this.eftTransformationSettings);
            resources.ApplyResources(this.tabPageCommonEFT, "tabPageCommonEFT");
            this.tabPageCommonEFT.Name = "tabPageCommonEFT";
            this.tabPageCommonEFT.UseVisualStyleBackColor = true;
            // 
            // maxReimbLabel
            // 
            resources.ApplyResources(this.maxReimbLabel, "maxReimbLabel");
            this.maxReimbLabel.Name = "maxReimbLabel";
            // 
            // maxReimbMaxUpDown
            // 
            resources.ApplyResources(this.maxReimbMaxUpDown, "maxReimbMaxUpDown");
            this.maxReimbMaxUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.maxReimbMaxUpDown.Name = "maxReimbMaxUpDown";
            this.maxReimbMaxUpDown.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            // 
            // eftTransformationSettings
            // 
            this.eftTransformationSettings.BackColor = System.Drawing.Color.Transparent;
            this.eftTransformationSettings.BookingText = "";
            resources.ApplyResources(this.eftTransformationSettings, "eftTransformationSettings");
            this.eftTransformationSettings.ExportPath = "";
            this.eftTransformationSettings.FileExtension = "";
            this.eftTransformationSettings.ImportPath = "";
            this.eftTransformationSettings.Name = "eftTransformationSettings";
            this.eftTransformationSettings.Type = FIBUExport.Configuration.TransformationType.EFT;
            // 
            // tabPagePMS
            // 
            this.tabPagePMS.Controls.Add(this.groupBox1);
            this.tabPagePMS.Controls.Add(this.pmsEftGroupBox);
            resources.ApplyResources(this.tabPagePMS, "tabPagePMS");
            this.tabPagePMS.Name = "tabPagePMS";
            this.tabPagePMS.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.gridEX1);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // gridEX1
            // 
            this.gridEX1.ColumnAutoResize = true;
            this.gridEX1.DataMember = "eftSeqNumTable";
            this.gridEX1.DataSource = this.eftSeqNumDataSet;
            resources.ApplyResources(gridEX1_DesignTimeLayout, "gridEX1_DesignTimeLayout");
            this.gridEX1.DesignTimeLayout = gridEX1_DesignTimeLayout;
            resources.ApplyResources(this.gridEX1, "gridEX1");
            this.gridEX1.GroupByBoxVisible = false;
            this.gridEX1.Hierarchical = true;
            this.gridEX1.Name = "gridEX1";
            this.gridEX1.ScrollBars = Janus.Windows.GridEX.ScrollBars.Vertical;
            // 
            // eftSeqNumDataSet
            // 
            this.eftSeqNumDataSet.DataSetName = "eftSeqNumDataSet";
            this.eftSeqNumDataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.eftSeqNumTable});
            // 
            // eftSeqNumTable
            // 
            this.eftSeqNumTable.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn4,
            this.dataColumn5,
            this.dataColumn7,
            this.dataColumn6});
            this.eftSeqNumTable.TableName = "eftSeqNumTable";
            // 
            // dataColumn4
            // 
            this.dataColumn4.ColumnName = "EnumName";
            // 
            // dataColumn5
            // 
            this.dataColumn5.Caption = "PMS Name";
            this.dataColumn5.ColumnName = "PMS";
            // 
            // dataColumn7
            // 
            this.dataColumn7.ColumnName = "Client";
            // 
            // dataColumn6
            // 
            this.dataColumn6.ColumnName = "SeqNumber";
            this.dataColumn6.DataType = typeof(long);
            // 
            // pmsEftGroupBox
            // 
            this.pmsEftGroupBox.Controls.Add(this.eftEndpointsGridEX);
            resources.ApplyResources(this.pmsEftGroupBox, "pmsEftGroupBox");
            this.pmsEftGroupBox.Name = "pmsEftGroupBox";
            this.pmsEftGroupBox.TabStop = false;
            // 
            // eftEndpointsGridEX
            // 
            this.eftEndpointsGridEX.ColumnAutoResize = true;
            this.eftEndpointsGridEX.DataMember = "EFTPMSTable";
            this.eftEndpointsGridEX.DataSource = this.eftPMSDataSet;
            resources.ApplyResources(eftEndpointsGridEX_DesignTimeLayout, "eftEndpointsGridEX_DesignTimeLayout");
            this.eftEndpointsGridEX.DesignTimeLayout = eftEndpointsGridEX_DesignTimeLayout;
            resources.ApplyResources(this.eftEndpointsGridEX, "eftEndpointsGridEX");
            this.eftEndpointsGridEX.GroupByBoxVisible = false;
            this.eftEndpointsGridEX.Hierarchical = true;
            this.eftEndpointsGridEX.Name = "eftEndpointsGridEX";
            this.eftEndpointsGridEX.ScrollBars = Janus.Windows.GridEX.ScrollBars.Vertical;
            // 
            // tabPageNKTU
            // 
            this.tabPageNKTU.Controls.Add(this.nktuAccMonthTextBox);
            this.tabPageNKTU.Controls.Add(this.nktuAccountingPeriodLabel);
            this.tabPageNKTU.Controls.Add(this.nktuActiveLabel);
            this.tabPageNKTU.Controls.Add(this.nktuValutaOffsetLabel);
            this.tabPageNKTU.Controls.Add(this.nktuActiveCheckBox);
            this.tabPageNKTU.Controls.Add(this.nktuValutaOffsetNumUpDown);
            resources.ApplyResources(this.tabPageNKTU, "tabPageNKTU");
            this.tabPageNKTU.Name = "tabPageNKTU";
            this.tabPageNKTU.UseVisualStyleBackColor = true;
            // 
            // nktuAccMonthTextBox
            // 
            resources.ApplyResources(this.nktuAccMonthTextBox, "nktuAccMonthTextBox");
            this.nktuAccMonthTextBox.Name = "nktuAccMonthTextBox";
            this.nktuAccMonthTextBox.TextChanged += new System.EventHandler(this.validateControls);
            // 
            // nktuAccountingPeriodLabel
            // 
            resources.ApplyResources(this.nktuAccountingPeriodLabel, "nktuAccountingPeriodLabel");
            this.nktuAccountingPeriodLabel.Name = "nktuAccountingPeriodLabel";
            // 
            // nktuActiveLabel
            // 
            resources.ApplyResources(this.nktuActiveLabel, "nktuActiveLabel");
            this.nktuActiveLabel.Name = "nktuActiveLabel";
            // 
            // nktuValutaOffsetLabel
            // 
            resources.ApplyResources(this.nktuValutaOffsetLabel, "nktuValutaOffsetLabel");
            this.nktuValutaOffsetLabel.Name = "nktuValutaOffsetLabel";
            // 
            // nktuActiveCheckBox
            // 
            resources.ApplyResources(this.nktuActiveCheckBox, "nktuActiveCheckBox");
            this.nktuActiveCheckBox.Name = "nktuActiveCheckBox";
            this.nktuActiveCheckBox.UseVisualStyleBackColor = true;
            this.nktuActiveCheckBox.CheckedChanged += new System.EventHandler(this.nktuActiveCheckBox_CheckedChanged);
            // 
            // nktuValutaOffsetNumUpDown
            // 
            resources.ApplyResources(this.nktuValutaOffsetNumUpDown, "nktuValutaOffsetNumUpDown");
            this.nktuValutaOffsetNumUpDown.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            -2147483648});
            this.nktuValutaOffsetNumUpDown.Name = "nktuValutaOffsetNumUpDown";
            // 
            // tabPageRAF
            // 
            this.tabPageRAF.Controls.Add(this.label5);
            this.tabPageRAF.Controls.Add(this.checkBoxRafActive);
            resources.ApplyResources(this.tabPageRAF, "tabPageRAF");
            this.tabPageRAF.Name = "tabPageRAF";
            this.tabPageRAF.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // checkBoxRafActive
            // 
            resources.ApplyResources(this.checkBoxRafActive, "checkBoxRafActive");
            this.checkBoxRafActive.Name = "checkBoxRafActive";
            this.checkBoxRafActive.UseVisualStyleBackColor = true;
            // 
            // tabPageESR
            // 
            this.tabPageESR.Controls.Add(this.detailedSwiftMessageGroupBox);
            this.tabPageESR.Controls.Add(this.IgnoredBookingsSettingsGroupBox);
            this.tabPageESR.Controls.Add(this.esrTransformationSettings);
            resources.ApplyResources(this.tabPageESR, "tabPageESR");
            this.tabPageESR.Name = "tabPageESR";
            this.tabPageESR.UseVisualStyleBackColor = true;
            // 
            // detailedSwiftMessageGroupBox
            // 
            this.detailedSwiftMessageGroupBox.Controls.Add(this.showESRDetailedViewCheckBox);
            this.detailedSwiftMessageGroupBox.Controls.Add(this.showESRDetailedLabel);
            resources.ApplyResources(this.detailedSwiftMessageGroupBox, "detailedSwiftMessageGroupBox");
            this.detailedSwiftMessageGroupBox.Name = "detailedSwiftMessageGroupBox";
            this.detailedSwiftMessageGroupBox.TabStop = false;
            // 
            // showESRDetailedViewCheckBox
            // 
            this.showESRDetailedViewCheckBox.Checked = true;
            this.showESRDetailedViewCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.showESRDetailedViewCheckBox, "showESRDetailedViewCheckBox");
            this.showESRDetailedViewCheckBox.Name = "showESRDetailedViewCheckBox";
            this.showESRDetailedViewCheckBox.UseVisualStyleBackColor = true;
            // 
            // showESRDetailedLabel
            // 
            resources.ApplyResources(this.showESRDetailedLabel, "showESRDetailedLabel");
            this.showESRDetailedLabel.Name = "showESRDetailedLabel";
            // 
            // IgnoredBookingsSettingsGroupBox
            // 
            this.IgnoredBookingsSettingsGroupBox.Controls.Add(this.maxHeightESRImageCMIntegerUpDown);
            this.IgnoredBookingsSettingsGroupBox.Controls.Add(this.label4);
            this.IgnoredBookingsSettingsGroupBox.Controls.Add(this.maxHeightESRImageLabel);
            this.IgnoredBookingsSettingsGroupBox.Controls.Add(this.showESRLabel);
            this.IgnoredBookingsSettingsGroupBox.Controls.Add(this.showESRCheckBox);
            resources.ApplyResources(this.IgnoredBookingsSettingsGroupBox, "IgnoredBookingsSettingsGroupBox");
            this.IgnoredBookingsSettingsGroupBox.Name = "IgnoredBookingsSettingsGroupBox";
            this.IgnoredBookingsSettingsGroupBox.TabStop = false;
            // 
            // maxHeightESRImageCMIntegerUpDown
            // 
            resources.ApplyResources(this.maxHeightESRImageCMIntegerUpDown, "maxHeightESRImageCMIntegerUpDown");
            this.maxHeightESRImageCMIntegerUpDown.Maximum = 20;
            this.maxHeightESRImageCMIntegerUpDown.Minimum = 5;
            this.maxHeightESRImageCMIntegerUpDown.Name = "maxHeightESRImageCMIntegerUpDown";
            this.maxHeightESRImageCMIntegerUpDown.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
            this.maxHeightESRImageCMIntegerUpDown.Value = 8;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // maxHeightESRImageLabel
            // 
            resources.ApplyResources(this.maxHeightESRImageLabel, "maxHeightESRImageLabel");
            this.maxHeightESRImageLabel.Name = "maxHeightESRImageLabel";
            // 
            // showESRLabel
            // 
            resources.ApplyResources(this.showESRLabel, "showESRLabel");
            this.showESRLabel.Name = "showESRLabel";
            // 
            // showESRCheckBox
            // 
            this.showESRCheckBox.Checked = true;
            this.showESRCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.showESRCheckBox, "showESRCheckBox");
            this.showESRCheckBox.Name = "showESRCheckBox";
            this.showESRCheckBox.UseVisualStyleBackColor = true;
            // 
            // esrTransformationSettings
            // 
            this.esrTransformationSettings.BackColor = System.Drawing.Color.Transparent;
            this.esrTransformationSettings.BookingText = "";
            resources.ApplyResources(this.esrTransformationSettings, "esrTransformationSettings");
            this.esrTransformationSettings.ExportPath = "";
            this.esrTransformationSettings.FileExtension = "";
            this.esrTransformationSettings.ImportPath = "";
            this.esrTransformationSettings.Name = "esrTransformationSettings";
            this.esrTransformationSettings.Type = FIBUExport.Configuration.TransformationType.ESR;
            // 
            // tabPageSwift
            // 
            this.tabPageSwift.Controls.Add(this.checkBoxCamt053Aggregation);
            this.tabPageSwift.Controls.Add(this.labelBLZ);
            this.tabPageSwift.Controls.Add(this.textBoxBLZ);
            this.tabPageSwift.Controls.Add(this.checkBoxCamt053);
            this.tabPageSwift.Controls.Add(this.checkBoxIban);
            this.tabPageSwift.Controls.Add(this.swiftBookingDateComboBox);
            this.tabPageSwift.Controls.Add(this.swiftBookingDateLabel);
            this.tabPageSwift.Controls.Add(this.simplifyBookingTextEditModeCheckBox);
            this.tabPageSwift.Controls.Add(this.simplifyBookingTextEditModeLabel);
            this.tabPageSwift.Controls.Add(this.noSwiftDetailsLabel);
            this.tabPageSwift.Controls.Add(this.noSwiftDetailsCheckBox);
            this.tabPageSwift.Controls.Add(this.swiftSingleDocLabel);
            this.tabPageSwift.Controls.Add(this.swiftSingleDocCheckBox);
            this.tabPageSwift.Controls.Add(this.swiftTransformationSettings);
            resources.ApplyResources(this.tabPageSwift, "tabPageSwift");
            this.tabPageSwift.Name = "tabPageSwift";
            this.tabPageSwift.UseVisualStyleBackColor = true;
            // 
            // checkBoxCamt053Aggregation
            // 
            resources.ApplyResources(this.checkBoxCamt053Aggregation, "checkBoxCamt053Aggregation");
            this.checkBoxCamt053Aggregation.Name = "checkBoxCamt053Aggregation";
            this.checkBoxCamt053Aggregation.UseVisualStyleBackColor = true;
            // 
            // labelBLZ
            // 
            resources.ApplyResources(this.labelBLZ, "labelBLZ");
            this.labelBLZ.Name = "labelBLZ";
            // 
            // textBoxBLZ
            // 
            resources.ApplyResources(this.textBoxBLZ, "textBoxBLZ");
            this.textBoxBLZ.Name = "textBoxBLZ";
            // 
            // checkBoxCamt053
            // 
            resources.ApplyResources(this.checkBoxCamt053, "checkBoxCamt053");
            this.checkBoxCamt053.Name = "checkBoxCamt053";
            this.checkBoxCamt053.UseVisualStyleBackColor = true;
            // 
            // checkBoxIban
            // 
            resources.ApplyResources(this.checkBoxIban, "checkBoxIban");
            this.checkBoxIban.Name = "checkBoxIban";
            this.checkBoxIban.UseVisualStyleBackColor = true;
            // 
            // swiftBookingDateComboBox
            // 
            this.swiftBookingDateComboBox.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            resources.ApplyResources(this.swiftBookingDateComboBox, "swiftBookingDateComboBox");
            this.swiftBookingDateComboBox.Name = "swiftBookingDateComboBox";
            // 
            // swiftBookingDateLabel
            // 
            resources.ApplyResources(this.swiftBookingDateLabel, "swiftBookingDateLabel");
            this.swiftBookingDateLabel.Name = "swiftBookingDateLabel";
            // 
            // simplifyBookingTextEditModeCheckBox
            // 
            this.simplifyBookingTextEditModeCheckBox.Checked = true;
            this.simplifyBookingTextEditModeCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.simplifyBookingTextEditModeCheckBox, "simplifyBookingTextEditModeCheckBox");
            this.simplifyBookingTextEditModeCheckBox.Name = "simplifyBookingTextEditModeCheckBox";
            this.simplifyBookingTextEditModeCheckBox.UseVisualStyleBackColor = true;
            // 
            // simplifyBookingTextEditModeLabel
            // 
            resources.ApplyResources(this.simplifyBookingTextEditModeLabel, "simplifyBookingTextEditModeLabel");
            this.simplifyBookingTextEditModeLabel.Name = "simplifyBookingTextEditModeLabel";
            // 
            // noSwiftDetailsLabel
            // 
            resources.ApplyResources(this.noSwiftDetailsLabel, "noSwiftDetailsLabel");
            this.noSwiftDetailsLabel.Name = "noSwiftDetailsLabel";
            // 
            // noSwiftDetailsCheckBox
            // 
            resources.ApplyResources(this.noSwiftDetailsCheckBox, "noSwiftDetailsCheckBox");
            this.noSwiftDetailsCheckBox.Name = "noSwiftDetailsCheckBox";
            // 
            // swiftSingleDocLabel
            // 
            resources.ApplyResources(this.swiftSingleDocLabel, "swiftSingleDocLabel");
            this.swiftSingleDocLabel.Name = "swiftSingleDocLabel";
            // 
            // swiftSingleDocCheckBox
            // 
            resources.ApplyResources(this.swiftSingleDocCheckBox, "swiftSingleDocCheckBox");
            this.swiftSingleDocCheckBox.Name = "swiftSingleDocCheckBox";
            this.swiftSingleDocCheckBox.UseVisualStyleBackColor = true;
            // 
            // swiftTransformationSettings
            // 
            this.swiftTransformationSettings.BackColor = System.Drawing.Color.Transparent;
            this.swiftTransformationSettings.BookingText = "";
            resources.ApplyResources(this.swiftTransformationSettings, "swiftTransformationSettings");
            this.swiftTransformationSettings.ExportPath = "";
            this.swiftTransformationSettings.FileExtension = "";
            this.swiftTransformationSettings.ImportPath = "";
            this.swiftTransformationSettings.Name = "swiftTransformationSettings";
            this.swiftTransformationSettings.Type = FIBUExport.Configuration.TransformationType.Swift;
            // 
            // tabPageCSV
            // 
            this.tabPageCSV.Controls.Add(this.csvTabControl);
            resources.ApplyResources(this.tabPageCSV, "tabPageCSV");
            this.tabPageCSV.Name = "tabPageCSV";
            this.tabPageCSV.UseVisualStyleBackColor = true;
            // 
            // csvTabControl
            // 
            this.csvTabControl.Controls.Add(this.csvCommonTabPage);
            this.csvTabControl.Controls.Add(this.csvServerTabPage);
            resources.ApplyResources(this.csvTabControl, "csvTabControl");
            this.csvTabControl.Name = "csvTabControl";
            this.csvTabControl.SelectedIndex = 0;
            // 
            // csvCommonTabPage
            // 
            this.csvCommonTabPage.Controls.Add(this.twintkeylabel);
            this.csvCommonTabPage.Controls.Add(this.selectKeyButton);
            this.csvCommonTabPage.Controls.Add(this.twintKeyFileTextBox);
            this.csvCommonTabPage.Controls.Add(this.csvAllowMultiVoucherCheckBox);
            this.csvCommonTabPage.Controls.Add(this.csvTransformationSettings);
            this.csvCommonTabPage.Controls.Add(this.csvAllowMultiVoucherLabel);
            resources.ApplyResources(this.csvCommonTabPage, "csvCommonTabPage");
            this.csvCommonTabPage.Name = "csvCommonTabPage";
            this.csvCommonTabPage.UseVisualStyleBackColor = true;
            // 
            // twintkeylabel
            // 
            resources.ApplyResources(this.twintkeylabel, "twintkeylabel");
            this.twintkeylabel.Name = "twintkeylabel";
            // 
            // selectKeyButton
            // 
            resources.ApplyResources(this.selectKeyButton, "selectKeyButton");
            this.selectKeyButton.FlatAppearance.BorderColor = System.Drawing.Color.RoyalBlue;
            this.selectKeyButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightBlue;
            this.selectKeyButton.Image = global::FIBUGUI.Properties.Resources.find;
            this.selectKeyButton.Name = "selectKeyButton";
            this.selectKeyButton.UseVisualStyleBackColor = true;
            this.selectKeyButton.Click += new System.EventHandler(this.selectKeyButton_Click);
            // 
            // twintKeyFileTextBox
            // 
            resources.ApplyResources(this.twintKeyFileTextBox, "twintKeyFileTextBox");
            this.twintKeyFileTextBox.Name = "twintKeyFileTextBox";
            // 
            // csvAllowMultiVoucherCheckBox
            // 
            resources.ApplyResources(this.csvAllowMultiVoucherCheckBox, "csvAllowMultiVoucherCheckBox");
            this.csvAllowMultiVoucherCheckBox.Name = "csvAllowMultiVoucherCheckBox";
            this.csvAllowMultiVoucherCheckBox.UseVisualStyleBackColor = true;
            // 
            // csvTransformationSettings
            // 
            this.csvTransformationSettings.BackColor = System.Drawing.Color.Transparent;
            this.csvTransformationSettings.BookingText = "";
            resources.ApplyResources(this.csvTransformationSettings, "csvTransformationSettings");
            this.csvTransformationSettings.ExportPath = "";
            this.csvTransformationSettings.FileExtension = "";
            this.csvTransformationSettings.ImportPath = "";
            this.csvTransformationSettings.Name = "csvTransformationSettings";
            this.csvTransformationSettings.Type = FIBUExport.Configuration.TransformationType.CSV;
            // 
            // csvAllowMultiVoucherLabel
            // 
            resources.ApplyResources(this.csvAllowMultiVoucherLabel, "csvAllowMultiVoucherLabel");
            this.csvAllowMultiVoucherLabel.Name = "csvAllowMultiVoucherLabel";
            // 
            // csvServerTabPage
            // 
            this.csvServerTabPage.Controls.Add(this.gridEX2);
            resources.ApplyResources(this.csvServerTabPage, "csvServerTabPage");
            this.csvServerTabPage.Name = "csvServerTabPage";
            this.csvServerTabPage.UseVisualStyleBackColor = true;
            // 
            // gridEX2
            // 
            this.gridEX2.DataMember = "csvServerTable";
            this.gridEX2.DataSource = this.csvServerDataSet;
            resources.ApplyResources(gridEX2_DesignTimeLayout, "gridEX2_DesignTimeLayout");
            this.gridEX2.DesignTimeLayout = gridEX2_DesignTimeLayout;
            resources.ApplyResources(this.gridEX2, "gridEX2");
            this.gridEX2.Hierarchical = true;
            this.gridEX2.Name = "gridEX2";
            // 
            // csvServerDataSet
            // 
            this.csvServerDataSet.DataSetName = "csvServerDataSet";
            this.csvServerDataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.csvServerTable});
            // 
            // csvServerTable
            // 
            this.csvServerTable.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn8,
            this.dataColumn9,
            this.dataColumn10,
            this.dataColumn11});
            this.csvServerTable.TableName = "csvServerTable";
            // 
            // dataColumn8
            // 
            this.dataColumn8.ColumnName = "Id";
            // 
            // dataColumn9
            // 
            this.dataColumn9.Caption = "Name";
            this.dataColumn9.ColumnName = "Name";
            // 
            // dataColumn10
            // 
            this.dataColumn10.ColumnName = "LastFileDate";
            this.dataColumn10.DataType = typeof(System.DateTime);
            // 
            // dataColumn11
            // 
            this.dataColumn11.Caption = "Active";
            this.dataColumn11.ColumnName = "Active";
            this.dataColumn11.DataType = typeof(bool);
            // 
            // tabPageEFT2CSV
            // 
            this.tabPageEFT2CSV.Controls.Add(this.eft2csvEnabledCheckBox);
            this.tabPageEFT2CSV.Controls.Add(this.eft2csvStartCSVTransformationCheckBox);
            this.tabPageEFT2CSV.Controls.Add(this.eft2csvRecordGroupBox);
            resources.ApplyResources(this.tabPageEFT2CSV, "tabPageEFT2CSV");
            this.tabPageEFT2CSV.Name = "tabPageEFT2CSV";
            this.tabPageEFT2CSV.UseVisualStyleBackColor = true;
            // 
            // eft2csvEnabledCheckBox
            // 
            resources.ApplyResources(this.eft2csvEnabledCheckBox, "eft2csvEnabledCheckBox");
            this.eft2csvEnabledCheckBox.Name = "eft2csvEnabledCheckBox";
            this.eft2csvEnabledCheckBox.UseVisualStyleBackColor = true;
            // 
            // eft2csvStartCSVTransformationCheckBox
            // 
            resources.ApplyResources(this.eft2csvStartCSVTransformationCheckBox, "eft2csvStartCSVTransformationCheckBox");
            this.eft2csvStartCSVTransformationCheckBox.Name = "eft2csvStartCSVTransformationCheckBox";
            this.eft2csvStartCSVTransformationCheckBox.UseVisualStyleBackColor = true;
            // 
            // eft2csvRecordGroupBox
            // 
            this.eft2csvRecordGroupBox.Controls.Add(this.eft2csv100CheckBox);
            this.eft2csvRecordGroupBox.Controls.Add(this.eft2csv999CheckBox);
            this.eft2csvRecordGroupBox.Controls.Add(this.eft2csv200CheckBox);
            this.eft2csvRecordGroupBox.Controls.Add(this.eft2csv700CheckBox);
            this.eft2csvRecordGroupBox.Controls.Add(this.eft2csv300CheckBox);
            this.eft2csvRecordGroupBox.Controls.Add(this.eft2csv400CheckBox);
            resources.ApplyResources(this.eft2csvRecordGroupBox, "eft2csvRecordGroupBox");
            this.eft2csvRecordGroupBox.Name = "eft2csvRecordGroupBox";
            this.eft2csvRecordGroupBox.TabStop = false;
            // 
            // eft2csv100CheckBox
            // 
            resources.ApplyResources(this.eft2csv100CheckBox, "eft2csv100CheckBox");
            this.eft2csv100CheckBox.Name = "eft2csv100CheckBox";
            this.eft2csv100CheckBox.UseVisualStyleBackColor = true;
            // 
            // eft2csv999CheckBox
            // 
            resources.ApplyResources(this.eft2csv999CheckBox, "eft2csv999CheckBox");
            this.eft2csv999CheckBox.Name = "eft2csv999CheckBox";
            this.eft2csv999CheckBox.UseVisualStyleBackColor = true;
            // 
            // eft2csv200CheckBox
            // 
            resources.ApplyResources(this.eft2csv200CheckBox, "eft2csv200CheckBox");
            this.eft2csv200CheckBox.Name = "eft2csv200CheckBox";
            this.eft2csv200CheckBox.UseVisualStyleBackColor = true;
            // 
            // eft2csv700CheckBox
            // 
            resources.ApplyResources(this.eft2csv700CheckBox, "eft2csv700CheckBox");
            this.eft2csv700CheckBox.Name = "eft2csv700CheckBox";
            this.eft2csv700CheckBox.UseVisualStyleBackColor = true;
            // 
            // eft2csv300CheckBox
            // 
            resources.ApplyResources(this.eft2csv300CheckBox, "eft2csv300CheckBox");
            this.eft2csv300CheckBox.Name = "eft2csv300CheckBox";
            this.eft2csv300CheckBox.UseVisualStyleBackColor = true;
            // 
            // eft2csv400CheckBox
            // 
            resources.ApplyResources(this.eft2csv400CheckBox, "eft2csv400CheckBox");
            this.eft2csv400CheckBox.Name = "eft2csv400CheckBox";
            this.eft2csv400CheckBox.UseVisualStyleBackColor = true;
            // 
            // EVG2CSV
            // 
            this.EVG2CSV.Controls.Add(this.groupBoxDatenzeilen);
            resources.ApplyResources(this.EVG2CSV, "EVG2CSV");
            this.EVG2CSV.Name = "EVG2CSV";
            this.EVG2CSV.UseVisualStyleBackColor = true;
            // 
            // groupBoxDatenzeilen
            // 
            this.groupBoxDatenzeilen.Controls.Add(this.checkBoxEvr99);
            this.groupBoxDatenzeilen.Controls.Add(this.checkBoxEvr08);
            this.groupBoxDatenzeilen.Controls.Add(this.checkBoxEvr31);
            this.groupBoxDatenzeilen.Controls.Add(this.checkBoxEvr30);
            this.groupBoxDatenzeilen.Controls.Add(this.checkBoxEvr07);
            this.groupBoxDatenzeilen.Controls.Add(this.checkBoxEvr06);
            this.groupBoxDatenzeilen.Controls.Add(this.checkBoxEvr04);
            this.groupBoxDatenzeilen.Controls.Add(this.checkBoxEvr03);
            resources.ApplyResources(this.groupBoxDatenzeilen, "groupBoxDatenzeilen");
            this.groupBoxDatenzeilen.Name = "groupBoxDatenzeilen";
            this.groupBoxDatenzeilen.TabStop = false;
            // 
            // checkBoxEvr99
            // 
            resources.ApplyResources(this.checkBoxEvr99, "checkBoxEvr99");
            this.checkBoxEvr99.Name = "checkBoxEvr99";
            this.checkBoxEvr99.UseVisualStyleBackColor = true;
            // 
            // checkBoxEvr08
            // 
            resources.ApplyResources(this.checkBoxEvr08, "checkBoxEvr08");
            this.checkBoxEvr08.Name = "checkBoxEvr08";
            this.checkBoxEvr08.UseVisualStyleBackColor = true;
            // 
            // checkBoxEvr31
            // 
            resources.ApplyResources(this.checkBoxEvr31, "checkBoxEvr31");
            this.checkBoxEvr31.Name = "checkBoxEvr31";
            this.checkBoxEvr31.UseVisualStyleBackColor = true;
            // 
            // checkBoxEvr30
            // 
            resources.ApplyResources(this.checkBoxEvr30, "checkBoxEvr30");
            this.checkBoxEvr30.Name = "checkBoxEvr30";
            this.checkBoxEvr30.UseVisualStyleBackColor = true;
            // 
            // checkBoxEvr07
            // 
            resources.ApplyResources(this.checkBoxEvr07, "checkBoxEvr07");
            this.checkBoxEvr07.Name = "checkBoxEvr07";
            this.checkBoxEvr07.UseVisualStyleBackColor = true;
            // 
            // checkBoxEvr06
            // 
            resources.ApplyResources(this.checkBoxEvr06, "checkBoxEvr06");
            this.checkBoxEvr06.Name = "checkBoxEvr06";
            this.checkBoxEvr06.UseVisualStyleBackColor = true;
            // 
            // checkBoxEvr04
            // 
            resources.ApplyResources(this.checkBoxEvr04, "checkBoxEvr04");
            this.checkBoxEvr04.Name = "checkBoxEvr04";
            this.checkBoxEvr04.UseVisualStyleBackColor = true;
            // 
            // checkBoxEvr03
            // 
            resources.ApplyResources(this.checkBoxEvr03, "checkBoxEvr03");
            this.checkBoxEvr03.Name = "checkBoxEvr03";
            this.checkBoxEvr03.UseVisualStyleBackColor = true;
            // 
            // commonTabPage
            // 
            this.commonTabPage.Controls.Add(this.exportPathTabControl);
            resources.ApplyResources(this.commonTabPage, "commonTabPage");
            this.commonTabPage.Name = "commonTabPage";
            this.commonTabPage.UseVisualStyleBackColor = true;
            // 
            // exportPathTabControl
            // 
            this.exportPathTabControl.Controls.Add(this.tabPage1);
            this.exportPathTabControl.Controls.Add(this.tabPage2);
            resources.ApplyResources(this.exportPathTabControl, "exportPathTabControl");
            this.exportPathTabControl.Name = "exportPathTabControl";
            this.exportPathTabControl.SelectedIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.accountingprogramLabel);
            this.tabPage1.Controls.Add(this.accountingProgramCombo);
            this.tabPage1.Controls.Add(this.activationDateLabel);
            this.tabPage1.Controls.Add(this.deactivationDateLabel);
            this.tabPage1.Controls.Add(this.exportFormatCombo);
            this.tabPage1.Controls.Add(this.deactivationDateTimePicker);
            this.tabPage1.Controls.Add(this.exportFormatLabel);
            this.tabPage1.Controls.Add(this.openPDFvoucherCheckBox);
            this.tabPage1.Controls.Add(this.leadCurrencyLabel);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.comboLeadCurrency);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.exportHelpPictureBox);
            this.tabPage1.Controls.Add(this.bookingTextLimitlTextBox);
            this.tabPage1.Controls.Add(this.accDocumentLabel);
            this.tabPage1.Controls.Add(this.bookingTextLimitLabel);
            this.tabPage1.Controls.Add(this.activationDateTimePicker);
            this.tabPage1.Controls.Add(this.createPDFvoucherCheckBox);
            this.tabPage1.Controls.Add(this.clientIdLabel);
            this.tabPage1.Controls.Add(this.clientIdTextBox);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // accountingprogramLabel
            // 
            resources.ApplyResources(this.accountingprogramLabel, "accountingprogramLabel");
            this.accountingprogramLabel.Name = "accountingprogramLabel";
            // 
            // accountingProgramCombo
            // 
            resources.ApplyResources(this.accountingProgramCombo, "accountingProgramCombo");
            this.accountingProgramCombo.Name = "accountingProgramCombo";
            this.accountingProgramCombo.SelectionChangeCommitted += new System.EventHandler(this.accountingProgramCombo_SelectionChangeCommitted);
            // 
            // activationDateLabel
            // 
            resources.ApplyResources(this.activationDateLabel, "activationDateLabel");
            this.activationDateLabel.Name = "activationDateLabel";
            // 
            // deactivationDateLabel
            // 
            resources.ApplyResources(this.deactivationDateLabel, "deactivationDateLabel");
            this.deactivationDateLabel.Name = "deactivationDateLabel";
            // 
            // exportFormatCombo
            // 
            resources.ApplyResources(this.exportFormatCombo, "exportFormatCombo");
            this.exportFormatCombo.Name = "exportFormatCombo";
            this.exportFormatCombo.SelectedIndexChanged += new System.EventHandler(this.exportFormatCombo_SelectedIndexChanged);
            // 
            // deactivationDateTimePicker
            // 
            this.deactivationDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            resources.ApplyResources(this.deactivationDateTimePicker, "deactivationDateTimePicker");
            this.deactivationDateTimePicker.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.deactivationDateTimePicker.Name = "deactivationDateTimePicker";
            this.deactivationDateTimePicker.Value = new System.DateTime(2100, 1, 1, 0, 0, 0, 0);
            // 
            // exportFormatLabel
            // 
            resources.ApplyResources(this.exportFormatLabel, "exportFormatLabel");
            this.exportFormatLabel.Name = "exportFormatLabel";
            // 
            // openPDFvoucherCheckBox
            // 
            this.openPDFvoucherCheckBox.Checked = true;
            this.openPDFvoucherCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.openPDFvoucherCheckBox, "openPDFvoucherCheckBox");
            this.openPDFvoucherCheckBox.Name = "openPDFvoucherCheckBox";
            this.openPDFvoucherCheckBox.UseVisualStyleBackColor = true;
            // 
            // leadCurrencyLabel
            // 
            resources.ApplyResources(this.leadCurrencyLabel, "leadCurrencyLabel");
            this.leadCurrencyLabel.Name = "leadCurrencyLabel";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // comboLeadCurrency
            // 
            this.comboLeadCurrency.FormattingEnabled = true;
            resources.ApplyResources(this.comboLeadCurrency, "comboLeadCurrency");
            this.comboLeadCurrency.Name = "comboLeadCurrency";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // bookingTextLimitlTextBox
            // 
            resources.ApplyResources(this.bookingTextLimitlTextBox, "bookingTextLimitlTextBox");
            this.bookingTextLimitlTextBox.Name = "bookingTextLimitlTextBox";
            this.bookingTextLimitlTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NumericTextBox_KeyPress);
            // 
            // accDocumentLabel
            // 
            resources.ApplyResources(this.accDocumentLabel, "accDocumentLabel");
            this.accDocumentLabel.Name = "accDocumentLabel";
            // 
            // bookingTextLimitLabel
            // 
            resources.ApplyResources(this.bookingTextLimitLabel, "bookingTextLimitLabel");
            this.bookingTextLimitLabel.Name = "bookingTextLimitLabel";
            // 
            // activationDateTimePicker
            // 
            this.activationDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            resources.ApplyResources(this.activationDateTimePicker, "activationDateTimePicker");
            this.activationDateTimePicker.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.activationDateTimePicker.Name = "activationDateTimePicker";
            this.activationDateTimePicker.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            // 
            // createPDFvoucherCheckBox
            // 
            this.createPDFvoucherCheckBox.Checked = true;
            this.createPDFvoucherCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.createPDFvoucherCheckBox, "createPDFvoucherCheckBox");
            this.createPDFvoucherCheckBox.Name = "createPDFvoucherCheckBox";
            this.createPDFvoucherCheckBox.UseVisualStyleBackColor = true;
            this.createPDFvoucherCheckBox.CheckedChanged += new System.EventHandler(this.createPDFvoucherCheckBox_CheckedChanged);
            // 
            // clientIdLabel
            // 
            resources.ApplyResources(this.clientIdLabel, "clientIdLabel");
            this.clientIdLabel.Name = "clientIdLabel";
            // 
            // clientIdTextBox
            // 
            resources.ApplyResources(this.clientIdTextBox, "clientIdTextBox");
            this.clientIdTextBox.Name = "clientIdTextBox";
            this.clientIdTextBox.TextChanged += new System.EventHandler(this.validateControls);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.receiptPathButton);
            this.tabPage2.Controls.Add(this.receiptPathLabel);
            this.tabPage2.Controls.Add(this.appPathLabel);
            this.tabPage2.Controls.Add(this.receiptPathTextBox);
            this.tabPage2.Controls.Add(this.exportPathTextBox);
            this.tabPage2.Controls.Add(this.exportPathLabel);
            this.tabPage2.Controls.Add(this.importPathLabel);
            this.tabPage2.Controls.Add(this.confPathLabel);
            this.tabPage2.Controls.Add(this.importPathTextBox);
            this.tabPage2.Controls.Add(this.configPathTextBox);
            this.tabPage2.Controls.Add(this.appPathTextBox);
            this.tabPage2.Controls.Add(this.ConfigPathPictureBox);
            this.tabPage2.Controls.Add(this.importPathButton);
            this.tabPage2.Controls.Add(this.exportPathButton);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // receiptPathButton
            // 
            resources.ApplyResources(this.receiptPathButton, "receiptPathButton");
            this.receiptPathButton.FlatAppearance.BorderColor = System.Drawing.Color.RoyalBlue;
            this.receiptPathButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightBlue;
            this.receiptPathButton.Image = global::FIBUGUI.Properties.Resources.find;
            this.receiptPathButton.Name = "receiptPathButton";
            this.receiptPathButton.UseVisualStyleBackColor = true;
            this.receiptPathButton.Click += new System.EventHandler(this.receiptPathButton_Click);
            // 
            // receiptPathLabel
            // 
            resources.ApplyResources(this.receiptPathLabel, "receiptPathLabel");
            this.receiptPathLabel.Name = "receiptPathLabel";
            // 
            // appPathLabel
            // 
            resources.ApplyResources(this.appPathLabel, "appPathLabel");
            this.appPathLabel.Name = "appPathLabel";
            // 
            // receiptPathTextBox
            // 
            resources.ApplyResources(this.receiptPathTextBox, "receiptPathTextBox");
            this.receiptPathTextBox.Name = "receiptPathTextBox";
            this.receiptPathTextBox.TextChanged += new System.EventHandler(this.validateControls);
            // 
            // exportPathTextBox
            // 
            resources.ApplyResources(this.exportPathTextBox, "exportPathTextBox");
            this.exportPathTextBox.Name = "exportPathTextBox";
            this.exportPathTextBox.TextChanged += new System.EventHandler(this.validateControls);
            // 
            // exportPathLabel
            // 
            resources.ApplyResources(this.exportPathLabel, "exportPathLabel");
            this.exportPathLabel.Name = "exportPathLabel";
            // 
            // importPathLabel
            // 
            resources.ApplyResources(this.importPathLabel, "importPathLabel");
            this.importPathLabel.Name = "importPathLabel";
            // 
            // confPathLabel
            // 
            resources.ApplyResources(this.confPathLabel, "confPathLabel");
            this.confPathLabel.Name = "confPathLabel";
            // 
            // importPathTextBox
            // 
            resources.ApplyResources(this.importPathTextBox, "importPathTextBox");
            this.importPathTextBox.Name = "importPathTextBox";
            this.importPathTextBox.TextChanged += new System.EventHandler(this.validateControls);
            // 
            // configPathTextBox
            // 
            resources.ApplyResources(this.configPathTextBox, "configPathTextBox");
            this.configPathTextBox.Name = "configPathTextBox";
            // 
            // appPathTextBox
            // 
            resources.ApplyResources(this.appPathTextBox, "appPathTextBox");
            this.appPathTextBox.Name = "appPathTextBox";
            // 
            // importPathButton
            // 
            resources.ApplyResources(this.importPathButton, "importPathButton");
            this.importPathButton.FlatAppearance.BorderColor = System.Drawing.Color.RoyalBlue;
            this.importPathButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightBlue;
            this.importPathButton.Image = global::FIBUGUI.Properties.Resources.find;
            this.importPathButton.Name = "importPathButton";
            this.importPathButton.UseVisualStyleBackColor = true;
            this.importPathButton.Click += new System.EventHandler(this.importPathButton_Click);
            // 
            // exportPathButton
            // 
            resources.ApplyResources(this.exportPathButton, "exportPathButton");
            this.exportPathButton.FlatAppearance.BorderColor = System.Drawing.Color.RoyalBlue;
            this.exportPathButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightBlue;
            this.exportPathButton.Image = global::FIBUGUI.Properties.Resources.find;
            this.exportPathButton.Name = "exportPathButton";
            this.exportPathButton.UseVisualStyleBackColor = true;
            this.exportPathButton.Click += new System.EventHandler(this.exportPathButton_Click);
            // 
            // settingsTabControl
            // 
            resources.ApplyResources(this.settingsTabControl, "settingsTabControl");
            this.settingsTabControl.Controls.Add(this.commonTabPage);
            this.settingsTabControl.Controls.Add(this.transformationTabPage);
            this.settingsTabControl.Controls.Add(this.exportTabPage);
            this.settingsTabControl.Controls.Add(this.integrityTabPage);
            this.settingsTabControl.Controls.Add(this.esrSettingsTabPage);
            this.settingsTabControl.Controls.Add(this.connectivitySettingsTabPage);
            this.settingsTabControl.Controls.Add(this.advancesTabPage);
            this.settingsTabControl.Name = "settingsTabControl";
            this.settingsTabControl.SelectedIndex = 0;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // saveButton
            // 
            resources.ApplyResources(this.saveButton, "saveButton");
            this.saveButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.saveButton.FlatAppearance.BorderColor = System.Drawing.Color.RoyalBlue;
            this.saveButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightBlue;
            this.saveButton.Name = "saveButton";
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.FlatAppearance.BorderColor = System.Drawing.Color.RoyalBlue;
            this.cancelButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightBlue;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.UseVisualStyleBackColor = true;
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
            // SettingsForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.settingsTabControl);
            this.Controls.Add(this.panelHeader);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingsForm";
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.eftPMSDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eftPMSTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.productsDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.productDataTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.amountSourceDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.amountSourceTable)).EndInit();
            this.abacusTabPage.ResumeLayout(false);
            this.abacusDebitorGroupBox.ResumeLayout(false);
            this.abacusDebitorGroupBox.PerformLayout();
            this.AbaConnectGroupBox.ResumeLayout(false);
            this.AbaConnectGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.archivePathPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ConfigPathPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.exportHelpPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.proxyAddressPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.connWorkingPathHelp)).EndInit();
            this.advancesTabPage.ResumeLayout(false);
            this.bDayGroupBox.ResumeLayout(false);
            this.bDayGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bDayTimeShiftUpDown)).EndInit();
            this.proxyGroupBox.ResumeLayout(false);
            this.proxyGroupBox.PerformLayout();
            this.autoSaveGroupBox.ResumeLayout(false);
            this.autoSaveGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.autosaveNumericUpDown)).EndInit();
            this.loggingGroupBox.ResumeLayout(false);
            this.loggingGroupBox.PerformLayout();
            this.ArchivingGroupBox.ResumeLayout(false);
            this.ArchivingGroupBox.PerformLayout();
            this.connectivitySettingsTabPage.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.tabControl2.ResumeLayout(false);
            this.tabPage9.ResumeLayout(false);
            this.tabPage9.PerformLayout();
            this.tabPage10.ResumeLayout(false);
            this.tabPage10.PerformLayout();
            this.tabPage8.ResumeLayout(false);
            this.tabPage8.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.tabPage7.ResumeLayout(false);
            this.tabPage7.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.securityGroupBox.ResumeLayout(false);
            this.securityGroupBox.PerformLayout();
            this.esrSettingsTabPage.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.billGroupBox.ResumeLayout(false);
            this.billGroupBox.PerformLayout();
            this.inFavorGroupBox.ResumeLayout(false);
            this.inFavorGroupBox.PerformLayout();
            this.AccountGroupBox.ResumeLayout(false);
            this.AccountGroupBox.PerformLayout();
            this.esrGroupBox.ResumeLayout(false);
            this.esrGroupBox.PerformLayout();
            this.DepositgroupBox.ResumeLayout(false);
            this.DepositgroupBox.PerformLayout();
            this.integrityTabPage.ResumeLayout(false);
            this.IntegritySeetingsGroupBox.ResumeLayout(false);
            this.IntegritySeetingsGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.productGridEX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.amountSourceGridEX)).EndInit();
            this.exportTabPage.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.norvanixTabPage.ResumeLayout(false);
            this.norvanixTabPage.PerformLayout();
            this.mufelSettingsGroupBox.ResumeLayout(false);
            this.mufelSettingsGroupBox.PerformLayout();
            this.mufelPathGroupBox.ResumeLayout(false);
            this.mufelPathGroupBox.PerformLayout();
            this.transformationTabPage.ResumeLayout(false);
            this.transformTabControl.ResumeLayout(false);
            this.tabPageEFT.ResumeLayout(false);
            this.eftTabControl.ResumeLayout(false);
            this.tabPageCommonEFT.ResumeLayout(false);
            this.tabPageCommonEFT.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.maxReimbMaxUpDown)).EndInit();
            this.tabPagePMS.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridEX1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eftSeqNumDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eftSeqNumTable)).EndInit();
            this.pmsEftGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.eftEndpointsGridEX)).EndInit();
            this.tabPageNKTU.ResumeLayout(false);
            this.tabPageNKTU.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nktuValutaOffsetNumUpDown)).EndInit();
            this.tabPageRAF.ResumeLayout(false);
            this.tabPageRAF.PerformLayout();
            this.tabPageESR.ResumeLayout(false);
            this.detailedSwiftMessageGroupBox.ResumeLayout(false);
            this.detailedSwiftMessageGroupBox.PerformLayout();
            this.IgnoredBookingsSettingsGroupBox.ResumeLayout(false);
            this.IgnoredBookingsSettingsGroupBox.PerformLayout();
            this.tabPageSwift.ResumeLayout(false);
            this.tabPageSwift.PerformLayout();
            this.tabPageCSV.ResumeLayout(false);
            this.csvTabControl.ResumeLayout(false);
            this.csvCommonTabPage.ResumeLayout(false);
            this.csvCommonTabPage.PerformLayout();
            this.csvServerTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridEX2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.csvServerDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.csvServerTable)).EndInit();
            this.tabPageEFT2CSV.ResumeLayout(false);
            this.tabPageEFT2CSV.PerformLayout();
            this.eft2csvRecordGroupBox.ResumeLayout(false);
            this.eft2csvRecordGroupBox.PerformLayout();
            this.EVG2CSV.ResumeLayout(false);
            this.groupBoxDatenzeilen.ResumeLayout(false);
            this.groupBoxDatenzeilen.PerformLayout();
            this.commonTabPage.ResumeLayout(false);
            this.exportPathTabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.settingsTabControl.ResumeLayout(false);
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Data.DataSet productsDataSet;
        private System.Data.DataTable productDataTable;
        private System.Data.DataColumn idDataColumn;
        private System.Data.DataColumn productSourceColumn;
        private System.Data.DataColumn requiredDataColumn;

        private System.Data.DataSet amountSourceDataSet;
        private System.Data.DataTable amountSourceTable;
        private System.Data.DataColumn amountSourceColumn;
        private System.Data.DataColumn amountRequiredColumn;

        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;

        private System.Windows.Forms.DateTimePicker activationDateTimePicker;
        private System.Windows.Forms.Label activationDateLabel;
        private System.Windows.Forms.Label deactivationDateLabel;
        private System.Windows.Forms.DateTimePicker deactivationDateTimePicker;
        private System.Windows.Forms.Label accDocumentLabel;
        private System.Windows.Forms.TextBox clientIdTextBox;
        private System.Windows.Forms.Label clientIdLabel;

        private System.Data.DataSet eftPMSDataSet;
        private System.Data.DataTable eftPMSTable;
        private System.Data.DataColumn dataColumn2;
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataColumn dataColumn3;
        private System.Windows.Forms.ComboBox exportFormatCombo;
        private System.Windows.Forms.Label exportFormatLabel;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.TabPage abacusTabPage;
        private System.Windows.Forms.GroupBox abacusDebitorGroupBox;
        private System.Windows.Forms.Label abacusCBCLabel;
        private AppButton abacusEditCPCButton;
        private System.Windows.Forms.GroupBox AbaConnectGroupBox;
        private System.Windows.Forms.TextBox abacusUserTextBox;
        private System.Windows.Forms.Label abacusUserLabel;
        private System.Windows.Forms.TextBox abacusPortTextBox;
        private System.Windows.Forms.Label abacusPortNrLabel;
        private System.Windows.Forms.TextBox abacusHostTextBox;
        private System.Windows.Forms.Label abacusHostLabel;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.PictureBox archivePathPictureBox;
        private System.Windows.Forms.PictureBox ConfigPathPictureBox;
        private System.Windows.Forms.PictureBox exportHelpPictureBox;
        private System.Windows.Forms.PictureBox proxyAddressPictureBox;
        private System.Windows.Forms.PictureBox connWorkingPathHelp;
        private System.Windows.Forms.TabPage advancesTabPage;
        private System.Windows.Forms.GroupBox bDayGroupBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown bDayTimeShiftUpDown;
        private System.Windows.Forms.Label cutOffTimeShiftLabel;
        private System.Windows.Forms.GroupBox proxyGroupBox;
        private System.Windows.Forms.TextBox proxyAddressTextBox;
        private System.Windows.Forms.Label proxyAddressLabel;
        private System.Windows.Forms.CheckBox proxyActiveCheckBox;
        private System.Windows.Forms.Label proxyActiveLabel;
        private System.Windows.Forms.GroupBox autoSaveGroupBox;
        private System.Windows.Forms.Label minutesLabel;
        private System.Windows.Forms.NumericUpDown autosaveNumericUpDown;
        private System.Windows.Forms.Label autosaveIntervalLabel;
        private System.Windows.Forms.Label autosaveEnabledLabel;
        private System.Windows.Forms.CheckBox autosaveCheckBox;
        private System.Windows.Forms.GroupBox loggingGroupBox;
        private System.Windows.Forms.Label netLoggingLabel;
        private System.Windows.Forms.CheckBox advancedLoggingCheckBox;
        private System.Windows.Forms.GroupBox ArchivingGroupBox;
        private System.Windows.Forms.ComboBox archivingMethodComboBox;
        private AppButton archivePathButton;
        private System.Windows.Forms.Label archiveMethodLabel;
        private System.Windows.Forms.Label archivePathLabel;
        private System.Windows.Forms.TextBox archivePathTextBox;
        private System.Windows.Forms.TabPage connectivitySettingsTabPage;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tabPage9;
        private System.Windows.Forms.TextBox mt940Container;
        private System.Windows.Forms.TextBox mt940MsgVersion;
        private System.Windows.Forms.TextBox mt940MsgName;
        private System.Windows.Forms.TextBox mt940ServiceOption;
        private System.Windows.Forms.TextBox mt940ServiceScope;
        private System.Windows.Forms.TextBox mt940ServiceName;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.TabPage tabPage10;
        private System.Windows.Forms.TextBox camt53Container;
        private System.Windows.Forms.TextBox camt53MsgVersion;
        private System.Windows.Forms.TextBox camt53MsgName;
        private System.Windows.Forms.TextBox camt53ServiceOption;
        private System.Windows.Forms.TextBox camt53ServiceScope;
        private System.Windows.Forms.TextBox camt53ServiceName;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.TextBox camt54Container;
        private System.Windows.Forms.TextBox camt54MsgVersion;
        private System.Windows.Forms.TextBox camt54MsgName;
        private System.Windows.Forms.TextBox camt54ServiceOption;
        private System.Windows.Forms.TextBox camt54ServiceScope;
        private System.Windows.Forms.TextBox camt54ServiceName;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TextBox pain001Container;
        private System.Windows.Forms.TextBox pain001MsgVersion;
        private System.Windows.Forms.TextBox pain001MsgName;
        private System.Windows.Forms.TextBox pain001ServiceOption;
        private System.Windows.Forms.TextBox pain001ServiceScope;
        private System.Windows.Forms.TextBox pain001ServiceName;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.TextBox pain002Container;
        private System.Windows.Forms.TextBox pain002MsgVersion;
        private System.Windows.Forms.TextBox pain002MsgName;
        private System.Windows.Forms.TextBox pain002ServiceOption;
        private System.Windows.Forms.TextBox pain002ServiceScope;
        private System.Windows.Forms.TextBox pain002ServiceName;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.TextBox v11BesrContainer;
        private System.Windows.Forms.TextBox v11BesrMsgVersion;
        private System.Windows.Forms.TextBox v11BesrMsgName;
        private System.Windows.Forms.TextBox v11BesrServiceOption;
        private System.Windows.Forms.TextBox v11BesrServiceScope;
        private System.Windows.Forms.TextBox v11BesrServiceName;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TextBox UbsPain002textBox;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox UbsV11textBox;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox UbsCamt054textBox;
        private System.Windows.Forms.TextBox UbsDtatextBox;
        private System.Windows.Forms.TextBox UbsPain001textBox;
        private System.Windows.Forms.TextBox UbsCamt053textBox;
        private System.Windows.Forms.TextBox UbsMt940TextBox;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox Pain002textBox;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox V11textBox;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox Camt054textBox;
        private System.Windows.Forms.TextBox DtatextBox;
        private System.Windows.Forms.TextBox Pain001textBox;
        private System.Windows.Forms.TextBox Camt053textBox;
        private System.Windows.Forms.TextBox Mt940textBox;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.GroupBox groupBox2;
        private AppButton connWorkingPathButton;
        private System.Windows.Forms.TextBox connWorkingPathTextBox;
        private System.Windows.Forms.Label connDataPathLabel;
        private System.Windows.Forms.GroupBox securityGroupBox;
        private AppButton connectorPwdResetButton;
        private AppButton connectorPwdButton;
        private System.Windows.Forms.Label connectorPwdLabel;
        private System.Windows.Forms.TabPage esrSettingsTabPage;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox billGroupBox;
        private System.Windows.Forms.Label esrTitleLabel;
        private System.Windows.Forms.TextBox esrTitleTextBox;
        private System.Windows.Forms.Label esrTextLabel;
        private System.Windows.Forms.Label leftOffsetUnitLabel;
        private System.Windows.Forms.TextBox esrTextTextBox;
        private System.Windows.Forms.Label topOffsetUnitLabel;
        private System.Windows.Forms.Label topOffsetLabel;
        private System.Windows.Forms.TextBox leftOffsetTextBox;
        private System.Windows.Forms.TextBox topOffsetTextBox;
        private System.Windows.Forms.Label leftOffsetLabel;
        private System.Windows.Forms.GroupBox inFavorGroupBox;
        private System.Windows.Forms.Label recipient2Label;
        private System.Windows.Forms.TextBox recipient2Line1TextBox;
        private System.Windows.Forms.TextBox recipient2Line2TextBox;
        private System.Windows.Forms.TextBox recipient2Line3TextBox;
        private System.Windows.Forms.TextBox recipient2Line4TextBox;
        private System.Windows.Forms.TextBox recipient2Line5TextBox;
        private System.Windows.Forms.GroupBox AccountGroupBox;
        private System.Windows.Forms.Label postAccountNoLabel;
        private System.Windows.Forms.TextBox postAccountNoTextBox;
        private System.Windows.Forms.TextBox internalUserNoTextBox;
        private System.Windows.Forms.Label internalUserNoLabel;
        private System.Windows.Forms.GroupBox esrGroupBox;
        private System.Windows.Forms.RadioButton esrTypeRadioButton1;
        private System.Windows.Forms.Label esrTypeLabel;
        private System.Windows.Forms.RadioButton esrTypeRadioButton2;
        private System.Windows.Forms.GroupBox DepositgroupBox;
        private System.Windows.Forms.TextBox recipient1Line1TextBox;
        private System.Windows.Forms.Label recipient1Label;
        private System.Windows.Forms.TextBox recipient1Line2TextBox;
        private System.Windows.Forms.TextBox recipient1Line3TextBox;
        private System.Windows.Forms.TextBox recipient1Line4TextBox;
        private System.Windows.Forms.TextBox recipient1Line5TextBox;
        private System.Windows.Forms.TabPage integrityTabPage;
        private System.Windows.Forms.GroupBox IntegritySeetingsGroupBox;
        private System.Windows.Forms.CheckBox branchRuleIntegrityCheckBox;
        private System.Windows.Forms.CheckBox settlementIntegrityCheckBox;
        private Janus.Windows.GridEX.GridEX productGridEX;
        private Janus.Windows.GridEX.GridEX amountSourceGridEX;
        private System.Windows.Forms.TabPage exportTabPage;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage norvanixTabPage;
        private System.Windows.Forms.GroupBox mufelSettingsGroupBox;
        private System.Windows.Forms.Label excelHeaderLabel;
        private System.Windows.Forms.TextBox numberOfRowsTextBox;
        private System.Windows.Forms.TextBox rowHeaderStartTextBox;
        private System.Windows.Forms.Label excelHeaderStartLabel;
        private System.Windows.Forms.Label excelContentRowsLabel;
        private System.Windows.Forms.Label rowHeaderStartLabel;
        private System.Windows.Forms.TextBox rowHeaderEndTextBox;
        private System.Windows.Forms.Label excelHeaderEndLabel;
        private System.Windows.Forms.TextBox columnHeaderStartTextBox;
        private System.Windows.Forms.Label rowHeaderEndLabel;
        private System.Windows.Forms.Label columnHeaderEndLabel;
        private System.Windows.Forms.Label columnHeaderStartLabel;
        private System.Windows.Forms.TextBox columnHeaderEndTextBox;
        private System.Windows.Forms.GroupBox mufelPathGroupBox;
        private AppButton chooseMufelNoTaxButton;
        private AppButton chooseMufelTaxManuelButton;
        private System.Windows.Forms.TextBox pathMufelNoTaxSourceTextBox;
        private System.Windows.Forms.Label noTaxLabel;
        private System.Windows.Forms.TextBox pathMufelTaxManualSourceTextBox;
        private System.Windows.Forms.Label taxManualLabel;
        private AppButton chooseMufelTaxGeneratedButton;
        private System.Windows.Forms.Label taxGeneratedLabel;
        private System.Windows.Forms.TextBox pathMufelTaxGeneratedSourceTextBox;
        private System.Windows.Forms.CheckBox mufelActiveCheckBox;
        private System.Windows.Forms.TabPage transformationTabPage;
        private System.Windows.Forms.TabControl transformTabControl;
        private System.Windows.Forms.TabPage tabPageEFT;
        private System.Windows.Forms.TabControl eftTabControl;
        private System.Windows.Forms.TabPage tabPageCommonEFT;
        private System.Windows.Forms.Label maxReimbLabel;
        private System.Windows.Forms.NumericUpDown maxReimbMaxUpDown;
        private GUI.UserControls.TransformationSettingsControl eftTransformationSettings;
        private System.Windows.Forms.TabPage tabPagePMS;
        private System.Windows.Forms.GroupBox groupBox1;
        private Janus.Windows.GridEX.GridEX gridEX1;
        private System.Data.DataSet eftSeqNumDataSet;
        private System.Data.DataTable eftSeqNumTable;
        private System.Data.DataColumn dataColumn4;
        private System.Data.DataColumn dataColumn5;
        private System.Data.DataColumn dataColumn7;
        private System.Data.DataColumn dataColumn6;
        private System.Windows.Forms.GroupBox pmsEftGroupBox;
        private Janus.Windows.GridEX.GridEX eftEndpointsGridEX;
        private System.Windows.Forms.TabPage tabPageNKTU;
        private System.Windows.Forms.TextBox nktuAccMonthTextBox;
        private System.Windows.Forms.Label nktuAccountingPeriodLabel;
        private System.Windows.Forms.Label nktuActiveLabel;
        private System.Windows.Forms.Label nktuValutaOffsetLabel;
        private System.Windows.Forms.CheckBox nktuActiveCheckBox;
        private System.Windows.Forms.NumericUpDown nktuValutaOffsetNumUpDown;
        private System.Windows.Forms.TabPage tabPageRAF;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox checkBoxRafActive;
        private System.Windows.Forms.TabPage tabPageESR;
        private System.Windows.Forms.GroupBox detailedSwiftMessageGroupBox;
        private System.Windows.Forms.CheckBox showESRDetailedViewCheckBox;
        private System.Windows.Forms.Label showESRDetailedLabel;
        private System.Windows.Forms.GroupBox IgnoredBookingsSettingsGroupBox;
        private Janus.Windows.GridEX.EditControls.IntegerUpDown maxHeightESRImageCMIntegerUpDown;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label maxHeightESRImageLabel;
        private System.Windows.Forms.Label showESRLabel;
        private System.Windows.Forms.CheckBox showESRCheckBox;
        private GUI.UserControls.TransformationSettingsControl esrTransformationSettings;
        private System.Windows.Forms.TabPage tabPageSwift;
        private System.Windows.Forms.CheckBox checkBoxCamt053Aggregation;
        private System.Windows.Forms.Label labelBLZ;
        private System.Windows.Forms.TextBox textBoxBLZ;
        private System.Windows.Forms.CheckBox checkBoxCamt053;
        private System.Windows.Forms.CheckBox checkBoxIban;
        private Janus.Windows.EditControls.UIComboBox swiftBookingDateComboBox;
        private System.Windows.Forms.Label swiftBookingDateLabel;
        private System.Windows.Forms.CheckBox simplifyBookingTextEditModeCheckBox;
        private System.Windows.Forms.Label simplifyBookingTextEditModeLabel;
        private System.Windows.Forms.Label noSwiftDetailsLabel;
        private System.Windows.Forms.CheckBox noSwiftDetailsCheckBox;
        private System.Windows.Forms.Label swiftSingleDocLabel;
        private System.Windows.Forms.CheckBox swiftSingleDocCheckBox;
        private GUI.UserControls.TransformationSettingsControl swiftTransformationSettings;
        private System.Windows.Forms.TabPage tabPageCSV;
        private System.Windows.Forms.TabControl csvTabControl;
        private System.Windows.Forms.TabPage csvCommonTabPage;
        private System.Windows.Forms.Label twintkeylabel;
        private AppButton selectKeyButton;
        private System.Windows.Forms.TextBox twintKeyFileTextBox;
        private System.Windows.Forms.CheckBox csvAllowMultiVoucherCheckBox;
        private GUI.UserControls.TransformationSettingsControl csvTransformationSettings;
        private System.Windows.Forms.Label csvAllowMultiVoucherLabel;
        private System.Windows.Forms.TabPage csvServerTabPage;
        private Janus.Windows.GridEX.GridEX gridEX2;
        private System.Data.DataSet csvServerDataSet;
        private System.Data.DataTable csvServerTable;
        private System.Data.DataColumn dataColumn8;
        private System.Data.DataColumn dataColumn9;
        private System.Data.DataColumn dataColumn10;
        private System.Data.DataColumn dataColumn11;
        private System.Windows.Forms.TabPage tabPageEFT2CSV;
        private System.Windows.Forms.CheckBox eft2csvEnabledCheckBox;
        private System.Windows.Forms.CheckBox eft2csvStartCSVTransformationCheckBox;
        private System.Windows.Forms.GroupBox eft2csvRecordGroupBox;
        private System.Windows.Forms.CheckBox eft2csv100CheckBox;
        private System.Windows.Forms.CheckBox eft2csv999CheckBox;
        private System.Windows.Forms.CheckBox eft2csv200CheckBox;
        private System.Windows.Forms.CheckBox eft2csv700CheckBox;
        private System.Windows.Forms.CheckBox eft2csv300CheckBox;
        private System.Windows.Forms.CheckBox eft2csv400CheckBox;
        private System.Windows.Forms.TabPage EVG2CSV;
        private System.Windows.Forms.GroupBox groupBoxDatenzeilen;
        private System.Windows.Forms.CheckBox checkBoxEvr99;
        private System.Windows.Forms.CheckBox checkBoxEvr08;
        private System.Windows.Forms.CheckBox checkBoxEvr31;
        private System.Windows.Forms.CheckBox checkBoxEvr30;
        private System.Windows.Forms.CheckBox checkBoxEvr07;
        private System.Windows.Forms.CheckBox checkBoxEvr06;
        private System.Windows.Forms.CheckBox checkBoxEvr04;
        private System.Windows.Forms.CheckBox checkBoxEvr03;
        private System.Windows.Forms.TabPage commonTabPage;
        private System.Windows.Forms.TabControl exportPathTabControl;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Label accountingprogramLabel;
        private System.Windows.Forms.ComboBox accountingProgramCombo;
        private System.Windows.Forms.Label leadCurrencyLabel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboLeadCurrency;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox bookingTextLimitlTextBox;
        private System.Windows.Forms.Label bookingTextLimitLabel;
        private System.Windows.Forms.CheckBox createPDFvoucherCheckBox;
        private System.Windows.Forms.CheckBox openPDFvoucherCheckBox;
        private System.Windows.Forms.TabPage tabPage2;
        private AppButton receiptPathButton;
        private System.Windows.Forms.Label receiptPathLabel;
        private System.Windows.Forms.Label appPathLabel;
        private System.Windows.Forms.TextBox receiptPathTextBox;
        private System.Windows.Forms.TextBox exportPathTextBox;
        private System.Windows.Forms.Label exportPathLabel;
        private System.Windows.Forms.Label importPathLabel;
        private System.Windows.Forms.Label confPathLabel;
        private System.Windows.Forms.TextBox importPathTextBox;
        private System.Windows.Forms.TextBox configPathTextBox;
        private System.Windows.Forms.TextBox appPathTextBox;
        private AppButton importPathButton;
        private AppButton exportPathButton;
        private System.Windows.Forms.TabControl settingsTabControl;
        private AppButton saveButton;
        private AppButton cancelButton;
        private AppPanel panelHeader;
        private AppLabel labelHeader;
    }
}
