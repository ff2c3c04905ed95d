/*
 * Copies the values of the settings dialog into the shared FibuSyncConfiguration.Instance.Settings
 * object and persists them, and keeps dependent controls enabled or filled while the user edits.
 * saveButton_Click reads nearly every control, converts and normalises the values, writes them
 * straight into the shared settings and its sub-objects, and only at the end calls
 * serializeSettings. Because each assignment lands on the shared instance at once, an exception
 * from a parse or cast partway through leaves earlier values changed in memory but not serialized.
 * The checkbox handlers enable or disable groups of controls and then call validateControls.
 * getPath and chooseMufelFile run the folder and file dialogs that feed the path text boxes.
 */
using FIBUExport;
using FIBUExport.Configuration;
using FIBULicence;
using FIBUExport.Configuration.Export;
using FIBUExport.Resources;
using Abrantix.EFTConnect;
using Janus.Windows.EditControls;
using Janus.Windows.GridEX;
using System;
using System.Linq;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.Xml.XPath;
using FIBUExport.Transformation.Export;

namespace FIBUGUI.GUI.Configuration
{
	/// <summary>
	/// Summary description for SettingsForm.
	/// </summary>
	public partial class SettingsForm : System.Windows.Forms.Form
	{
	

		/// <summary>
		/// Updates the connector password buttons, but only when the licence enables connectivity.
		/// With no stored password, the button shows the resource text S849 and reset is disabled.
		/// Otherwise it shows the default text and reset is enabled.
		/// </summary>
		private void Reload() {
			if (Licence.Instance.EnableConnectivity) {
				// The as cast yields null if ConnectorSettings is not a PasswordProtector, and
				// reading HasPassword on that null throws a NullReferenceException.
				if (!(FibuSyncConfiguration.Instance.Settings.ConnectorSettings as PasswordProtector).HasPassword) {
					this.connectorPwdButton.Text = Resource.GetString("S849");
					this.connectorPwdResetButton.Enabled = false;
				} else {
					this.connectorPwdButton.Text = defaultConnectorPwdButtonText;
					this.connectorPwdResetButton.Enabled = true;
				}
			}
		}

		/// <summary>
		/// Starts the shared folder dialog at initPath and returns the chosen folder on OK. On
		/// cancel it returns initPath unchanged, so a text box fed from this keeps its current
		/// value.
		/// </summary>
		private string getPath(string initPath) {
			string path = initPath;
			this.folderBrowserDialog.SelectedPath = initPath;
			if (this.folderBrowserDialog.ShowDialog(this) == DialogResult.OK) {
				path = (string) this.folderBrowserDialog.SelectedPath;
			}
			
			return path;
		}


		/// <summary>
		/// Directory must exist
		/// </summary>
		private bool isPathValid(string path) {
			// The length test runs first, so an empty string returns false without touching the
			// file system. A null path throws.
			return path.Length > 0 && Directory.Exists(path);
		}






		/// <summary>
		/// Writes the control values into the shared settings in a fixed order and serializes them
		/// last. Values that fail to parse either keep the old setting or throw before
		/// serialization, as noted at each step.
		/// </summary>
		private void saveButton_Click(object sender, System.EventArgs e)
		{
			FibuSyncConfiguration.Instance.Settings.ClientId = this.clientIdTextBox.Text.Trim();
			FibuSyncConfiguration.Instance.Settings.AbacusViHostname = abacusHostTextBox.Text.Trim();
			// TryParse leaves the port setting as it was when the text is not a number. For
			// example "abc" keeps the previous port, while "3000" stores 3000.
			long abacusViPortNo = 0;
			if (long.TryParse(abacusPortTextBox.Text, out abacusViPortNo))
			{
				FibuSyncConfiguration.Instance.Settings.AbacusViPortNo = abacusViPortNo;
			}
			FibuSyncConfiguration.Instance.Settings.AbacusViUsername = abacusUserTextBox.Text.Trim();
			// This is null when nothing is selected or the selected item is not a string.
			FibuSyncConfiguration.Instance.Settings.LeadCurrency = this.comboLeadCurrency.SelectedItem as string;
			// Unlike most text fields here, these three paths are stored without trimming.
			FibuSyncConfiguration.Instance.Settings.ExportPath = this.exportPathTextBox.Text;
			FibuSyncConfiguration.Instance.Settings.ImportPath = this.importPathTextBox.Text;
			FibuSyncConfiguration.Instance.Settings.ReceiptPath = this.receiptPathTextBox.Text;
			FibuSyncConfiguration.Instance.Settings.ActivationDate = this.activationDateTimePicker.Value;
			FibuSyncConfiguration.Instance.Settings.DeactivationDate = this.deactivationDateTimePicker.Value;
			FibuSyncConfiguration.Instance.Settings.UseProxy = this.proxyActiveCheckBox.Checked;
			FibuSyncConfiguration.Instance.Settings.Proxy = this.proxyAddressTextBox.Text.Trim();
			FibuSyncConfiguration.Instance.Settings.CreatePDFvoucher = this.createPDFvoucherCheckBox.Checked;
			// The open flag is forced to false while PDF creation is off, so OpenPDFvoucher is
			// never stored as true without CreatePDFvoucher.
			if (!createPDFvoucherCheckBox.Checked)
			{
				FibuSyncConfiguration.Instance.Settings.OpenPDFvoucher = false;
			}
			else
			{
				FibuSyncConfiguration.Instance.Settings.OpenPDFvoucher = this.openPDFvoucherCheckBox.Checked;
			}

			
			// Empty text stores 0. Any other text goes through int.Parse, so whitespace or letters
			// throw a FormatException and abort the save.
			FibuSyncConfiguration.Instance.Settings.BookingTextLimit = ( bookingTextLimitlTextBox.Text.Length > 0 ? int.Parse(bookingTextLimitlTextBox.Text) : 0 );

			// Booking text, import path, export path and file extension are taken from the four
			// per-format transformation settings controls: EFT, ESR, Swift and CSV.
			FibuSyncConfiguration.Instance.Settings.BookingTextDefaultEFT = eftTransformationSettings.BookingText;
			FibuSyncConfiguration.Instance.Settings.BookingTextDefaultESR = esrTransformationSettings.BookingText;
			FibuSyncConfiguration.Instance.Settings.BookingTextDefaultSwift = swiftTransformationSettings.BookingText;
			FibuSyncConfiguration.Instance.Settings.BookingTextDefaultCSV = csvTransformationSettings.BookingText;

			// The paths and extensions are trimmed here, so a null value from a settings control
			// would throw.
			FibuSyncConfiguration.Instance.Settings.EFTImportPath = eftTransformationSettings.ImportPath.Trim();
			FibuSyncConfiguration.Instance.Settings.ESRImportPath = esrTransformationSettings.ImportPath.Trim();
			FibuSyncConfiguration.Instance.Settings.SwiftImportPath = swiftTransformationSettings.ImportPath.Trim();
			FibuSyncConfiguration.Instance.Settings.CSVImportPath = csvTransformationSettings.ImportPath.Trim();

			FibuSyncConfiguration.Instance.Settings.EFTExportPath = eftTransformationSettings.ExportPath.Trim();
			FibuSyncConfiguration.Instance.Settings.ESRExportPath = esrTransformationSettings.ExportPath.Trim();
			FibuSyncConfiguration.Instance.Settings.SwiftExportPath = swiftTransformationSettings.ExportPath.Trim();
			FibuSyncConfiguration.Instance.Settings.CSVExportPath = csvTransformationSettings.ExportPath.Trim();

			FibuSyncConfiguration.Instance.Settings.EFTDefaultFileExt = eftTransformationSettings.FileExtension.Trim();
			FibuSyncConfiguration.Instance.Settings.ESRDefaultFileExt = esrTransformationSettings.FileExtension.Trim();
			FibuSyncConfiguration.Instance.Settings.SwiftDefaultFileExt = swiftTransformationSettings.FileExtension.Trim();
			FibuSyncConfiguration.Instance.Settings.CSVDefaultFileExt = csvTransformationSettings.FileExtension.Trim();

			FibuSyncConfiguration.Instance.Settings.MufelExportSettings.MufelActive = mufelActiveCheckBox.Checked;
			FibuSyncConfiguration.Instance.Settings.MufelExportSettings.PathMufelFileTaxGenerated = this.pathMufelTaxGeneratedSourceTextBox.Text;
			FibuSyncConfiguration.Instance.Settings.MufelExportSettings.PathMufelFileTaxManuel = this.pathMufelTaxManualSourceTextBox.Text;
			FibuSyncConfiguration.Instance.Settings.MufelExportSettings.PathMufelFileNoTax = this.pathMufelNoTaxSourceTextBox.Text;
			// Convert.ToInt32 throws on empty or non-numeric text, so the row count box must hold
			// a number even when Mufel is inactive.
			FibuSyncConfiguration.Instance.Settings.MufelExportSettings.NumberOfRows = Convert.ToInt32(numberOfRowsTextBox.Text);
			// Both row arguments read the start-row box. The end-row box is kept equal to it by
			// rowHeaderTextBox_TextChanged.
			FibuSyncConfiguration.Instance.Settings.MufelExportSettings.CoordinatesHeader.setCoordinates(columnHeaderStartTextBox.Text, Convert.ToInt32(rowHeaderStartTextBox.Text), columnHeaderEndTextBox.Text, Convert.ToInt32(rowHeaderStartTextBox.Text));

			// A null combo selection makes the as cast yield null, and reading Guid or Id on it
			// throws.
			FibuSyncConfiguration.Instance.Settings.ExportFormat = (exportFormatCombo.SelectedItem as FIBUExport.Transformation.Export.Export).Guid;
			FibuSyncConfiguration.Instance.Settings.AccountingProgram = (accountingProgramCombo.SelectedItem as AccountingProgram).Id;

			FibuSyncConfiguration.Instance.Settings.IntegritySettings.TestBranches = this.branchRuleIntegrityCheckBox.Checked;
			// Rows 0 to 4 of amountSourceTable are read by position as gross, net, commission,
			// rounding difference and original amount, with the flag in column 1. Reordering the
			// table rows would assign flags to the wrong rules, and a DBNull cell fails the bool
			// cast.
			FibuSyncConfiguration.Instance.Settings.IntegritySettings.RequiresGrossAmountRule = (bool)this.amountSourceTable.Rows[0][1];
			FibuSyncConfiguration.Instance.Settings.IntegritySettings.RequiresNetAmountRule = (bool)this.amountSourceTable.Rows[1][1];
			FibuSyncConfiguration.Instance.Settings.IntegritySettings.RequiresCommissionAmountRule = (bool)this.amountSourceTable.Rows[2][1];
			FibuSyncConfiguration.Instance.Settings.IntegritySettings.RequiresRoundingDifferenceRule = (bool)this.amountSourceTable.Rows[3][1];
			FibuSyncConfiguration.Instance.Settings.IntegritySettings.RequiresOriginalAmountRule = (bool)this.amountSourceTable.Rows[4][1];

			// The required product list is rebuilt from scratch on each save. It holds the pool
			// product for every row marked mandatory and replaces the previous list.
			ArrayList productList = new ArrayList();
			foreach (DataRow row in productDataTable.Rows)
			{
				if ((bool)row["mandatory"] == true) 
				{
					productList.Add(FibuSyncConfiguration.Instance.ProductPool.getProductById((int)row["Id"]));
				}
			}

			FibuSyncConfiguration.Instance.Settings.IntegritySettings.RequiredProducts = productList;

			FibuSyncConfiguration.Instance.Settings.IntegritySettings.TestSettlements = settlementIntegrityCheckBox.Checked;

			if (this.esrTypeRadioButton1.Checked)
			{
				FibuSyncConfiguration.Instance.Settings.ESRSettings.ESRType = ESRType.ESR;
				FibuSyncConfiguration.Instance.Settings.ESRSettings.Recipient1Line1 = this.recipient1Line1TextBox.Text;
				FibuSyncConfiguration.Instance.Settings.ESRSettings.Recipient1Line2 = this.recipient1Line2TextBox.Text;
				FibuSyncConfiguration.Instance.Settings.ESRSettings.Recipient1Line3 = this.recipient1Line3TextBox.Text;
				FibuSyncConfiguration.Instance.Settings.ESRSettings.Recipient1Line4 = this.recipient1Line4TextBox.Text;
				FibuSyncConfiguration.Instance.Settings.ESRSettings.Recipient1Line5 = this.recipient1Line5TextBox.Text;
				FibuSyncConfiguration.Instance.Settings.ESRSettings.Recipient2Line1 = "";
				FibuSyncConfiguration.Instance.Settings.ESRSettings.Recipient2Line2 = "";
				FibuSyncConfiguration.Instance.Settings.ESRSettings.Recipient2Line3 = "";
				FibuSyncConfiguration.Instance.Settings.ESRSettings.Recipient2Line4 = "";
				FibuSyncConfiguration.Instance.Settings.ESRSettings.Recipient2Line5 = "";
			}
			else
			{
				FibuSyncConfiguration.Instance.Settings.ESRSettings.ESRType = ESRType.ESR_Plus;
				FibuSyncConfiguration.Instance.Settings.ESRSettings.Recipient1Line1 = this.recipient1Line1TextBox.Text;
				FibuSyncConfiguration.Instance.Settings.ESRSettings.Recipient1Line2 = this.recipient1Line2TextBox.Text;
				FibuSyncConfiguration.Instance.Settings.ESRSettings.Recipient1Line3 = this.recipient1Line3TextBox.Text;
				FibuSyncConfiguration.Instance.Settings.ESRSettings.Recipient1Line4 = "";
				FibuSyncConfiguration.Instance.Settings.ESRSettings.Recipient1Line5 = "";
				FibuSyncConfiguration.Instance.Settings.ESRSettings.Recipient2Line1 = this.recipient2Line1TextBox.Text;
				FibuSyncConfiguration.Instance.Settings.ESRSettings.Recipient2Line2 = this.recipient2Line2TextBox.Text;
				FibuSyncConfiguration.Instance.Settings.ESRSettings.Recipient2Line3 = this.recipient2Line3TextBox.Text;
				FibuSyncConfiguration.Instance.Settings.ESRSettings.Recipient2Line4 = this.recipient2Line4TextBox.Text;
				FibuSyncConfiguration.Instance.Settings.ESRSettings.Recipient2Line5 = this.recipient2Line5TextBox.Text;
			}
			
			FibuSyncConfiguration.Instance.Settings.ESRSettings.PostAccountNo = this.postAccountNoTextBox.Text;
			FibuSyncConfiguration.Instance.Settings.ESRSettings.InternalUserNo = this.internalUserNoTextBox.Text;
			FibuSyncConfiguration.Instance.Settings.ESRSettings.ESRTitle = this.esrTitleTextBox.Text;
			FibuSyncConfiguration.Instance.Settings.ESRSettings.ESRText = this.esrTextTextBox.Text;
			// Both offsets use int.Parse, so empty or non-numeric text throws and the settings are
			// not serialized.
			FibuSyncConfiguration.Instance.Settings.ESRSettings.TopOffset = int.Parse(this.topOffsetTextBox.Text);
			FibuSyncConfiguration.Instance.Settings.ESRSettings.LeftOffset = int.Parse(this.leftOffsetTextBox.Text);
			FibuSyncConfiguration.Instance.Settings.BriefIgnoredSwiftMessages = this.noSwiftDetailsCheckBox.Checked;

			// ESR print options
			FibuSyncConfiguration.Instance.Settings.ShowESRIgnoredSwiftMessages = this.showESRCheckBox.Checked;
			// The control is in centimetres and the setting in millimetres. For example 5 stores
			// 50.
			FibuSyncConfiguration.Instance.Settings.MaxHeightESRImageMM = this.maxHeightESRImageCMIntegerUpDown.Value * 10;
			FibuSyncConfiguration.Instance.Settings.ShowESRDetailedSwiftMessage = this.showESRDetailedViewCheckBox.Checked;
			
			FibuSyncConfiguration.Instance.Settings.SimplifyBookingTextEditMode = this.simplifyBookingTextEditModeCheckBox.Checked;

			// Throws if no booking date property is selected.
			FibuSyncConfiguration.Instance.Settings.SwiftBookingDatePropertyName = this.swiftBookingDateComboBox.SelectedItem.Value.ToString();

			FibuSyncConfiguration.Instance.Settings.ConnectorWorkPath = connWorkingPathTextBox.Text;
			// The AA fields, standard and Ubs, are stored as raw text, one per message type,
			// without trimming.
			FibuSyncConfiguration.Instance.Settings.AACamt053 = Camt053textBox.Text;
			FibuSyncConfiguration.Instance.Settings.AACamt054 = Camt054textBox.Text;
			FibuSyncConfiguration.Instance.Settings.AADta = DtatextBox.Text;
			FibuSyncConfiguration.Instance.Settings.AAMt940 = Mt940textBox.Text;
			FibuSyncConfiguration.Instance.Settings.AAPain001 = Pain001textBox.Text;
			FibuSyncConfiguration.Instance.Settings.AAPain002 = Pain002textBox.Text;
			FibuSyncConfiguration.Instance.Settings.AAV11 = V11textBox.Text;

			FibuSyncConfiguration.Instance.Settings.AAUbsCamt053 = UbsCamt053textBox.Text;
			FibuSyncConfiguration.Instance.Settings.AAUbsCamt054 = UbsCamt054textBox.Text;
			FibuSyncConfiguration.Instance.Settings.AAUbsDta = UbsDtatextBox.Text;
			FibuSyncConfiguration.Instance.Settings.AAUbsMt940 = UbsMt940TextBox.Text;
			FibuSyncConfiguration.Instance.Settings.AAUbsPain001 = UbsPain001textBox.Text;
			FibuSyncConfiguration.Instance.Settings.AAUbsPain002 = UbsPain002textBox.Text;
			FibuSyncConfiguration.Instance.Settings.AAUbsV11 = UbsV11textBox.Text;

			// Each message type gets the same six EBICS parameters: service name, scope, option,
			// message name, message version and container.
			FibuSyncConfiguration.Instance.Settings.Mt940EbicsServiceName = this.mt940ServiceName.Text;
			FibuSyncConfiguration.Instance.Settings.Mt940EbicsServiceScope = this.mt940ServiceScope.Text;
			FibuSyncConfiguration.Instance.Settings.Mt940EbicsServiceOption = this.mt940ServiceOption.Text;
			FibuSyncConfiguration.Instance.Settings.Mt940EbicsMsgName = this.mt940MsgName.Text;
			FibuSyncConfiguration.Instance.Settings.Mt940EbicsMsgVersion = this.mt940MsgVersion.Text;
			FibuSyncConfiguration.Instance.Settings.Mt940EbicsContainer = this.mt940Container.Text;
			
			FibuSyncConfiguration.Instance.Settings.Camt53EbicsServiceName = this.camt53ServiceName.Text;
			FibuSyncConfiguration.Instance.Settings.Camt53EbicsServiceScope = this.camt53ServiceScope.Text;
			FibuSyncConfiguration.Instance.Settings.Camt53EbicsServiceOption = this.camt53ServiceOption.Text;
			FibuSyncConfiguration.Instance.Settings.Camt53EbicsMsgName = this.camt53MsgName.Text;
			FibuSyncConfiguration.Instance.Settings.Camt53EbicsMsgVersion = this.camt53MsgVersion.Text;
			FibuSyncConfiguration.Instance.Settings.Camt53EbicsContainer = this.camt53Container.Text;

			FibuSyncConfiguration.Instance.Settings.Camt54EbicsServiceName = this.camt54ServiceName.Text;
			FibuSyncConfiguration.Instance.Settings.Camt54EbicsServiceScope = this.camt54ServiceScope.Text;
			FibuSyncConfiguration.Instance.Settings.Camt54EbicsServiceOption = this.camt54ServiceOption.Text;
			FibuSyncConfiguration.Instance.Settings.Camt54EbicsMsgName = this.camt54MsgName.Text;
			FibuSyncConfiguration.Instance.Settings.Camt54EbicsMsgVersion = this.camt54MsgVersion.Text;
			FibuSyncConfiguration.Instance.Settings.Camt54EbicsContainer = this.camt54Container.Text;
		
			FibuSyncConfiguration.Instance.Settings.Pain001EbicsServiceName = this.pain001ServiceName.Text;
			FibuSyncConfiguration.Instance.Settings.Pain001EbicsServiceScope = this.pain001ServiceScope.Text;
			FibuSyncConfiguration.Instance.Settings.Pain001EbicsServiceOption = this.pain001ServiceOption.Text;
			FibuSyncConfiguration.Instance.Settings.Pain001EbicsMsgName = this.pain001MsgName.Text;
			FibuSyncConfiguration.Instance.Settings.Pain001EbicsMsgVersion = this.pain001MsgVersion.Text;
			FibuSyncConfiguration.Instance.Settings.Pain001EbicsContainer = this.pain001Container.Text;

			FibuSyncConfiguration.Instance.Settings.Pain002EbicsServiceName = this.pain002ServiceName.Text;
			FibuSyncConfiguration.Instance.Settings.Pain002EbicsServiceScope = this.pain002ServiceScope.Text;
			FibuSyncConfiguration.Instance.Settings.Pain002EbicsServiceOption = this.pain002ServiceOption.Text;
			FibuSyncConfiguration.Instance.Settings.Pain002EbicsMsgName = this.pain002MsgName.Text;
			FibuSyncConfiguration.Instance.Settings.Pain002EbicsMsgVersion = this.pain002MsgVersion.Text;
			FibuSyncConfiguration.Instance.Settings.Pain002EbicsContainer = this.pain002Container.Text;

			FibuSyncConfiguration.Instance.Settings.V11BesrEbicsServiceName = this.v11BesrServiceName.Text;
			FibuSyncConfiguration.Instance.Settings.V11BesrEbicsServiceScope = this.v11BesrServiceScope.Text;
			FibuSyncConfiguration.Instance.Settings.V11BesrEbicsServiceOption = this.v11BesrServiceOption.Text;
			FibuSyncConfiguration.Instance.Settings.V11BesrEbicsMsgName = this.v11BesrMsgName.Text;
			FibuSyncConfiguration.Instance.Settings.V11BesrEbicsMsgVersion = this.v11BesrMsgVersion.Text;
			FibuSyncConfiguration.Instance.Settings.V11BesrEbicsContainer = this.v11BesrContainer.Text;

			FibuSyncConfiguration.Instance.Settings.AdvancedLogging = this.advancedLoggingCheckBox.Checked;
			// The cast depends on the combo's item order matching the ArchivingMethod values. With
			// no selection, SelectedIndex is -1, which becomes an undefined enum value.
			FibuSyncConfiguration.Instance.Settings.ArchivingMethod = (ArchivingMethod)archivingMethodComboBox.SelectedIndex;
			FibuSyncConfiguration.Instance.Settings.ArchivePath = archivePathTextBox.Text.Trim();
			// The casts drop any fractional part of the NumericUpDown decimals.
			FibuSyncConfiguration.Instance.Settings.AutosaveInterval = (int)this.autosaveNumericUpDown.Value;
			FibuSyncConfiguration.Instance.Settings.BusinessDayTimeShift = (int)this.bDayTimeShiftUpDown.Value;

			// The EFT2CSV record type flags go through the static Util.SetRecordFlag, one call per
			// record type checkbox, rather than through a Settings property.
			FIBUExport.Common.Util.SetRecordFlag(EFT2CSVRecordType.Start, eft2csv100CheckBox.Checked);
			FIBUExport.Common.Util.SetRecordFlag(EFT2CSVRecordType.Details, eft2csv200CheckBox.Checked);
			FIBUExport.Common.Util.SetRecordFlag(EFT2CSVRecordType.BookingReferences, eft2csv300CheckBox.Checked);
			FIBUExport.Common.Util.SetRecordFlag(EFT2CSVRecordType.DetailsEMV, eft2csv400CheckBox.Checked);
			FIBUExport.Common.Util.SetRecordFlag(EFT2CSVRecordType.Chargebacks, eft2csv700CheckBox.Checked);
			FIBUExport.Common.Util.SetRecordFlag(EFT2CSVRecordType.End, eft2csv999CheckBox.Checked);

			FibuSyncConfiguration.Instance.Settings.Evr03 = this.checkBoxEvr03.Checked;
			FibuSyncConfiguration.Instance.Settings.Evr04 = this.checkBoxEvr04.Checked;
			FibuSyncConfiguration.Instance.Settings.Evr06 = this.checkBoxEvr06.Checked;
			FibuSyncConfiguration.Instance.Settings.Evr07 = this.checkBoxEvr07.Checked;
			FibuSyncConfiguration.Instance.Settings.Evr30 = this.checkBoxEvr30.Checked;
			FibuSyncConfiguration.Instance.Settings.Evr31 = this.checkBoxEvr31.Checked;
			FibuSyncConfiguration.Instance.Settings.Evr08 = this.checkBoxEvr08.Checked;
			FibuSyncConfiguration.Instance.Settings.Evr99 = this.checkBoxEvr99.Checked;
			FibuSyncConfiguration.Instance.Settings.EFT2CSVEnabled = this.eft2csvEnabledCheckBox.Checked;
			FibuSyncConfiguration.Instance.Settings.EFT2CSVStartCSVTransformation = this.eft2csvStartCSVTransformationCheckBox.Checked;

			FibuSyncConfiguration.Instance.Settings.IsNKTU = nktuActiveCheckBox.Checked;
			// Convert.ToInt32 on a decimal rounds to the nearest integer, with halves going to the
			// even number.
			FibuSyncConfiguration.Instance.Settings.NKTUValutaOffset = Convert.ToInt32(nktuValutaOffsetNumUpDown.Value);
			FibuSyncConfiguration.Instance.Settings.NKTUAccountingPeriod = nktuAccMonthTextBox.Text.Trim();
			FibuSyncConfiguration.Instance.Settings.IsRAF = checkBoxRafActive.Checked;
			// The raw value is stored first and then capped at 5 when NKTU is active. For example
			// 8 with NKTU stores 5, and 8 without NKTU stores 8.
			FibuSyncConfiguration.Instance.Settings.EFTMaxReimbursements = (int)maxReimbMaxUpDown.Value;
			if (nktuActiveCheckBox.Checked && maxReimbMaxUpDown.Value > 5) {
				FibuSyncConfiguration.Instance.Settings.EFTMaxReimbursements = 5;
			}
			
			// Swift
			FibuSyncConfiguration.Instance.Settings.SwiftCreateSinglePDFs = this.swiftSingleDocCheckBox.Checked;

			// IBAN Calculator
			FibuSyncConfiguration.Instance.Settings.IBANRechner = this.checkBoxIban.Checked;
			FibuSyncConfiguration.Instance.Settings.IbanBlz = textBoxBLZ.Text;

			FibuSyncConfiguration.Instance.Settings.Camt053 = this.checkBoxCamt053.Checked;
			FibuSyncConfiguration.Instance.Settings.Camt053Aggregation = this.checkBoxCamt053Aggregation.Checked;

			// PMS flags change only while the endpoint grid is enabled. Otherwise ActivePMSFlags
			// keeps its previous value. Each row sets or clears the flag for its enum value
			// according to its Active column.
			if (this.eftEndpointsGridEX.Enabled)
			{
				foreach (DataRow endpointRow in eftPMSTable.Rows)
				{
					EndpointPMS pms;
                    // If EnumName does not parse, TryParse sets pms to the enum's default value,
                    // and that value's flag is written with this row's Active state.
                    Enum.TryParse(endpointRow["EnumName"] as string, out pms);
					bool pms_flag_active = (bool)endpointRow["Active"];
					FibuSyncConfiguration.Instance.Settings.ActivePMSFlags = FIBUExport.Common.Util.SetFlag(FibuSyncConfiguration.Instance.Settings.ActivePMSFlags, (int)pms, pms_flag_active);
				}
			}
			FibuSyncConfiguration.Instance.Settings.CSVAllowMultiVoucher = this.csvAllowMultiVoucherCheckBox.Checked;

			FibuSyncConfiguration.Instance.Settings.TwintPrivateKey = this.twintKeyFileTextBox.Text;

			// Syncs ServerSettings with the server table. Rows whose Active text is not a bool are
			// skipped. Active rows update the date of an existing entry or add a new one, and
			// inactive rows remove an existing entry.
			foreach (DataRow row in csvServerTable.Rows)
			{
				var serverId = row["Id"].ToString();
				var selected = false;
				var lastFileDate = DateTime.Today;

				if (bool.TryParse(row["Active"].ToString(), out selected))
				{
					// FirstOrDefault returns the first entry with this ServerId, so only that one
					// entry is updated or removed.
					FIBUExport.Configuration.ConnectivityFolder.ServerSettings server = FibuSyncConfiguration.Instance.Settings.ServerSettings.Where(x => x.ServerId == serverId).FirstOrDefault();
					if (selected)
					{
						// DateTime.TryParse overwrites lastFileDate even when it fails. An
						// existing entry with an unparsable date keeps its old date, and a new
						// entry then gets DateTime.MinValue.
						if (DateTime.TryParse(row["LastFileDate"].ToString(), out lastFileDate) && server != null)
						{
							server.LastFileDate = lastFileDate;
						}
						else if (server == null)
						{
							server = new FIBUExport.Configuration.ConnectivityFolder.ServerSettings();
							server.ServerId = serverId;
							server.LastFileDate = lastFileDate;
							FibuSyncConfiguration.Instance.Settings.ServerSettings.Add(server);
						}
					}
					else if (server != null)
					{
						FibuSyncConfiguration.Instance.Settings.ServerSettings.Remove(server);
					}
				}
			}

			// Runs only after every assignment above has succeeded, so a throw earlier in the
			// method skips persistence entirely.
			FibuSyncConfiguration.Instance.serializeSettings();
		}

		#region Misc
		// Proxy

		private void proxyActiveCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			// The proxy address is editable only while the proxy is active. Validation is then
			// rerun against the new state.
			proxyAddressTextBox.Enabled = this.proxyActiveCheckBox.Checked;
			this.validateControls();

		}
		#endregion

		#region Mufel
		/// <summary>
		/// An event-handler shaped wrapper so the parameterless validateControls can be attached
		/// directly to control events.
		/// </summary>
		private void validateControls(object sender, System.EventArgs e)
		{
			validateControls();
		}
		private void mufelActiveCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			// Both Mufel groups follow the checkbox together. Their values are still saved when
			// disabled.
			mufelPathGroupBox.Enabled = this.mufelActiveCheckBox.Checked;
			mufelSettingsGroupBox.Enabled = this.mufelActiveCheckBox.Checked;
			this.validateControls();
		}
		private void chooseMufelTaxGeneratedButton_Click(object sender, System.EventArgs e)
		{
			// chooseMufelFile returns an empty string on cancel, so cancelling clears the path,
			// unlike getPath, which keeps the previous value.
			this.pathMufelTaxGeneratedSourceTextBox.Text = chooseMufelFile();
		}
		private void chooseMufelTaxManuelButton_Click(object sender, System.EventArgs e)
		{
			this.pathMufelTaxManualSourceTextBox.Text = chooseMufelFile();
		}
		private void chooseMufelNoTaxButton_Click(object sender, System.EventArgs e)
		{
			this.pathMufelNoTaxSourceTextBox.Text = chooseMufelFile();
		}
		private string chooseMufelFile()
		{
			// Each call creates a new file dialog, with its filter and title taken from resources
			// S483 and S484.
			OpenFileDialog fileDialog = new OpenFileDialog();
			fileDialog.Filter = Resource.GetString("S483");
			fileDialog.Title = Resource.GetString("S484");

			if (fileDialog.ShowDialog(this) == DialogResult.OK)
			{
				return fileDialog.FileName;
			}

			return string.Empty;
		} 
		private void rowHeaderTextBox_TextChanged(object sender, System.EventArgs e)
		{
			this.validateControls();
			// The end-row box mirrors the start row, matching saveButton_Click, which reads the
			// start box for both header rows.
			rowHeaderEndTextBox.Text = rowHeaderStartTextBox.Text;
		}

		#endregion Mufel

		private void branchRuleIntegrityCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			// Both integrity grids are editable only while the branch rule check is on. Save still
			// reads their tables whatever this state is.
			this.amountSourceGridEX.Enabled = this.branchRuleIntegrityCheckBox.Checked;
			this.productGridEX.Enabled = this.branchRuleIntegrityCheckBox.Checked;
		}
	}
}
